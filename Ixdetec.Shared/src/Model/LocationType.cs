namespace Ixdetec.Shared.Model
{
    /// <summary>
    /// The wire codes drop the "Location" suffix, so AddressLocation is sent as "ADDRESS".
    /// </summary>
    public enum LocationType
    {
        AddressLocation = 0,
        VenueLocation = 1,
        InputLocation = 2,
        CurrentLocation = 3,
    }    
    
    /// <summary>
    /// Extends the LocationType enumerable for Generate compatibility
    /// </summary>
    public static class LocationTypeExtensions
    {
        /// <summary>
        /// Converts a Xml String value to type LocationType
        /// </summary>
        /// <param name="value">The enumerable as xml string value</param>
        /// <returns>
        /// A valid LocationType enumerable if parameter value corrensponds to a 
        /// possible xml representation of that, <c>ArgumentException</c> otherwise.
        /// </returns>
        public static global::Ixdetec.Shared.Model.LocationType ToLocationType(this string value)
        {
            // Null falls through to the exception. Enum names such as "AddressLocation" are not
            // accepted.
            if ((value != null))
            {
                switch (value)
                {
                    case "ADDRESS":
                        return global::Ixdetec.Shared.Model.LocationType.AddressLocation;
                    case "VENUE":
                        return global::Ixdetec.Shared.Model.LocationType.VenueLocation;
                    case "INPUT":
                        return global::Ixdetec.Shared.Model.LocationType.InputLocation;
                    case "CURRENT":
                        return global::Ixdetec.Shared.Model.LocationType.CurrentLocation;
                }
            }
            // Reached for null and for any unknown text.
            throw new System.ArgumentException(("[" + (value + "] not known for LocationType")));
        }
        
        /// <summary>
        /// Converts a Xml String value to type string of the enumerable type LocationType
        /// </summary>
        /// <param name="value">The enumerable as type LocationType value</param>
        /// <returns>
        /// The enumerable equivalent as string for the given LocationType value.
        /// </returns>
        public static string ToStringValue(this global::Ixdetec.Shared.Model.LocationType value)
        {
            // This must stay the exact inverse of ToLocationType.
            switch (value)
            {
                case global::Ixdetec.Shared.Model.LocationType.AddressLocation:
                    return "ADDRESS";
                case global::Ixdetec.Shared.Model.LocationType.VenueLocation:
                    return "VENUE";
                case global::Ixdetec.Shared.Model.LocationType.InputLocation:
                    return "INPUT";
                case global::Ixdetec.Shared.Model.LocationType.CurrentLocation:
                    return "CURRENT";
            }
            // Returned only for an undefined cast value.
            return null;
        }
    }
}
