/*
 * Contact holds one address-book entry as plain settable properties, and ContactSet is a list that
 * builds and appends contacts. The full constructor copies seventeen stored values in declaration
 * order, and the matching ContactSet.Add passes its arguments straight through to it. DisplayName
 * and IsIxdetecr are computed from stored fields and marked IgnoreDataMember, so a data-contract
 * serializer skips them. The string constants spell each stored property's name.
 */
using FluentValidation;
using FluentValidation.Results;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Model
{
    /// <summary>
    /// A contact in the user's address book; UserId is set only when the contact is also a Ixdetec
    /// user.
    /// </summary>
    public class Contact
    {
        #region Construction

        /// <summary>
        /// Leaves Guids as Guid.Empty, strings and UserId null, dates DateTime.MinValue and flags
        /// false until a caller or serializer sets them.
        /// </summary>
        public Contact() { }
        /// <summary>
        /// Each argument is copied without checks, so null or empty strings and default Guids are
        /// stored as given.
        /// </summary>
        public Contact(Guid id, Guid accountId, string externalId, string contactIdProvider, Guid? userId, string facebookId, string firstname, string lastname, string mobile, string email, string avatarData, string avatarUrl, string metaData, DateTime created, DateTime lastModified, bool isActive, bool needsPushed) 
        { 
            Id = id;
            AccountId = accountId;
            ExternalId = externalId;
            ContactIdProvider = contactIdProvider;
            // Passing null here makes IsIxdetecr false for the new contact.
            UserId = userId;
            FacebookId = facebookId;
            Firstname = firstname;
            Lastname = lastname;
            Mobile = mobile;
            Email = email;
            AvatarData = avatarData;
            AvatarUrl = avatarUrl;
            MetaData = metaData;
            Created = created;
            LastModified = lastModified;
            IsActive = isActive;
            NeedsPushed = needsPushed;
        }

        #endregion
        #region Properties

        public Guid Id { get; set; }
        public Guid AccountId { get; set; }
        public string ExternalId { get; set; }
        public string ContactIdProvider { get; set; }
        public Guid? UserId { get; set; }
        public string FacebookId { get; set; }
        public string Firstname { get; set; }
        public string Lastname { get; set; }
        public string Mobile { get; set; }
        public string Email { get; set; }
        public string AvatarData { get; set; }
        public string AvatarUrl { get; set; }
        public string MetaData { get; set; }
        public DateTime Created { get; set; }
        public DateTime LastModified { get; set; }
        public bool IsActive { get; set; }
        public bool NeedsPushed { get; set; }

        /// <summary>
        /// Trim removes the stray space when either name is null or empty, e.g. null plus "Smith"
        /// gives "Smith".
        /// </summary>
        [IgnoreDataMember]        
        public string DisplayName
        {
            // When both names are null, Format yields a single space and Trim turns it into an
            // empty string, not null.
            get { return string.Format("{0} {1}", Firstname, Lastname).Trim(); }
        }

        /// <summary>
        /// Read-only and computed, so there is nothing to restore when a contact is deserialized.
        /// </summary>
        [IgnoreDataMember]        
        public bool IsIxdetecr
        {
            // A contact counts as a Ixdetec user exactly when a UserId is present.
            get { return UserId.HasValue; }
        }

        #endregion
        #region Property Names

        /// <summary>
        /// Each value must equal its property's name exactly, so renaming a property means updating
        /// its constant too.
        /// </summary>
        public const string IdPropertyName = "Id";
        public const string AccountIdPropertyName = "AccountId";
        public const string ExternalIdPropertyName = "ExternalId";
        public const string ContactIdProviderPropertyName = "ContactIdProvider";
        public const string UserIdPropertyName = "UserId";
        public const string FacebookIdPropertyName = "FacebookId";
        public const string FirstnamePropertyName = "Firstname";
        public const string LastnamePropertyName = "Lastname";
        public const string MobilePropertyName = "Mobile";
        public const string EmailPropertyName = "Email";
        public const string AvatarDataPropertyName = "AvatarData";
        public const string AvatarUrlPropertyName = "AvatarUrl";
        public const string MetaDataPropertyName = "MetaData";
        public const string CreatedPropertyName = "Created";
        public const string LastModifiedPropertyName = "LastModified";
        public const string IsActivePropertyName = "IsActive";
        public const string NeedsPushedPropertyName = "NeedsPushed";
        #endregion
    }

    /// <summary>
    /// Add creates and appends the contact and returns it; duplicates are not checked, so the same
    /// Id can appear twice.
    /// </summary>
    public class ContactSet : List<Contact>
    {
        #region Construction

        public ContactSet() : base() { }
        /// <summary>
        /// The list copies the references from items; the Contact objects are shared with the
        /// source, not cloned.
        /// </summary>
        public ContactSet(IEnumerable<Contact> items) : base(items) { }

        /// <summary>
        /// The new contact is already in the list when returned, so the caller fills it in place.
        /// </summary>
        public Contact Add()
        {
            Contact item = new Contact();
            base.Add(item);
            return item;
        }

        /// <summary>
        /// Arguments are forwarded in the constructor's order; swapping two strings such as
        /// firstname and lastname still compiles but stores them in the wrong properties.
        /// </summary>
        public Contact Add(Guid id, Guid accountId, string externalId, string contactIdProvider, Guid? userId, string facebookId, string firstname, string lastname, string mobile, string email, string avatarData, string avatarUrl, string metaData, DateTime created, DateTime lastModified, bool isActive, bool needsPushed) 
        { 
            Contact item = new Contact(id, accountId, externalId, contactIdProvider, userId, facebookId, firstname, lastname, mobile, email, avatarData, avatarUrl, metaData, created, lastModified, isActive, needsPushed);
            base.Add(item);
            return item;
        }

        #endregion
    }

}
