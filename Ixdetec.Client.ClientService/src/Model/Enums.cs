/*
 * Defines the client model's fixed choices. Enums cover button actions, activity colours, contact
 * providers, key types, location kinds and inbox states. The structs hold only int constants for
 * ixdetec type, new status, question type, invitee status, detail type and activity type, so
 * callers compare plain ints rather than enum values.
 */
namespace Ixdetec.Client.ClientService.Model
{
    public enum IxdetecButtonAction
    {
        Show_Messages,
        Create_Ixdetec,
        Share_Facebook,
        Share_Twitter
    }
    public enum ActivityColor
    {
        Red,
        Orange,
        Green,
        Blue,
        Purple,
        Grey
    }

    public struct IxdetecType
    {
        public const int CLOSE = 0;
        public const int OPEN = 1;
    }
    /// <summary>
    /// Values start at 1, so a default int of 0 matches none of these statuses.
    /// </summary>
    public struct IxdetecNewStatus
    {
        public const int NEW_IXDETEC = 1;
        public const int CANCELED = 2;
        public const int COMPLETE = 3;
        public const int MISSED = 4;
        public const int NEW_SEATS_AVAILABE = 5;
    }

    public struct IxdetecQuestionType
    {
        public const int YESNO = 1;
    }

    /// <summary>
    /// INVITED is 0, so an unset int reads as invited.
    /// </summary>
    public struct InviteeStatus
    {
        public const int INVITED = 0;
        public const int ACCEPTED = 1;
        public const int DECLINED = 2;
    }

    public struct IxdetecDetailType
    {
        public const int DESCRIPTION_ONLY = 1;
    }

    public struct ActivityType
    {
        public const int IXDETEC_GENERAL = 1;
        public const int IXDETEC_INVITEESTATUS = 2;
        public const int IXDETEC_NEWSTATUS = 3;
    }

    public enum ExternalContactProvider
    {
        FaceBook,
        LocalContact,
        IxdetecContact

    }

    public enum KeyType
    {
        Email,
        FacebookId,
        Mobile,
    }

    public enum LocationType
    {
        AddressLocation,
        VenueLocation,
        InputLocation,
        CurrentLocation
    }
    public enum InboxType
    {
        Rejected,
        Pending,
        Accepted
    }
}
