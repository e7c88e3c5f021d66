/*
 * DescriptionHistory is a snapshot of an event's setup: description, URL, location, date and time,
 * frequence, seat count and invitees. It also holds a layout offset that is left out of
 * serialization. DescriptionHistorySet is a list of these entries whose Add overloads build one,
 * append it and return it.
 */
using FluentValidation;
using FluentValidation.Results;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Ixdetec.Client.ClientService.Model
{
    public class DescriptionHistory
    {
        #region Construction

        public DescriptionHistory() { }
        public DescriptionHistory(string description, string url, Location location, DateTime dateTime, int frequence, int seats, InviteeSet invitees) 
        { 
            Description = description;
            Url = url;
            Location = location;
            DateTime = dateTime;
            Frequence = frequence;
            Seats = seats;
            // The Location and InviteeSet objects are stored by reference and not copied, so later
            // changes to them through another holder show up in this entry.
            Invitees = invitees;
        }

        #endregion
        #region Properties

        public string Description { get; set; }
        public string Url { get; set; }
        public Location Location { get; set; }
        public DateTime DateTime { get; set; }
        public int Frequence { get; set; }
        public int Seats { get; set; }
        public InviteeSet Invitees { get; set; }

        /// <summary>
        /// HeightOffset is marked IgnoreDataMember, so it always starts at 0 after deserializing
        /// and must be set again by the caller.
        /// </summary>
        [IgnoreDataMember]
        public float HeightOffset { get; set; }
        #endregion
        #region Property Names

        public const string DescriptionPropertyName = "Description";
        public const string UrlPropertyName = "Url";
        public const string LocationPropertyName = "Location";
        public const string DateTimePropertyName = "DateTime";
        public const string FrequencePropertyName = "Frequence";
        public const string SeatsPropertyName = "Seats";
        public const string InviteesPropertyName = "Invitees";
        #endregion
    }

    public class DescriptionHistorySet : List<DescriptionHistory>
    {
        #region Construction

        public DescriptionHistorySet() : base() { }
        public DescriptionHistorySet(IEnumerable<DescriptionHistory> items) : base(items) { }

        public DescriptionHistory Add()
        {
            DescriptionHistory item = new DescriptionHistory();
            base.Add(item);
            return item;
        }

        public DescriptionHistory Add(string description, string url, Location location, DateTime dateTime, int frequence, int seats, InviteeSet invitees) 
        { 
            // No validation runs on the entry; any values, nulls included, are stored as given.
            DescriptionHistory item = new DescriptionHistory(description, url, location, dateTime, frequence, seats, invitees);
            base.Add(item);
            return item;
        }

        #endregion
    }
  
}
