/*
 * A list of Ixdetec events with two Add overloads. Each creates an event, appends it and hands it
 * back so the caller can keep filling it in.
 */
using System;
using System.Collections.Generic;

namespace Ixdetec.Client.ClientService.Model
{
    public class IxdetecSet : List<Ixdetec>
    {
        public IxdetecSet()
            : base()
        {
        }

        /// <summary>
        /// Copies the given events into the new list; the Ixdetec objects themselves are shared,
        /// not copied.
        /// </summary>
        public IxdetecSet(IEnumerable<Ixdetec> items)
            : base(items)
        {
        }

        public Ixdetec Add()
        {
            Ixdetec item = new Ixdetec();
            // With an Ixdetec argument this call resolves to List.Add, not back to either overload
            // here, so there is no recursion; duplicates are appended as they come.
            this.Add(item);
            return item;
        }

        /// <summary>
        /// Passes every argument on to the full Ixdetec constructor in the same order, then
        /// appends the new event. Duplicate IxdetecIds are not checked.
        /// </summary>
        public Ixdetec Add(Guid ixdetecId, Guid? accountId, Guid? userId, Guid? ownerUserId, string ownerAvatarUrl, string ownerFirstname, string ownerLastname, bool ownerIsMuted, int myInviteStatus, DateTime? lastModified, DateTime? created, int seats, int type, bool isActive, DateTime start, string timezone, string description, string url, InviteeSet invitees, string locationId, string locationIcon, string locationName, string locationCountry, string locationPlace, string locationTitle, string locationType, double latitude, double longitude, string action, string actionParameters, string source, int? questionType, string acceptAction, string declineAction, int? detailType)
        {
            Ixdetec item = new Ixdetec(ixdetecId, accountId, userId, ownerUserId, ownerAvatarUrl, ownerFirstname, ownerLastname, ownerIsMuted, myInviteStatus, lastModified, created, seats, type, isActive, start, timezone, description, url, invitees, locationId, locationIcon, locationName, locationCountry, locationPlace, locationTitle, locationType, latitude, longitude, action, actionParameters, source, questionType, acceptAction, declineAction, detailType);
            this.Add(item);
            return item;
        }
    }
}
