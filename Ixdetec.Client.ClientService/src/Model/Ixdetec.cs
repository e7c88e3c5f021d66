using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Globalization;
using Flurl;
using System.Net;
using Ixdetec.Shared.Model;

namespace Ixdetec.Client.ClientService.Model
{
    public class Ixdetec
    {
        public const string IxdetecIdPropertyName = "IxdetecId";

        public const string AccountIdPropertyName = "AccountId";

        public const string UserIdPropertyName = "UserId";

        public const string OwnerUserIdPropertyName = "OwnerUserId";

        public const string OwnerAvatarUrlPropertyName = "OwnerAvatarUrl";

        public const string OwnerFirstnamePropertyName = "OwnerFirstname";

        public const string OwnerLastnamePropertyName = "OwnerLastname";

        public const string OwnerIsMutedPropertyName = "OwnerIsMuted";

        public const string MyInviteStatusPropertyName = "MyInviteStatus";

        public const string LastModifiedPropertyName = "LastModified";

        public const string CreatedPropertyName = "Created";

        public const string SeatsPropertyName = "Seats";

        public const string TypePropertyName = "Type";

        public const string IsActivePropertyName = "IsActive";

        public const string StartPropertyName = "Start";

        public const string TimezonePropertyName = "Timezone";

        public const string DescriptionPropertyName = "Description";

        public const string UrlPropertyName = "Url";

        public const string InviteesPropertyName = "Invitees";

        public const string LocationIdPropertyName = "LocationId";

        public const string LocationIconPropertyName = "LocationIcon";

        public const string LocationNamePropertyName = "LocationName";

        public const string LocationCountryPropertyName = "LocationCountry";

        public const string LocationPlacePropertyName = "LocationPlace";

        public const string LocationTitlePropertyName = "LocationTitle";

        public const string LocationTypePropertyName = "LocationType";

        public const string LatitudePropertyName = "Latitude";

        public const string LongitudePropertyName = "Longitude";

        public const string ActionPropertyName = "Action";

        public const string ActionParametersPropertyName = "ActionParameters";

        public const string SourcePropertyName = "Source";

        public const string QuestionTypePropertyName = "QuestionType";

        public const string AcceptActionPropertyName = "AcceptAction";

        public const string DeclineActionPropertyName = "DeclineAction";

        public const string DetailTypePropertyName = "DetailType";

        /// <summary>
        /// Set on the first OwnerAvatarUri read that finds a non-empty URL, then kept; it does not
        /// follow later OwnerAvatarUrl changes.
        /// </summary>
        private Uri _avatarUri;
        /// <summary>
        /// Created empty on the first Contacts read when it is unset or was set to null.
        /// </summary>
        private List<ContactForList> _contacts;

        public Ixdetec()
        {
        }

        /// <summary>
        /// Copies every argument into its property in the order given; the cached contacts list and
        /// avatar Uri start unset.
        /// </summary>
        public Ixdetec(Guid ixdetecId, Guid? accountId, Guid? userId, Guid? ownerUserId, string ownerAvatarUrl, string ownerFirstname, string ownerLastname, bool ownerIsMuted, int myInviteStatus, DateTime? lastModified, DateTime? created, int seats, int type, bool isActive, DateTime start, string timezone, string description, string url, InviteeSet invitees, string locationId, string locationIcon, string locationName, string locationCountry, string locationPlace, string locationTitle, string locationType, double latitude, double longitude, string action, string actionParameters, string source, int? questionType, string acceptAction, string declineAction, int? detailType)
        {
            this.IxdetecId = ixdetecId;
            this.AccountId = accountId;
            this.UserId = userId;
            this.OwnerUserId = ownerUserId;
            this.OwnerAvatarUrl = ownerAvatarUrl;
            this.OwnerFirstname = ownerFirstname;
            this.OwnerLastname = ownerLastname;
            this.OwnerIsMuted = ownerIsMuted;
            this.MyInviteStatus = myInviteStatus;
            this.LastModified = lastModified;
            this.Created = created;
            this.Seats = seats;
            this.Type = type;
            this.IsActive = isActive;
            this.Start = start;
            this.Timezone = timezone;
            this.Description = description;
            this.Url = url;
            this.Invitees = invitees;
            this.LocationId = locationId;
            this.LocationIcon = locationIcon;
            this.LocationName = locationName;
            this.LocationCountry = locationCountry;
            this.LocationPlace = locationPlace;
            this.LocationTitle = locationTitle;
            this.LocationType = locationType;
            this.Latitude = latitude;
            this.Longitude = longitude;
            this.Action = action;
            this.ActionParameters = actionParameters;
            this.Source = source;
            this.QuestionType = questionType;
            this.AcceptAction = acceptAction;
            this.DeclineAction = declineAction;
            this.DetailType = detailType;
        }

        public Guid IxdetecId { get; set; }

        public Guid? AccountId { get; set; }

        public Guid? UserId { get; set; }

        public Guid? OwnerUserId { get; set; }

        public string OwnerAvatarUrl { get; set; }

        public string OwnerFirstname { get; set; }

        public string OwnerLastname { get; set; }

        public bool OwnerIsMuted { get; set; }

        public int MyInviteStatus { get; set; }

        public DateTime? LastModified { get; set; }

        public DateTime? Created { get; set; }

        public int Seats { get; set; }

        public int Type { get; set; }

        public bool IsActive { get; set; }

        public DateTime Start { get; set; }

        /// <summary>
        /// Past for the inbox: the start is not after 01:00 today (local time), the rule
        /// DataService.RetrieveCurrentIxdetecs lists current ixdetecs by.
        /// </summary>
        [IgnoreDataMember]
        public bool IsExpired
        {
            // If Start is 00:30 today, or any earlier time, the event is expired. At exactly 01:00
            // it is still expired, and at 01:01 it is not. Start is compared as it is, whatever
            // its DateTimeKind.
            get { return Start <= DateTime.Today.AddHours(1); }
        }

        /// <summary>
        /// The status values SetIxdetecStatus sends for the caller's answer to an invite.
        /// </summary>
        public enum Statuses
        {
            Accepted = 1,
            Rejected = 2,
        }

        public string Timezone { get; set; }

        public string Description { get; set; }

        public string Url { get; set; }

        public InviteeSet Invitees { get; set; }

        public string LocationId { get; set; }

        public string LocationIcon { get; set; }

        public string LocationName { get; set; }

        public string LocationCountry { get; set; }

        public string LocationPlace { get; set; }

        public string LocationTitle { get; set; }

        public string LocationType { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public string Action { get; set; }

        public string ActionParameters { get; set; }

        public string Source { get; set; }

        public int? QuestionType { get; set; }

        public string AcceptAction { get; set; }

        public string DeclineAction { get; set; }

        public int? DetailType { get; set; }

        [IgnoreDataMember]
        public List<ContactForList> Contacts
        {
            get
            {
                // Never returns null: a null field, including one set to null, is replaced by a
                // new empty list that later reads reuse.
                return _contacts ?? (_contacts = new List<ContactForList>());
            }

            set
            {
                _contacts = value;
            }
        }

        [IgnoreDataMember]
        public float DescriptionHeightOffset { get; set; }

        [IgnoreDataMember]
        public bool Forwarded
        {
            get
            {
                if (Invitees == null)
                    return false;
                // True as soon as one invitee carries an inviter id; a null invitee set means not
                // forwarded.
                return Invitees.Any(i => i.InviterId.HasValue);
            }
        }

        [IgnoreDataMember]
        public bool IsCurrent
        {
            get
            {
                DateTime oneOClockToday = DateTime.Today.AddHours(1);
                // This is not simply the opposite of IsExpired: an inactive event is never
                // current, even with a future Start.
                return IsActive && Start > oneOClockToday;
            }
        }

        [IgnoreDataMember]
        public Location Location
        {
            get
            {
                // A new Location is built from the flat location fields on every read, so changing
                // the returned object does not change this ixdetec.
                return new Location(LocationName, LocationTitle, LocationCountry, LocationPlace, Latitude, Longitude, LocationIcon, LocationType, DateTime.MinValue, 0) { Id = LocationId };
            }
        }

        [IgnoreDataMember]
        public string LocationDescription
        {
            get
            {
                // Name and title are joined only when both exist and the lowercased title does not
                // start with the lowercased name. "Cafe" and "Main St 1" give "Cafe - Main St 1",
                // while "Cafe" and "Cafe Luna" fall through. A venue then shows the title first,
                // and any other type shows the name first, each falling back to the other.
                if (LocationName != null && LocationTitle != null && !LocationTitle.ToLower().StartsWith(LocationName.ToLower()))
                    return string.Format("{0} - {1}", LocationName, LocationTitle);
                else if (LocationType?.ToLocationType() == Model.LocationType.VenueLocation)
                    return LocationTitle ?? LocationName;
                return LocationName ?? LocationTitle;
            }
        }

        [IgnoreDataMember]
        public Uri OwnerAvatarUri
        {
            get
            {
                if (_avatarUri != null)
                    return _avatarUri;
                // An empty URL returns null without caching anything, so a URL set later is still
                // picked up; a non-empty URL that is not absolute makes the Uri constructor throw.
                if (string.IsNullOrEmpty(OwnerAvatarUrl))
                    return null;
                _avatarUri = new Uri(OwnerAvatarUrl);
                return _avatarUri;
            }
        }

        [IgnoreDataMember]
        public string OwnerDisplayName
        {
            get
            {
                return string.Format("{0} {1}", OwnerFirstname, OwnerLastname).Trim();
            }
        }

        [IgnoreDataMember]
        public int SeatsAvailable
        {
            get
            {
                // -1 marks an event with Seats 0, kept apart from a full event, which reads 0.
                if (Seats == 0)
                    return -1;
                if (Invitees == null)
                    return Seats - 1;
                // One seat is taken off beyond the accepted invitees: Seats 5 with 2 accepted
                // gives 5 - 2 - 1 = 2. More acceptances than seats give a negative count.
                return Seats - Invitees.Count(i => i.InviteStatus == InviteStatus.Accepted.ToIntValue()) - 1;
            }
        }

        [IgnoreDataMember]
        public int VirtualInviteStatus
        {
            get
            {
                int i = MyInviteStatus;
                // An invite that is still open on a limited event with no seats left is shown as
                // declined. For example, Seats 3 with 2 accepted leaves 0, so INVITED reads as
                // DECLINED. MyInviteStatus itself is not changed.
                if (MyInviteStatus == InviteeStatus.INVITED && SeatsAvailable == 0 && Seats != 0)
                    i = InviteeStatus.DECLINED;
                return i;
            }
        }

        [IgnoreDataMember]
        public float CellHeight
        {
            get
            {
                // Only the DESCRIPTION_ONLY detail type gets the other height; a null or any other
                // detail type uses the standard cell height.
                if (DetailType != null)
                {
                    switch (DetailType)
                    {
                        case IxdetecDetailType.DESCRIPTION_ONLY: return Style.Dimensions.HeightIxdetecType1Cell;
                    }
                }

                return Style.Dimensions.HeightIxdetecCell;
            }
        }

        [IgnoreDataMember]
        public string AcceptButtonText
        {
            get
            {
                // A YESNO question labels the button Yes; a null or any other question type uses
                // the accept label. The text is looked up in the resources on every read.
                if (QuestionType != null)
                {
                    switch (QuestionType)
                    {
                        case IxdetecQuestionType.YESNO: return Resources.Screens.Yes();
                    }
                }

                return Resources.Screens.AcceptIxdetecButton();
            }
        }

        [IgnoreDataMember]
        public string DeclineButtonText
        {
            get
            {
                // Follows the same rule as AcceptButtonText, with No and the reject label.
                if (QuestionType != null)
                {
                    switch (QuestionType)
                    {
                        case IxdetecQuestionType.YESNO: return Resources.Screens.No();
                    }
                }

                return Resources.Screens.RejectIxdetecButton();
            }
        }

        /// <summary>
        /// The id the create screen marks an ixdetec with; "0" when its creation failed.
        /// </summary>
        [IgnoreDataMember]
        public string Id { get; set; }

        /// <summary>
        /// The perimeter in metres of a perimeter invitation, as entered on the create screen.
        /// </summary>
        [IgnoreDataMember]
        public int Perimeter { get; set; }

        /// <summary>
        /// Whether the owner is checked in right after creating it; the backend never asks for it.
        /// </summary>
        [IgnoreDataMember]
        public bool CheckinOnCreation { get; set; }

        /// <summary>
        /// The app link that opens the create screen filled in as this ixdetec (the form CreateFromUrl reads).
        /// </summary>
        [IgnoreDataMember]
        public string ShareLink
        {
            get
            {
                var query = new List<string>();
                if (!string.IsNullOrEmpty(Description))
                    query.Add("subject=" + WebUtility.UrlEncode(Description));
                if (!string.IsNullOrEmpty(Url))
                    query.Add("url=" + WebUtility.UrlEncode(Url));
                // The title is preferred over the name, and CreateFromUrl puts the single location
                // value back into both.
                if (!string.IsNullOrEmpty(LocationTitle ?? LocationName))
                    query.Add("location=" + WebUtility.UrlEncode(LocationTitle ?? LocationName));
                // A Start left at DateTime.MinValue is omitted. Any other Start is written to the
                // minute in invariant digits, so seconds are dropped.
                if (Start > DateTime.MinValue)
                    query.Add("date=" + Start.ToString("yyyyMMddHHmm", CultureInfo.InvariantCulture));
                // Both coordinates are added together when either is non-zero, so a point exactly
                // at 0,0 is not shared. Invariant culture keeps a dot as the decimal separator,
                // for example "latitude=55.6&longitude=12.5", which is the form CreateFromUrl
                // parses with en-US.
                if (Latitude != 0 || Longitude != 0)
                    query.Add("latitude=" + Latitude.ToString(CultureInfo.InvariantCulture) + "&longitude=" + Longitude.ToString(CultureInfo.InvariantCulture));
                return "ixdetec://add?" + string.Join("&", query);
            }
        }

        /// <summary>
        /// Creates a new ixdetec form a given URL
        /// </summary>
        /// <param name="url">URL</param>
        /// <returns></returns>
        public static Ixdetec CreateFromUrl(string url)
        {
            try
            {
                // Repeated parameter names keep only their first value. Anything that throws from
                // here on, including parsing the URL, makes the method return null instead of an
                // event.
                var query = new QueryParamCollection(url).GroupBy(p => p.Name).ToDictionary(g => g.Key, g => g.First().Value);
                var ixdetec = new Ixdetec();
                // Every event made from a link starts as an open one.
                ixdetec.Type = IxdetecType.OPEN;

                if (query.ContainsKey("subject"))
                    ixdetec.Description = WebUtility.UrlDecode(query["subject"].ToString());

                if (query.ContainsKey("url"))
                    ixdetec.Url = WebUtility.UrlDecode(query["url"].ToString());

                if (query.ContainsKey("location"))
                    ixdetec.LocationName = ixdetec.LocationTitle = WebUtility.UrlDecode(query["location"].ToString());

                if (query.ContainsKey("date"))
                {
                    var dateString = WebUtility.UrlDecode(query["date"].ToString());
                    DateTime date;
                    // A date that does not match the twelve-digit pattern exactly is ignored,
                    // which leaves Start at DateTime.MinValue. The parsed time is marked local, so
                    // ToLocalTime leaves it unchanged and the value is taken as local wall-clock
                    // time.
                    if (DateTime.TryParseExact(dateString, "yyyyMMddHHmm", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                        ixdetec.Start = DateTime.SpecifyKind(date, DateTimeKind.Local).ToLocalTime();
                }

                if (query.ContainsKey("longitude"))
                {
                    double longitude;
                    // A leading sign is allowed, so -3.7 parses. These values are not URL-decoded.
                    if (double.TryParse(query["longitude"].ToString(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, new CultureInfo("en-US"), out longitude))
                        ixdetec.Longitude = longitude;
                }

                if (query.ContainsKey("latitude"))
                {
                    double latitude;
                    // As with longitude, a failed parse leaves the coordinate at 0.
                    if (double.TryParse(query["latitude"].ToString(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, new CultureInfo("en-US"), out latitude))
                        ixdetec.Latitude = latitude;
                }

                if (query.ContainsKey("source"))
                    ixdetec.Source = WebUtility.UrlDecode(query["source"].ToString());

                return ixdetec;
            }
            catch
            {
                return null;
            }
        }
    }
}
