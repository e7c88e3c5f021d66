/*
 * Activity holds one activity-feed entry: stored fields that describe it, plus display properties
 * marked IgnoreDataMember that are set by callers or derived on each read. Message looks up a
 * localized text by ResourceKey and fills its placeholders from the JSON in ResourceParameters.
 * NaturalTimeStamp turns Created into a relative label. Color tints only entries newer than the
 * active account's LastActivitiesRead. ActivitySet is a list whose Add overloads build an entry,
 * append it and return it, so the caller can keep filling it in place.
 */
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Shared.Model;
using FluentValidation;
using FluentValidation.Results;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Model
{
    public class Activity
    {
        #region Construction

        public Activity() { }
        public Activity(Guid id, Guid accountId, Guid? userId, Guid? contactId, Guid? ixdetecId, string resourceKey, string resourceParameters, int type, DateTime created) 
        { 
            Id = id;
            AccountId = accountId;
            UserId = userId;
            ContactId = contactId;
            IxdetecId = ixdetecId;
            ResourceKey = resourceKey;
            ResourceParameters = resourceParameters;
            Type = type;
            Created = created;
        }

        #endregion
        #region Properties

        public Guid Id { get; set; }
        public Guid AccountId { get; set; }
        public Guid? UserId { get; set; }
        public Guid? ContactId { get; set; }
        public Guid? IxdetecId { get; set; }
        public string ResourceKey { get; set; }
        public string ResourceParameters { get; set; }
        public int Type { get; set; }
        public DateTime Created { get; set; }

        /// <summary>
        /// Action, ActivityMainUserId, DisplayName, ImageUrl, MessageHeightOffset and TintColor are
        /// never filled from stored data here; callers assign them after loading.
        /// </summary>
        [IgnoreDataMember]
        public Action Action { get; set; }
        [IgnoreDataMember]
        public Guid ActivityMainUserId { get; set; }
        [IgnoreDataMember]
        public string DisplayName { get; set; }
        [IgnoreDataMember]
        public Uri ImageUri
        {
            // A null or empty ImageUrl gives null; any other string goes to the Uri constructor,
            // which throws on a relative or malformed value.
            get { return string.IsNullOrEmpty(ImageUrl) ? null : new Uri(ImageUrl); }
        }
        [IgnoreDataMember]
        public string ImageUrl { get; set; }

        [IgnoreDataMember]
        public string Message
        {
            get
            {
                // The text is looked up again on every read, and nothing is cached.
                string message = Resources.GetText(ResourceKey, null);
                if(!string.IsNullOrEmpty(ResourceParameters))
                {
                    // The JSON is parsed into a ResourceParameterSet, and each of its items
                    // carries a Sequence and a Value.
                    ResourceParameterSet set = Converters.FromJson<ResourceParameterSet>(ResourceParameters);
                    // Values are ordered by Sequence before formatting, so {0} gets the lowest
                    // Sequence whatever the JSON order; for example, items with Sequence 2 "Bob"
                    // and 1 "Ann" fill "{0} invited {1}" as "Ann invited Bob". A null or empty set
                    // leaves the text unformatted, with its braces kept.
                    if(set != null && set.Any()) message = string.Format(message, set.OrderBy(p => p.Sequence).Select(p => p.Value).ToArray());
                }
                return message;
            }
        }

        [IgnoreDataMember]
        public float MessageHeightOffset { get; set; }

        [IgnoreDataMember]
        public string NaturalTimeStamp
        {
            get
            {
                // Total minutes are truncated toward zero, so 59.9 minutes gives 59 and "59
                // minutes ago"; a Created in the future gives a negative count and falls into
                // "now".
                int minutes = (int)DateTime.Now.Subtract(Created).TotalMinutes;
                if(minutes < 1) return Resources.DateTimeResources.Now(null);
                if (minutes == 1) return Resources.DateTimeResources.OneMinuteAgo(null);
                if (minutes < 60) return Resources.DateTimeResources.MinutesAgo(minutes.ToString(), null);
                // From 60 minutes on, whole hours count: 60 to 119 minutes gives hours 1 and the
                // one-hour text, and 2 to 11 hours gives the hours text.
                int hours = (int)DateTime.Now.Subtract(Created).TotalHours;
                if (hours < 2) return Resources.DateTimeResources.OnehOurAgo(null);
                if (hours < 12) return Resources.DateTimeResources.HourssAgo(hours.ToString(), null);
                // From 12 hours on, calendar dates at midnight are compared instead of elapsed
                // time, so an entry 13 hours old that was made earlier today still reads "today".
                // A gap of 1 day reads "yesterday", 2 to 7 days reads "n days ago", and anything
                // older is shown as a short date in the current culture.
                DateTime created = new DateTime(Created.Year, Created.Month, Created.Day);
                DateTime today = DateTime.Today;
                int days = (int)today.Subtract(created).TotalDays;
                if (days == 0) return Resources.DateTimeResources.Today(null);
                if (days == 1) return Resources.DateTimeResources.Yesterday(null);
                if (days < 8) return Resources.DateTimeResources.DaysAgo(days.ToString(), null);
                return Created.ToString("d");
            }
        }

        [IgnoreDataMember]
        public ActivityColor TintColor { get; set; }

        [IgnoreDataMember]
        public Color Color
        {
            get
            {
                // Reading Color needs App.IxdetecService.ActiveAccount to be set. Entries created
                // at or before LastActivitiesRead are shown DarkGray.
                if(Created > App.IxdetecService.ActiveAccount.LastActivitiesRead)
                {
                    switch (TintColor)
                    {
                        case ActivityColor.Blue: return Colors.IxdetecBlue;
                        case ActivityColor.Orange: return Colors.IxdetecOrange;
                        case ActivityColor.Green: return Colors.IxdetecGreen;
                        case ActivityColor.Red: return Colors.IxdetecRed;
                        case ActivityColor.Purple: return Colors.IxdetecPurple;
                        case ActivityColor.Grey: return Colors.IxdetecGray;
                    }
                }
                else return Colors.DarkGray;
                // This is reached only for a newer entry whose TintColor matches none of the six
                // cases above.
                return Color.Default;
            }
        }

        #endregion
        #region Property Names

        public const string IdPropertyName = "Id";
        public const string AccountIdPropertyName = "AccountId";
        public const string UserIdPropertyName = "UserId";
        public const string ContactIdPropertyName = "ContactId";
        public const string IxdetecIdPropertyName = "IxdetecId";
        public const string ResourceKeyPropertyName = "ResourceKey";
        public const string ResourceParametersPropertyName = "ResourceParameters";
        public const string TypePropertyName = "Type";
        public const string CreatedPropertyName = "Created";
        public const string MessagePropertyName = "Message";
        public const string ColorPropertyName = "Color";
        public const string ImageUrlPropertyName = "ImageUrl";
        public const string NaturalTimeStampPropertyName = "NaturalTimeStamp";
        #endregion
    }

    /// <summary>
    /// A list of Activity entries. The parameterless Add shown below creates and appends an empty
    /// entry, while List's own Add(Activity) still appends an entry that already exists.
    /// </summary>
    public class ActivitySet : List<Activity>
    {
        #region Construction

        public ActivitySet() : base() { }
        public ActivitySet(IEnumerable<Activity> items) : base(items) { }

        public Activity Add()
        {
            Activity item = new Activity();
            base.Add(item);
            return item;
        }

        public Activity Add(Guid id, Guid accountId, Guid? userId, Guid? contactId, Guid? ixdetecId, string resourceKey, string resourceParameters, int type, DateTime created) 
        { 
            // The item is appended before it is returned, so the caller's reference is the same
            // object held in the list.
            Activity item = new Activity(id, accountId, userId, contactId, ixdetecId, resourceKey, resourceParameters, type, created);
            base.Add(item);
            return item;
        }

        #endregion
    }

}
