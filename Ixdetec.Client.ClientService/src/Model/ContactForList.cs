/*
 * ContactForList is a flat contact row for a list: stored fields, plus derived helpers for the
 * avatar Uri, the display name, a check for an Ixdetec user, a check for a phone-only contact, a
 * cached compact search string, a subtitle and a sort key. Only the search string keeps state
 * between reads. ContactForListSet is a list whose Add overloads build and append rows, and
 * AddContact copies a Contact's fields into a new row with fixed defaults.
 */
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Shared.Model;
using FluentValidation;
using FluentValidation.Results;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Ixdetec.Client.ClientService.Model
{
    public class ContactForList
    {
        #region Construction

        public ContactForList() { }
        public ContactForList(Guid id, string facebookId, Guid? userId, string firstname, string lastname, string avatarData, string avatarUrl, string email, string mobile, bool fromServer, bool isSelected, bool isFromOwner, int numberOfTimesUsed, DateTime lastUsed) 
        { 
            Id = id;
            FacebookId = facebookId;
            UserId = userId;
            Firstname = firstname;
            Lastname = lastname;
            AvatarData = avatarData;
            AvatarUrl = avatarUrl;
            Email = email;
            Mobile = mobile;
            FromServer = fromServer;
            IsSelected = isSelected;
            IsFromOwner = isFromOwner;
            NumberOfTimesUsed = numberOfTimesUsed;
            LastUsed = lastUsed;
        }

        #endregion
        #region Properties

        public Guid Id { get; set; }
        public string FacebookId { get; set; }
        public Guid? UserId { get; set; }
        public string Firstname { get; set; }
        public string Lastname { get; set; }
        public string AvatarData { get; set; }
        public string AvatarUrl { get; set; }
        public string Email { get; set; }
        public string Mobile { get; set; }
        public bool FromServer { get; set; }
        public bool IsSelected { get; set; }
        public bool IsFromOwner { get; set; }
        public int NumberOfTimesUsed { get; set; }
        public DateTime LastUsed { get; set; }

        [IgnoreDataMember]
        public Uri AvatarUri
        {
            // A null or empty AvatarUrl gives null; any other value must be an absolute URI, or
            // the Uri constructor throws.
            get { return string.IsNullOrEmpty(AvatarUrl) ? null : new Uri(AvatarUrl); }
        }

        [IgnoreDataMember]
        public string DisplayName
        {
            // A null name part formats as empty and the result is trimmed, so a contact with only
            // Lastname "Lee" shows "Lee" and not " Lee".
            get { return string.Format("{0} {1}", Firstname, Lastname).Trim(); }
        }

        [IgnoreDataMember]
        public bool IsIxdetecr
        {
            // True whenever UserId holds any value, empty Guid included.
            get { return UserId.HasValue; }
        }

        [IgnoreDataMember]
        public bool IsMobileContact
        {
            // Counts as a phone-only contact when not a Ixdetec user, with no email but a mobile
            // number.
            get { return !UserId.HasValue && string.IsNullOrEmpty(Email) && !string.IsNullOrEmpty(Mobile); }
        }

        [IgnoreDataMember]
        public bool IsFixedContact { get; set; }

        /// <summary>
        /// The search string is built on the first read and kept; later changes to the names,
        /// Mobile or Email do not show in it until SearchString is set to null or empty.
        /// </summary>
        private string _searchString;

        [IgnoreDataMember]
        public string SearchString
        {
            get
            {
                if (string.IsNullOrEmpty(_searchString))
                {
                    string email = string.Empty;
                    if (!string.IsNullOrEmpty(Email)) email = (Email.LastIndexOf('.') < 0 ? Email : Email.Substring(0, Email.LastIndexOf('.'))).Replace("@", string.Empty).Replace(".", string.Empty);       
                    // Firstname appears twice, in the order first, last, first, mobile, email, and
                    // all spaces are removed; "Ann", "Lee", "0612 34" and the email above give
                    // "AnnLeeAnn061234annleemail". Letter case is kept.
                    _searchString = string.Format("{0}{1}{0}{2}{3}", Firstname, Lastname, Mobile, email).Trim().Replace(" ", string.Empty);
                }
                return _searchString;
            }
            set 
            {
                // Assigning null or empty clears the cache, so the next read rebuilds the string
                // from the current fields.
                _searchString = value;
            }
        }

        [IgnoreDataMember]
        public string SubText
        {
            get
            {
                // The first available source wins, in this order: Ixdetec user, Facebook friend,
                // email, then mobile; none gives null.
                if (IsIxdetecr) return Resources.Screens.ContactsIxdetecFriend(null);
                else if (!string.IsNullOrEmpty(FacebookId)) return Resources.Screens.ContactsFacebookFriend(null);
                else if (!string.IsNullOrEmpty(Email)) return Email;
                else if (!string.IsNullOrEmpty(Mobile)) return Mobile;
                return null;
            }
        }

        [IgnoreDataMember]
        public string SortKey
        {
            get
            {
                // A missing first name is replaced by "ZZZZZZZZZ", so such contacts fall after
                // most named ones in an alphabetical sort; no first name and Lastname "Lee" gives
                // "ZZZZZZZZZ Lee".
                return string.Format("{0} {1}", string.IsNullOrEmpty(Firstname) ? "ZZZZZZZZZ" : Firstname , Lastname);
            }
        }

        #endregion
        #region Property Names

        public const string IdPropertyName = "Id";
        public const string FacebookIdPropertyName = "FacebookId";
        public const string UserIdPropertyName = "UserId";
        public const string FirstnamePropertyName = "Firstname";
        public const string LastnamePropertyName = "Lastname";
        public const string AvatarDataPropertyName = "AvatarData";
        public const string AvatarUrlPropertyName = "AvatarUrl";
        public const string EmailPropertyName = "Email";
        public const string MobilePropertyName = "Mobile";
        public const string FromServerPropertyName = "FromServer";
        public const string IsSelectedPropertyName = "IsSelected";
        public const string IsFromOwnerPropertyName = "IsFromOwner";
        public const string NumberOfTimesUsedPropertyName = "NumberOfTimesUsed";
        public const string LastUsedPropertyName = "LastUsed";
        #endregion
    }

    /// <summary>
    /// A list of ContactForList rows with Add overloads that create, append and return a row.
    /// </summary>
    public class ContactForListSet : List<ContactForList>
    {
        #region Construction

        public ContactForListSet() : base() { }
        public ContactForListSet(IEnumerable<ContactForList> items) : base(items) { }

        public ContactForList Add()
        {
            ContactForList item = new ContactForList();
            base.Add(item);
            return item;
        }

        public ContactForList Add(Guid id, string facebookId, Guid? userId, string firstname, string lastname, string avatarData, string avatarUrl, string email, string mobile, bool fromServer, bool isSelected, bool isFromOwner, int numberOfTimesUsed, DateTime lastUsed) 
        { 
            ContactForList item = new ContactForList(id, facebookId, userId, firstname, lastname, avatarData, avatarUrl, email, mobile, fromServer, isSelected, isFromOwner, numberOfTimesUsed, lastUsed);
            base.Add(item);
            return item;
        }

        public void AddContact(Contact contact)
        {
            // The copied row is marked as not from the server, not selected and from the owner,
            // with a usage count of 0 and a LastUsed of DateTime.MinValue.
            Add(contact.Id, contact.FacebookId, contact.UserId, contact.Firstname, contact.Lastname, contact.AvatarData, contact.AvatarUrl, contact.Email, contact.Mobile, false, false, true, 0, DateTime.MinValue);
        }

        #endregion
    }

}
