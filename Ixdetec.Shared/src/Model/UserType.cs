namespace Ixdetec.Shared.Model
{
    /// <summary>
    /// "SYSTEM" is also a wire code of ContactProvider and IxdetecAction. The same text gives a
    /// different enum depending on which parser is called.
    /// </summary>
    public enum UserType
    {
        Business = 0,
        System = 1,
    }    
    
    /// <summary>
    /// Extends the UserType enumerable for Generate compatibility
    /// </summary>
    public static class UserTypeExtensions
    {
        /// <summary>
        /// Converts a Xml String value to type UserType
        /// </summary>
        /// <param name="value">The enumerable as xml string value</param>
        /// <returns>
        /// A valid UserType enumerable if parameter value corrensponds to a 
        /// possible xml representation of that, <c>ArgumentException</c> otherwise.
        /// </returns>
        public static global::Ixdetec.Shared.Model.UserType ToUserType(this string value)
        {
            // Null falls through to the exception.
            if ((value != null))
            {
                switch (value)
                {
                    case "BUSINESS":
                        return global::Ixdetec.Shared.Model.UserType.Business;
                    case "SYSTEM":
                        return global::Ixdetec.Shared.Model.UserType.System;
                }
            }
            // Reached for null and for any unknown text.
            throw new System.ArgumentException(("[" + (value + "] not known for UserType")));
        }
        
        /// <summary>
        /// Converts a Xml String value to type string of the enumerable type UserType
        /// </summary>
        /// <param name="value">The enumerable as type UserType value</param>
        /// <returns>
        /// The enumerable equivalent as string for the given UserType value.
        /// </returns>
        public static string ToStringValue(this global::Ixdetec.Shared.Model.UserType value)
        {
            // The strings must match the cases in ToUserType.
            switch (value)
            {
                case global::Ixdetec.Shared.Model.UserType.Business:
                    return "BUSINESS";
                case global::Ixdetec.Shared.Model.UserType.System:
                    return "SYSTEM";
            }
            // Returned only for an undefined cast value.
            return null;
        }
    }
}
