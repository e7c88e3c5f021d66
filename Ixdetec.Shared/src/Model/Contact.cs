/*
 * Describes a contact as a plain property bag and adds ContactSet, a List of contacts. An object
 * is built empty or through the sixteen-argument constructor, whose order ContactSet.Add repeats.
 * Language and HasChanged are marked IgnoreDataMember, so serializers that honour
 * System.Runtime.Serialization attributes skip them, even though the constructor and the constants
 * still cover them. No setter checks its value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Ixdetec.Shared.Model
{
    public class Contact
    {
        /// <summary>
        /// Constant values spell the paired property names exactly, including the two that
        /// serialization ignores.
        /// </summary>
        public const string IdPropertyName = "Id";
        public const string ExternalIdPropertyName = "ExternalId";
        public const string UserIdPropertyName = "UserId";
        public const string FacebookIdPropertyName = "FacebookId";
        public const string FirstnamePropertyName = "Firstname";
        public const string LastnamePropertyName = "Lastname";
        public const string EmailPropertyName = "Email";
        public const string MobilePropertyName = "Mobile";
        public const string MetaDataPropertyName = "MetaData";
        public const string AvatarDataPropertyName = "AvatarData";
        public const string AvatarUrlPropertyName = "AvatarUrl";
        public const string IsActivePropertyName = "IsActive";
        public const string CreatedPropertyName = "Created";
        public const string ModifiedPropertyName = "Modified";
        public const string LanguagePropertyName = "Language";
        public const string HasChangedPropertyName = "HasChanged";

        public Contact ()
        {

        }

        /// <summary>
        /// Assigns every argument as given. avatarData is stored by reference, so the caller and
        /// this object share one byte array.
        /// </summary>
        public Contact (System.Guid id, System.String externalId, System.Nullable<System.Guid> userId, System.String facebookId, System.String firstname, System.String lastname, System.String email, System.String mobile, System.String metaData, System.Byte[] avatarData, System.String avatarUrl, System.Boolean isActive, System.Int64 created, System.Int64 modified, System.String language, System.Boolean hasChanged)
        {
            Id = id;
            ExternalId = externalId;
            UserId = userId;
            FacebookId = facebookId;
            Firstname = firstname;
            Lastname = lastname;
            Email = email;
            Mobile = mobile;
            MetaData = metaData;
            AvatarData = avatarData;
            AvatarUrl = avatarUrl;
            IsActive = isActive;
            Created = created;
            Modified = modified;
            Language = language;
            HasChanged = hasChanged;
        }

        public System.Guid Id
        {
            get;
            set;
        }

        public System.String ExternalId
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable, so a missing id stays null rather than becoming a default Guid.
        /// </summary>
        public System.Nullable<System.Guid> UserId
        {
            get;
            set;
        }

        public System.String FacebookId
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

        public System.String Email
        {
            get;
            set;
        }

        public System.String Mobile
        {
            get;
            set;
        }

        public System.String MetaData
        {
            get;
            set;
        }

        /// <summary>
        /// Holds the array that was passed in, not a copy, so changing its bytes elsewhere changes
        /// this contact.
        /// </summary>
        public System.Byte[] AvatarData
        {
            get;
            set;
        }

        public System.String AvatarUrl
        {
            get;
            set;
        }

        public System.Boolean IsActive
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

        /// <summary>
        /// Kept in memory but left out by serializers that honour IgnoreDataMember, so a serialized
        /// contact does not carry it across.
        /// </summary>
        [IgnoreDataMember]
        public System.String Language
        {
            get;
            set;
        }

        /// <summary>
        /// Also excluded from serialization, so a deserialized contact has false here.
        /// </summary>
        [IgnoreDataMember]
        public System.Boolean HasChanged
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Insertion-ordered list of contacts with helper Add overloads. Duplicate ids are accepted.
    /// </summary>
    public class ContactSet
        : List<Contact>
    {

        public ContactSet()
            : base()
        {
        }

        public ContactSet(IEnumerable<Contact> items)
            : base(items)
        {
        }

        /// <summary>
        /// Appends a default Contact and hands back that instance for the caller to fill.
        /// </summary>
        public Contact Add()
        {
            var item = new Contact();
            Add(item);
            return item;
        }

        /// <summary>
        /// Builds the item through the full constructor, appends it and returns it. The argument
        /// order must match the constructor exactly.
        /// </summary>
        public Contact Add(System.Guid id, System.String externalId, System.Nullable<System.Guid> userId, System.String facebookId, System.String firstname, System.String lastname, System.String email, System.String mobile, System.String metaData, System.Byte[] avatarData, System.String avatarUrl, System.Boolean isActive, System.Int64 created, System.Int64 modified, System.String language, System.Boolean hasChanged)
        {
            var item = new Contact(id, externalId, userId, facebookId, firstname, lastname, email, mobile, metaData, avatarData, avatarUrl, isActive, created, modified, language, hasChanged);
            Add(item);
            return item;
        }
    }
}
