/*
 * Describes one key record of a user: its id, owning user, key text and type, timestamps and
 * active flag, all as plain settable properties. The constructor copies its seven arguments in
 * order with no checks, and Account carries a list of these records in its UserKeySet property.
 */
using System;

namespace Ixdetec.Client.ClientService.Model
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

        public UserKey()
        {
        }

        /// <summary>
        /// Nulls and default dates are kept exactly as passed.
        /// </summary>
        public UserKey(Guid id, Guid userId, string key, string keyType, DateTime modified, DateTime created, bool isActive)
        {
            this.Id = id;
            this.UserId = userId;
            this.Key = key;
            this.KeyType = keyType;
            this.Modified = modified;
            this.Created = created;
            this.IsActive = isActive;
        }

        public Guid Id { get; set; }

        public Guid UserId { get; set; }

        public string Key { get; set; }

        public string KeyType { get; set; }

        public DateTime Modified { get; set; }

        public DateTime Created { get; set; }

        public bool IsActive { get; set; }
    }
}
