/*
 * Defines the Ixdetec record, the largest model here, and IxdetecSet, a List of such records. The
 * record bundles a description and link, a start value with its time zone, location fields and
 * coordinates, the owner's details, a seat count, action fields and the invitees. Objects are
 * built empty or through one thirty-four-argument constructor, whose order IxdetecSet.Add repeats.
 * Revision is the only property outside that constructor, and serializers that honour
 * IgnoreDataMember skip it. Nothing checks ranges or consistency between fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Ixdetec.Shared.Model
{
    /// <summary>
    /// Inside Ixdetec.Shared.Model the bare name binds to this class. From Ixdetec.Shared, for
    /// example, it can bind to the root namespace instead, so write the full namespace there.
    /// </summary>
    public class Ixdetec
    {
        /// <summary>
        /// Each value equals its property's name. Revision has no constant.
        /// </summary>
        public const string IdPropertyName = "Id";
        public const string UserIdPropertyName = "UserId";
        public const string DescriptionPropertyName = "Description";
        public const string UrlPropertyName = "Url";
        public const string StartPropertyName = "Start";
        public const string TimezonePropertyName = "Timezone";
        public const string LocationIdPropertyName = "LocationId";
        public const string LocationIconPropertyName = "LocationIcon";
        public const string LocationNamePropertyName = "LocationName";
        public const string LocationPlacePropertyName = "LocationPlace";
        public const string LocationCountryPropertyName = "LocationCountry";
        public const string LocationTitlePropertyName = "LocationTitle";
        public const string LocationTypePropertyName = "LocationType";
        public const string LatitudePropertyName = "Latitude";
        public const string LongitudePropertyName = "Longitude";
        public const string TypePropertyName = "Type";
        public const string MyInviteStatusPropertyName = "MyInviteStatus";
        public const string OwnerUserIdPropertyName = "OwnerUserId";
        public const string OwnerFirstnamePropertyName = "OwnerFirstname";
        public const string OwnerLastnamePropertyName = "OwnerLastname";
        public const string OwnerAvatarUrlPropertyName = "OwnerAvatarUrl";
        public const string OwnerIsMutedPropertyName = "OwnerIsMuted";
        public const string SeatsPropertyName = "Seats";
        public const string IsActivePropertyName = "IsActive";
        public const string CreatedPropertyName = "Created";
        public const string ModifiedPropertyName = "Modified";
        public const string ActionPropertyName = "Action";
        public const string ActionParametersPropertyName = "ActionParameters";
        public const string SourcePropertyName = "Source";
        public const string QuestionTypePropertyName = "QuestionType";
        public const string AcceptActionPropertyName = "AcceptAction";
        public const string DeclineActionPropertyName = "DeclineAction";
        public const string DetailTypePropertyName = "DetailType";
        public const string InviteesPropertyName = "Invitees";

        public Ixdetec ()
        {

        }

        /// <summary>
        /// Assigns all thirty-four arguments in order. invitees is stored as the same InviteeSet
        /// reference, so later changes made through either side show in both.
        /// </summary>
        public Ixdetec (System.Guid id, System.Nullable<System.Guid> userId, System.String description, System.String url, System.Int64 start, System.String timezone, System.String locationId, System.String locationIcon, System.String locationName, System.String locationPlace, System.String locationCountry, System.String locationTitle, System.String locationType, System.Double latitude, System.Double longitude, System.Int32 type, System.Int32 myInviteStatus, System.Nullable<System.Guid> ownerUserId, System.String ownerFirstname, System.String ownerLastname, System.String ownerAvatarUrl, System.Boolean ownerIsMuted, System.Int32 seats, System.Boolean isActive, System.Int64 created, System.Int64 modified, System.String action, System.String actionParameters, System.String source, Nullable<System.Int32> questionType, System.String acceptAction, System.String declineAction, Nullable<System.Int32> detailType, InviteeSet invitees)
        {
            Id = id;
            UserId = userId;
            Description = description;
            Url = url;
            Start = start;
            Timezone = timezone;
            LocationId = locationId;
            LocationIcon = locationIcon;
            LocationName = locationName;
            LocationPlace = locationPlace;
            LocationCountry = locationCountry;
            LocationTitle = locationTitle;
            LocationType = locationType;
            Latitude = latitude;
            Longitude = longitude;
            Type = type;
            MyInviteStatus = myInviteStatus;
            OwnerUserId = ownerUserId;
            OwnerFirstname = ownerFirstname;
            OwnerLastname = ownerLastname;
            OwnerAvatarUrl = ownerAvatarUrl;
            OwnerIsMuted = ownerIsMuted;
            Seats = seats;
            IsActive = isActive;
            Created = created;
            Modified = modified;
            Action = action;
            ActionParameters = actionParameters;
            Source = source;
            QuestionType = questionType;
            AcceptAction = acceptAction;
            DeclineAction = declineAction;
            DetailType = detailType;
            Invitees = invitees;
        }

        public System.Guid Id
        {
            get;
            set;
        }

        public System.Nullable<System.Guid> UserId
        {
            get;
            set;
        }

        public System.String Description
        {
            get;
            set;
        }

        public System.String Url
        {
            get;
            set;
        }

        /// <summary>
        /// A plain long with no unit set by this code. Timezone is a separate string carried beside
        /// it and never combined with it here.
        /// </summary>
        public System.Int64 Start
        {
            get;
            set;
        }

        public System.String Timezone
        {
            get;
            set;
        }

        /// <summary>
        /// The location block is seven independent strings. None is derived from the others or from
        /// Latitude and Longitude.
        /// </summary>
        public System.String LocationId
        {
            get;
            set;
        }

        public System.String LocationIcon
        {
            get;
            set;
        }

        public System.String LocationName
        {
            get;
            set;
        }

        public System.String LocationPlace
        {
            get;
            set;
        }

        public System.String LocationCountry
        {
            get;
            set;
        }

        public System.String LocationTitle
        {
            get;
            set;
        }

        public System.String LocationType
        {
            get;
            set;
        }

        /// <summary>
        /// Coordinates are unchecked doubles and default to 0 when the object is built empty.
        /// </summary>
        public System.Double Latitude
        {
            get;
            set;
        }

        public System.Double Longitude
        {
            get;
            set;
        }

        public System.Int32 Type
        {
            get;
            set;
        }

        /// <summary>
        /// Raw int. ToInviteStatus turns 0, 1 and 2 into InviteStatus and throws on other values,
        /// and the constructor does not check the range.
        /// </summary>
        public System.Int32 MyInviteStatus
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable, so an owner without a user id is kept as null. The owner's names, avatar and
        /// muted flag are stored alongside rather than looked up.
        /// </summary>
        public System.Nullable<System.Guid> OwnerUserId
        {
            get;
            set;
        }

        public System.String OwnerFirstname
        {
            get;
            set;
        }

        public System.String OwnerLastname
        {
            get;
            set;
        }

        public System.String OwnerAvatarUrl
        {
            get;
            set;
        }

        public System.Boolean OwnerIsMuted
        {
            get;
            set;
        }

        /// <summary>
        /// Any int is accepted, including zero or negative values.
        /// </summary>
        public System.Int32 Seats
        {
            get;
            set;
        }

        public System.Boolean IsActive
        {
            get;
            set;
        }

        public System.Int64 Created
        {
            get;
            set;
        }

        public System.Int64 Modified
        {
            get;
            set;
        }

        /// <summary>
        /// Action and ActionParameters are separate strings. This class never parses
        /// ActionParameters or checks it against Action.
        /// </summary>
        public System.String Action
        {
            get;
            set;
        }

        public System.String ActionParameters
        {
            get;
            set;
        }

        /// <summary>
        /// A free string with no fixed set of values in this code.
        /// </summary>
        public System.String Source
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable, so null is distinct from 0. The same holds for DetailType.
        /// </summary>
        public Nullable<System.Int32> QuestionType
        {
            get;
            set;
        }

        /// <summary>
        /// AcceptAction and DeclineAction are plain strings stored as given, and they may be null.
        /// </summary>
        public System.String AcceptAction
        {
            get;
            set;
        }

        public System.String DeclineAction
        {
            get;
            set;
        }

        public Nullable<System.Int32> DetailType
        {
            get;
            set;
        }

        /// <summary>
        /// Null after the parameterless constructor, so callers must set it before adding items to
        /// it.
        /// </summary>
        public InviteeSet Invitees
        {
            get;
            set;
        }

        /// <summary>
        /// Not set by the constructors or by IxdetecSet.Add, and left out by serializers that
        /// honour IgnoreDataMember, so it stays 0 until assigned in memory.
        /// </summary>
        [IgnoreDataMember]
        public System.Int64 Revision
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Keeps Ixdetec items in insertion order with create-and-append helpers. It does not check for
    /// repeated Id values.
    /// </summary>
    public class IxdetecSet
        : List<Ixdetec>
    {

        public IxdetecSet()
            : base()
        {
        }

        public IxdetecSet(IEnumerable<Ixdetec> items)
            : base(items)
        {
        }

        /// <summary>
        /// Appends a default Ixdetec and returns it. Its Invitees stays null until set.
        /// </summary>
        public Ixdetec Add()
        {
            var item = new Ixdetec();
            Add(item);
            return item;
        }

        /// <summary>
        /// The argument order matches the constructor one for one. Passing the same InviteeSet to
        /// two calls makes both items share it.
        /// </summary>
        public Ixdetec Add(System.Guid id, System.Nullable<System.Guid> userId, System.String description, System.String url, System.Int64 start, System.String timezone, System.String locationId, System.String locationIcon, System.String locationName, System.String locationPlace, System.String locationCountry, System.String locationTitle, System.String locationType, System.Double latitude, System.Double longitude, System.Int32 type, System.Int32 myInviteStatus, System.Nullable<System.Guid> ownerUserId, System.String ownerFirstname, System.String ownerLastname, System.String ownerAvatarUrl, System.Boolean ownerIsMuted, System.Int32 seats, System.Boolean isActive, System.Int64 created, System.Int64 modified, System.String action, System.String actionParameters, System.String source, Nullable<System.Int32> questionType, System.String acceptAction, System.String declineAction, Nullable<System.Int32> detailType, InviteeSet invitees)
        {
            var item = new Ixdetec(id, userId, description, url, start, timezone, locationId, locationIcon, locationName, locationPlace, locationCountry, locationTitle, locationType, latitude, longitude, type, myInviteStatus, ownerUserId, ownerFirstname, ownerLastname, ownerAvatarUrl, ownerIsMuted, seats, isActive, created, modified, action, actionParameters, source, questionType, acceptAction, declineAction, detailType, invitees);
            Add(item);
            return item;
        }
    }
}
