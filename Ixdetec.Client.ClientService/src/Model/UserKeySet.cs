/*
 * The list of UserKey records an Account holds in its UserKeySet property. Both Add overloads
 * create a key, append it without checking for duplicates and return it for further setup.
 */
using System;
using System.Collections.Generic;

namespace Ixdetec.Client.ClientService.Model
{
    public class UserKeySet : List<UserKey>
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
            UserKey item = new UserKey();
            this.Add(item);
            return item;
        }

        public UserKey Add(Guid id, Guid userId, string key, string keyType, DateTime modified, DateTime created, bool isActive)
        {
            // Takes the same arguments, in the same order, as the UserKey constructor.
            UserKey item = new UserKey(id, userId, key, keyType, modified, created, isActive);
            this.Add(item);
            return item;
        }
    }
}
