namespace Ixdetec.Client.ClientService.Services
{
    /// <summary>
    /// The syncs whose last value DataService keeps per account (RetrieveLastSync / SyncCompleted),
    /// and the source a contact came from (RemoveContacts / RemoveContactsNewerThan): FromPhone is
    /// the phone's address book, FromServer the contacts the server sent.
    /// </summary>
    public enum SyncType
    {
        ForAccount,
        FromPhone,
        FromServer,
        ForIxdetecs,
        ForActivities,
    }
}
