/*
 * Describes one invitee as a property bag and collects invitees in InviteeSet. An invitee carries
 * no id of its own; it points at a user, a contact and an inviter through nullable Guids, any of
 * which may be null. InviteStatus is kept as a raw int that the InviteStatusExtensions methods
 * convert. The ten-argument constructor and InviteeSet.Add share one argument order.
 */
using System;
using System.Collections.Generic;

namespace Ixdetec.Shared.Model
{
    public class Invitee
    {
        public const string UserIdPropertyName = "UserId";
        public const string ContactIdPropertyName = "ContactId";
        public const string InviterIdPropertyName = "InviterId";
        public const string AvatarUrlPropertyName = "AvatarUrl";
        public const string FirstnamePropertyName = "Firstname";
        public const string LastnamePropertyName = "Lastname";
        public const string InviteStatusPropertyName = "InviteStatus";
        public const string IsMutedPropertyName = "IsMuted";
        public const string CreatedPropertyName = "Created";
        public const string ModifiedPropertyName = "Modified";

        public Invitee ()
        {

        }

        /// <summary>
        /// Copies each argument straight into its property. Nothing ties inviteStatus to the 0 to 2
        /// range that ToInviteStatus accepts.
        /// </summary>
        public Invitee (System.Nullable<System.Guid> userId, System.Nullable<System.Guid> contactId, System.Nullable<System.Guid> inviterId, System.String avatarUrl, System.String firstname, System.String lastname, System.Int32 inviteStatus, System.Boolean isMuted, System.Int64 created, System.Int64 modified)
        {
            UserId = userId;
            ContactId = contactId;
            InviterId = inviterId;
            AvatarUrl = avatarUrl;
            Firstname = firstname;
            Lastname = lastname;
            InviteStatus = inviteStatus;
            IsMuted = isMuted;
            Created = created;
            Modified = modified;
        }

        public System.Nullable<System.Guid> UserId
        {
            get;
            set;
        }

        public System.Nullable<System.Guid> ContactId
        {
            get;
            set;
        }

        public System.Nullable<System.Guid> InviterId
        {
            get;
            set;
        }

        public System.String AvatarUrl
        {
            get;
            set;
        }

        public System.String Firstname
        {
            get;
            set;
        }

        public System.String Lastname
        {
            get;
            set;
        }

        /// <summary>
        /// Inside this class the name InviteStatus means this int property, so code here that needs
        /// the enum of the same name must qualify it.
        /// </summary>
        public System.Int32 InviteStatus
        {
            get;
            set;
        }

        public System.Boolean IsMuted
        {
            get;
            set;
        }

        public System.Int64 Created
        {
            get;
            set;
        }

        public System.Int64 Modified
        {
            get;
            set;
        }
    }

    /// <summary>
    /// List of invitees in insertion order. Nothing stops the same user from appearing twice.
    /// </summary>
    public class InviteeSet
        : List<Invitee>
    {

        public InviteeSet()
            : base()
        {
        }

        public InviteeSet(IEnumerable<Invitee> items)
            : base(items)
        {
        }

        /// <summary>
        /// Appends a default Invitee, with every id null and status 0, and returns it for filling.
        /// </summary>
        public Invitee Add()
        {
            var item = new Invitee();
            Add(item);
            return item;
        }

        /// <summary>
        /// Uses the same order as the constructor. The new item is appended at the end and
        /// returned.
        /// </summary>
        public Invitee Add(System.Nullable<System.Guid> userId, System.Nullable<System.Guid> contactId, System.Nullable<System.Guid> inviterId, System.String avatarUrl, System.String firstname, System.String lastname, System.Int32 inviteStatus, System.Boolean isMuted, System.Int64 created, System.Int64 modified)
        {
            var item = new Invitee(userId, contactId, inviterId, avatarUrl, firstname, lastname, inviteStatus, isMuted, created, modified);
            Add(item);
            return item;
        }
    }
}
