/*
 * Describes one key entry belonging to a user, with its own Id, the owning UserId, a Key and
 * KeyType pair, timestamps and an active flag, and collects entries in UserKeySet. Objects are
 * built empty or through a seven-argument constructor that UserKeySet.Add mirrors.
 */
using System;
using System.Collections.Generic;

namespace Ixdetec.Shared.Model
{
    public class UserKey
    {
        public const string IdPropertyName = "Id";
        public const string UserIdPropertyName = "UserId";
        public const string KeyPropertyName = "Key";
        public const string KeyTypePropertyName = "KeyType";
        public const string ModifiedPropertyName = "Modified";
        public const string CreatedPropertyName = "Created";
        public const string IsActivePropertyName = "IsActive";

        public UserKey ()
        {

        }

        /// <summary>
        /// Here modified comes before created, the reverse of Activity and Contact, so copying the
        /// argument order from those classes swaps the two timestamps.
        /// </summary>
        public UserKey (System.Guid id, System.Guid userId, System.String key, System.String keyType, System.Int64 modified, System.Int64 created, System.Boolean isActive)
        {
            Id = id;
            UserId = userId;
            Key = key;
            KeyType = keyType;
            Modified = modified;
            Created = created;
            IsActive = isActive;
        }

        public System.Guid Id
        {
            get;
            set;
        }

        /// <summary>
        /// Unlike the owner ids in the other model classes, this is a non-nullable Guid, so an
        /// empty object carries the Guid default value rather than null.
        /// </summary>
        public System.Guid UserId
        {
            get;
            set;
        }

        public System.String Key
        {
            get;
            set;
        }

        public System.String KeyType
        {
            get;
            set;
        }

        public System.Int64 Modified
        {
            get;
            set;
        }

        public System.Int64 Created
        {
            get;
            set;
        }

        public System.Boolean IsActive
        {
            get;
            set;
        }
    }

    public class UserKeySet
        : List<UserKey>
    {

        public UserKeySet()
            : base()
        {
        }

        public UserKeySet(IEnumerable<UserKey> items)
            : base(items)
        {
        }

        public UserKey Add()
        {
            var item = new UserKey();
            Add(item);
            return item;
        }

        /// <summary>
        /// Appends and returns the new key. Nothing checks that userId matches the User whose set
        /// holds it.
        /// </summary>
        public UserKey Add(System.Guid id, System.Guid userId, System.String key, System.String keyType, System.Int64 modified, System.Int64 created, System.Boolean isActive)
        {
            var item = new UserKey(id, userId, key, keyType, modified, created, isActive);
            Add(item);
            return item;
        }
    }
}
