using System;
using Ixdetec.Client.ClientService.Model;

namespace Ixdetec.Client.ClientService.Utilities
{
    /// <summary>
    /// Device contacts; check HasAccess or call RequestAccess before Populate.
    /// </summary>
    public interface IContactManager
    {
        ContactSet Contacts { get; }
        void Populate();
        /// <summary>
        /// Fills contacts using the given date; withMobile selects contacts that have a mobile
        /// number.
        /// </summary>
        void Populate(DateTime dateTime, bool withMobile = false);
        void RequestAccess(Action actionOnGrant, Action actionOnDeny);
        bool HasAccess { get; }
        /// <summary>
        /// Reads the phone's address book; null when access is not granted.
        /// </summary>
        System.Threading.Tasks.Task<ContactSet> AccessContactsAsync();
        /// <summary>
        /// Compares the contacts that came from the server with the phone's and adds to merged the
        /// contacts to keep.
        /// </summary>
        void MergeContacts(ContactSet fromServer, ContactSet merged);
    }
}
