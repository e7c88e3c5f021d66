/*
 * The list type Account caches its revisions in. Account.SetRevision appends through the
 * three-argument Add when a key is not cached yet, and neither Add overload checks for an existing
 * key.
 */
using System;
using System.Collections.Generic;

namespace Ixdetec.Client.ClientService.Model
{
    public class RevisionSet : List<Revision>
    {
        public RevisionSet()
            : base()
        {
        }

        public RevisionSet(IEnumerable<Revision> items)
            : base(items)
        {
        }

        public Revision Add()
        {
            Revision item = new Revision();
            this.Add(item);
            return item;
        }

        public Revision Add(Guid userId, string key, long value)
        {
            Revision item = new Revision(userId, key, value);
            this.Add(item);
            return item;
        }
    }
}
