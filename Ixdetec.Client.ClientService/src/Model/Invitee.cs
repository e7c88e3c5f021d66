/*
 * Invitee holds the fields of one invitation, plus display helpers that are not stored: an avatar
 * Uri, a display name and a lazily built avatar image. InviteeSet is a list whose Add overloads
 * build, append and return an invitee. The avatar image is computed once from AvatarUrl or the
 * display name and then kept.
 */
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Shared.Model;
using FluentValidation;
using FluentValidation.Results;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Xamarin.Forms;
namespace Ixdetec.Client.ClientService.Model
{
    /// <summary>
    /// An invitee of one Ixdetec event as the client holds it; UserId and ContactId are both
    /// nullable, so either, both or neither may be set.
    /// </summary>
    public class Invitee
    {
        #region Construction

        public Invitee() { }
        public Invitee(Guid accountId, Guid ixdetecId, Guid? contactId, Guid? inviterId, Guid? userId, int inviteStatus, string avatarUrl, string firstname, string lastname, bool fromServer, bool isMuted, DateTime created, DateTime modified) 
        { 
            AccountId = accountId;
            IxdetecId = ixdetecId;
            ContactId = contactId;
            InviterId = inviterId;
            UserId = userId;
            InviteStatus = inviteStatus;
            AvatarUrl = avatarUrl;
            Firstname = firstname;
            Lastname = lastname;
            FromServer = fromServer;
            IsMuted = isMuted;
            Created = created;
            Modified = modified;
        }

        #endregion
        #region Properties

        public Guid AccountId { get; set; }
        public Guid IxdetecId { get; set; }
        public Guid? ContactId { get; set; }
        public Guid? InviterId { get; set; }
        public Guid? UserId { get; set; }
        public int InviteStatus { get; set; }
        public string AvatarUrl { get; set; }
        public string Firstname { get; set; }
        public string Lastname { get; set; }
        public bool FromServer { get; set; }
        public bool IsMuted { get; set; }
        public DateTime Created { get; set; }
        public DateTime Modified { get; set; }
        
        [IgnoreDataMember]
        public Uri AvatarUri
        {
            // A null or empty AvatarUrl gives null; any other value goes to the Uri constructor,
            // which throws on a relative or malformed string.
            get { return string.IsNullOrEmpty(AvatarUrl) ? null : new Uri(AvatarUrl); }
        }

        [IgnoreDataMember]
        public string DisplayName
        {
            // A null name part formats as empty and the result is trimmed, so a missing first name
            // leaves no leading space.
            get { return string.Format("{0} {1}", Firstname, Lastname).Trim(); }
        }

        /// <summary>
        /// Unlike the display helpers around it, IsOwnerInvitee carries no IgnoreDataMember and is
        /// not excluded from serialization; it is not a constructor parameter either, so it stays
        /// false unless assigned.
        /// </summary>
        public bool IsOwnerInvitee { get; set; }

        /// <summary>
        /// This cache has no setter or reset, so once it is filled, later changes to AvatarUrl,
        /// Firstname or Lastname do not change the avatar.
        /// </summary>
        private ImageSource _avatarSource;

        [IgnoreDataMember]
        public ImageSource AvatarSource
        {
            get 
            { 
                if(_avatarSource == null)
                {
                    // The string cast uses the Xamarin.Forms conversion from string to
                    // ImageSource, which picks the kind of source from the string itself.
                    if (!string.IsNullOrEmpty(AvatarUrl)) _avatarSource = (ImageSource)AvatarUrl;
                    else _avatarSource = Images.GetImageFromDisplayName(DisplayName);
                }
                return _avatarSource;
            }
        }

        #endregion
        #region Property Names

        public const string AccountIdPropertyName = "AccountId";
        public const string IxdetecIdPropertyName = "IxdetecId";
        public const string ContactIdPropertyName = "ContactId";
        public const string InviterIdPropertyName = "InviterId";
        public const string UserIdPropertyName = "UserId";
        public const string InviteStatusPropertyName = "InviteStatus";
        public const string AvatarUrlPropertyName = "AvatarUrl";
        public const string FirstnamePropertyName = "Firstname";
        public const string LastnamePropertyName = "Lastname";
        public const string FromServerPropertyName = "FromServer";
        public const string IsMutedPropertyName = "IsMuted";
        public const string CreatedPropertyName = "Created";
        public const string ModifiedPropertyName = "Modified";
        /// <summary>
        /// Besides the stored fields, the names of the derived DisplayName and AvatarSource
        /// properties are also kept here.
        /// </summary>
        public const string DisplayNamePropertyName = "DisplayName";
        public const string AvatarSourcePropertyName = "AvatarSource";
        #endregion
    }

    public class InviteeSet : List<Invitee>
    {
        #region Construction

        public InviteeSet() : base() { }
        public InviteeSet(IEnumerable<Invitee> items) : base(items) { }

        public Invitee Add()
        {
            Invitee item = new Invitee();
            base.Add(item);
            return item;
        }

        public Invitee Add(Guid accountId, Guid ixdetecId, Guid? contactId, Guid? inviterId, Guid? userId, int inviteStatus, string avatarUrl, string firstname, string lastname, bool fromServer, bool isMuted, DateTime created, DateTime modified) 
        { 
            // The new invitee is appended before it is returned, so callers that change it change
            // the listed item.
            Invitee item = new Invitee(accountId, ixdetecId, contactId, inviterId, userId, inviteStatus, avatarUrl, firstname, lastname, fromServer, isMuted, created, modified);
            base.Add(item);
            return item;
        }

        #endregion
    }
}
