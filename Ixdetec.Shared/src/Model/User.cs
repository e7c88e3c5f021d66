/*
 * Describes a user as a property bag holding a list of UserKey entries, and collects users in
 * UserSet. The fourteen-argument constructor and UserSet.Add assign every value as given, with
 * userKeys passed by reference. DisplayName is the only computed member: it joins Firstname and
 * Lastname on each read, and serializers that honour IgnoreDataMember skip it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Ixdetec.Shared.Model
{
    public class User
    {
        /// <summary>
        /// Each constant equals its property name. DisplayName is derived and has no constant.
        /// </summary>
        public const string IdPropertyName = "Id";
        public const string FacebookIdPropertyName = "FacebookId";
        public const string FirstnamePropertyName = "Firstname";
        public const string EmailPropertyName = "Email";
        public const string MobilePropertyName = "Mobile";
        public const string ChangedPasswordPropertyName = "ChangedPassword";
        public const string LastnamePropertyName = "Lastname";
        public const string AvatarUrlPropertyName = "AvatarUrl";
        public const string TimeZonePropertyName = "TimeZone";
        public const string LanguagePropertyName = "Language";
        public const string CreatedPropertyName = "Created";
        public const string ModifiedPropertyName = "Modified";
        public const string PermissionsPropertyName = "Permissions";
        public const string UserKeysPropertyName = "UserKeys";

        public User ()
        {

        }

        /// <summary>
        /// lastname comes after changedPassword, not next to firstname, so positional callers must
        /// follow this order exactly.
        /// </summary>
        public User (System.Guid id, System.String facebookId, System.String firstname, System.String email, System.String mobile, System.String changedPassword, System.String lastname, System.String avatarUrl, System.String timeZone, System.String language, System.Int64 created, System.Int64 modified, System.String permissions, UserKeySet userKeys)
        {
            Id = id;
            FacebookId = facebookId;
            Firstname = firstname;
            Email = email;
            Mobile = mobile;
            ChangedPassword = changedPassword;
            Lastname = lastname;
            AvatarUrl = avatarUrl;
            TimeZone = timeZone;
            Language = language;
            Created = created;
            Modified = modified;
            Permissions = permissions;
            UserKeys = userKeys;
        }

        public System.Guid Id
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

        public System.String ChangedPassword
        {
            get;
            set;
        }

        public System.String Lastname
        {
            get;
            set;
        }

        public System.String AvatarUrl
        {
            get;
            set;
        }

        /// <summary>
        /// TimeZone and Language are free strings. Nothing here checks their format.
        /// </summary>
        public System.String TimeZone
        {
            get;
            set;
        }

        public System.String Language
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

        public System.String Permissions
        {
            get;
            set;
        }

        /// <summary>
        /// Null after the parameterless constructor. A UserKeySet passed in is shared with the
        /// caller, not copied.
        /// </summary>
        public UserKeySet UserKeys
        {
            get;
            set;
        }

        /// <summary>
        /// Read-only and recomputed on every access, so it reflects the current names. A null part
        /// formats as empty: Firstname "A" with a null Lastname gives "A " with a trailing space,
        /// and both null give a single space.
        /// </summary>
        [IgnoreDataMember]
        public System.String DisplayName
        {
            get
            {
                return string.Format("{0} {1}", Firstname, Lastname);
            }
        }
    }

    /// <summary>
    /// Insertion-ordered list of users. Repeated ids are not rejected.
    /// </summary>
    public class UserSet
        : List<User>
    {

        public UserSet()
            : base()
        {
        }

        public UserSet(IEnumerable<User> items)
            : base(items)
        {
        }

        /// <summary>
        /// Appends a default User, whose UserKeys is null, and returns it for filling.
        /// </summary>
        public User Add()
        {
            var item = new User();
            Add(item);
            return item;
        }

        /// <summary>
        /// Mirrors the constructor's argument order, including lastname after changedPassword.
        /// </summary>
        public User Add(System.Guid id, System.String facebookId, System.String firstname, System.String email, System.String mobile, System.String changedPassword, System.String lastname, System.String avatarUrl, System.String timeZone, System.String language, System.Int64 created, System.Int64 modified, System.String permissions, UserKeySet userKeys)
        {
            var item = new User(id, facebookId, firstname, email, mobile, changedPassword, lastname, avatarUrl, timeZone, language, created, modified, permissions, userKeys);
            Add(item);
            return item;
        }
    }
}
