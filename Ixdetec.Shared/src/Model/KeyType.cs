namespace Ixdetec.Shared.Model
{
    /// <summary>
    /// The wire codes are upper case. FacebookId is sent as "FACEBOOKID", with no separator.
    /// </summary>
    public enum KeyType
    {
        Email = 0,
        FacebookId = 1,
        Mobile = 2,
    }    
    
    /// <summary>
    /// Extends the KeyType enumerable for Generate compatibility
    /// </summary>
    public static class KeyTypeExtensions
    {
        /// <summary>
        /// Converts a Xml String value to type KeyType
        /// </summary>
        /// <param name="value">The enumerable as xml string value</param>
        /// <returns>
        /// A valid KeyType enumerable if parameter value corrensponds to a 
        /// possible xml representation of that, <c>ArgumentException</c> otherwise.
        /// </returns>
        public static global::Ixdetec.Shared.Model.KeyType ToKeyType(this string value)
        {
            // Null and text in any other casing fall through to the exception.
            if ((value != null))
            {
                switch (value)
                {
                    case "EMAIL":
                        return global::Ixdetec.Shared.Model.KeyType.Email;
                    case "FACEBOOKID":
                        return global::Ixdetec.Shared.Model.KeyType.FacebookId;
                    case "MOBILE":
                        return global::Ixdetec.Shared.Model.KeyType.Mobile;
                }
            }
            // Reached for null and for any unknown text.
            throw new System.ArgumentException(("[" + (value + "] not known for KeyType")));
        }
        
        /// <summary>
        /// Converts a Xml String value to type string of the enumerable type KeyType
        /// </summary>
        /// <param name="value">The enumerable as type KeyType value</param>
        /// <returns>
        /// The enumerable equivalent as string for the given KeyType value.
        /// </returns>
        public static string ToStringValue(this global::Ixdetec.Shared.Model.KeyType value)
        {
            // The strings must match the cases in ToKeyType for the round trip to work.
            switch (value)
            {
                case global::Ixdetec.Shared.Model.KeyType.Email:
                    return "EMAIL";
                case global::Ixdetec.Shared.Model.KeyType.FacebookId:
                    return "FACEBOOKID";
                case global::Ixdetec.Shared.Model.KeyType.Mobile:
                    return "MOBILE";
            }
            // Returned only for an undefined cast value.
            return null;
        }
    }
}
