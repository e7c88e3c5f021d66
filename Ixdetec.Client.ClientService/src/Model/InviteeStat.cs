/*
 * InviteeStat records how often an invitee was used and when they were last used. It is keyed by a
 * UserId or a ContactId, both nullable, so either, both or neither may be set. InviteeStatSet is a
 * list whose Add overloads create an entry, append it and return it. No merging or counting
 * happens in these types; callers keep NumberOfTimesUsed and LastUsed up to date.
 */
using FluentValidation;
using FluentValidation.Results;
using System;
using System.Collections.Generic;
namespace Ixdetec.Client.ClientService.Model
{
    public class InviteeStat
    {
        #region Construction

        public InviteeStat() { }
        public InviteeStat(Guid? userId, Guid? contactId, int numberOfTimesUsed, DateTime lastUsed)
        {
            UserId = userId;
            ContactId = contactId;
            NumberOfTimesUsed = numberOfTimesUsed;
            LastUsed = lastUsed;
        }

        #endregion
        #region Properties

        public Guid? UserId { get; set; }
        public Guid? ContactId { get; set; }
        public int NumberOfTimesUsed { get; set; }
        public DateTime LastUsed { get; set; }

        #endregion
        #region Property Names

        public const string UserIdPropertyName = "UserId";
        public const string ContactIdPropertyName = "ContactId";
        public const string NumberOfTimesUsedPropertyName = "NumberOfTimesUsed";
        public const string LastUsedPropertyName = "LastUsed";
        #endregion
    }

    public class InviteeStatSet : List<InviteeStat>
    {
        #region Construction

        public InviteeStatSet() : base() { }
        public InviteeStatSet(IEnumerable<InviteeStat> items) : base(items) { }

        public InviteeStat Add()
        {
            InviteeStat item = new InviteeStat();
            base.Add(item);
            return item;
        }

        public InviteeStat Add(Guid? userId, Guid? contactId, int numberOfTimesUsed, DateTime lastUsed)
        {
            // Each call appends a new entry, even when one with the same UserId or ContactId is
            // already in the list.
            InviteeStat item = new InviteeStat(userId, contactId, numberOfTimesUsed, lastUsed);
            base.Add(item);
            return item;
        }

        #endregion
    }

}
