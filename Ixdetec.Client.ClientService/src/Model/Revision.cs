/*
 * A single named revision value for one user. Account keeps its LastServer* sync values as these,
 * matches them by Key and reads a missing key as 0.
 */
using System;

namespace Ixdetec.Client.ClientService.Model
{
    public class Revision
    {
        public const string UserIdPropertyName = "UserId";

        public const string KeyPropertyName = "Key";

        public const string ValuePropertyName = "Value";

        public Revision()
        {
        }

        public Revision(Guid userId, string key, long value)
        {
            this.UserId = userId;
            this.Key = key;
            this.Value = value;
        }

        public Guid UserId { get; set; }

        public string Key { get; set; }

        public long Value { get; set; }
    }
}
