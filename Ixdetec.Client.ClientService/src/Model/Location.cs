/*
 * Location holds a place: name, title, country, place, coordinates, image URL, a type and usage
 * statistics. The type is stored as the string TypeValue and exposed through Type, which converts
 * it both ways. Description chooses a display label from Name and Title. LocationSet is a list
 * whose Add overloads build, append and return a location.
 */
using FluentValidation;
using FluentValidation.Results;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace Ixdetec.Client.ClientService.Model
{
    public class Location
    {
        #region Construction

        public Location() { }
        /// <summary>
        /// Id is not a constructor parameter, so a location made this way has a null Id until it is
        /// assigned.
        /// </summary>
        public Location(string name, string title, string country, string place, double latitude, double longitude, string imageUrl, string typeValue, DateTime lastUsed, int numberOfTimesUsed) 
        { 
            Name = name;
            Title = title;
            Country = country;
            Place = place;
            Latitude = latitude;
            Longitude = longitude;
            ImageUrl = imageUrl;
            TypeValue = typeValue;
            LastUsed = lastUsed;
            NumberOfTimesUsed = numberOfTimesUsed;
        }

        #endregion
        #region Properties

        /// <summary>
        /// The search provider's id of a venue or address; such a location is sent by its id alone.
        /// </summary>
        public string Id { get; set; }
        public string Name { get; set; }
        public string Title { get; set; }
        public string Country { get; set; }
        public string Place { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string ImageUrl { get; set; }
        public string TypeValue { get; set; }

        [IgnoreDataMember]
        public string Description
        {
            get 
            {
                // When both are present and Title does not begin with Name, ignoring case, the two
                // are joined; "Cafe Nord" and "Main St 1" give "Cafe Nord - Main St 1", while the
                // Title "cafe nord, Main St" does begin with the Name and falls through.
                if (Name != null && Title != null && !Title.ToLower().StartsWith(Name.ToLower()))
                    return string.Format("{0} - {1}", Name, Title);

                // Address locations prefer Title and all others prefer Name, with the other one as
                // the fallback; when both are null, the result is null.
                if (Type == LocationType.AddressLocation)
                    return Title ?? Name;
                
                return Name ?? Title;
            }
        }

        public LocationType? Type
        {
            // TypeValue is the stored form: a null TypeValue reads as a null Type, and any other
            // string goes through ToLocationType.
            get { return TypeValue == null ? default(LocationType?) : (LocationType?)TypeValue.ToLocationType(); }
            set
            {
                // Setting a null Type clears TypeValue; any other value is written back through
                // ToStringValue, so reading and writing both go through TypeValue.
                if (!value.HasValue) TypeValue = null;
                else TypeValue = value.Value.ToStringValue();
            }
        }

        public DateTime LastUsed { get; set; }
        public int NumberOfTimesUsed { get; set; }
        /// <summary>
        /// HeightOffset has no IgnoreDataMember here, unlike the one in DescriptionHistory, so it
        /// is not excluded from serialization.
        /// </summary>
        public float HeightOffset { get; set; }

        [IgnoreDataMember]
        public Uri ImageUri
        {
            // A null or empty ImageUrl gives null; any other value must be an absolute URI, or the
            // Uri constructor throws.
            get { return string.IsNullOrEmpty(ImageUrl) ? null : new Uri(ImageUrl); }
        }
        #endregion
        #region Property Names

        public const string NamePropertyName = "Name";
        public const string TitlePropertyName = "Title";
        public const string CountryPropertyName = "Country";
        public const string PlacePropertyName = "Place";
        public const string LatitudePropertyName = "Latitude";
        public const string LongitudePropertyName = "Longitude";
        public const string ImageUrlPropertyName = "ImageUrl";
        public const string TypeValuePropertyName = "TypeValue";
        public const string LastUsedPropertyName = "LastUsed";
        public const string NumberOfTimesUsedPropertyName = "NumberOfTimesUsed";
        #endregion
    }

    public class LocationSet : List<Location>
    {
        #region Construction

        public LocationSet() : base() { }
        public LocationSet(IEnumerable<Location> items) : base(items) { }

        public Location Add()
        {
            Location item = new Location();
            base.Add(item);
            return item;
        }

        public Location Add(string name, string title, string country, string place, double latitude, double longitude, string imageUrl, string typeValue, DateTime lastUsed, int numberOfTimesUsed) 
        { 
            Location item = new Location(name, title, country, place, latitude, longitude, imageUrl, typeValue, lastUsed, numberOfTimesUsed);
            base.Add(item);
            return item;
        }

        #endregion
    }

}
