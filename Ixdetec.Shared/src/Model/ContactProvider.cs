namespace Ixdetec.Shared.Model
{
    public enum ContactProvider
    {
        Phone = 0,
        Facebook = 1,
        System = 2,
    }    
    
    /// <summary>
    /// Extends the ContactProvider enumerable for Generate compatibility
    /// </summary>
    public static class ContactProviderExtensions
    {
        /// <summary>
        /// Converts a Xml String value to type ContactProvider
        /// </summary>
        /// <param name="value">The enumerable as xml string value</param>
        /// <returns>
        /// A valid ContactProvider enumerable if parameter value corrensponds to a 
        /// possible xml representation of that, <c>ArgumentException</c> otherwise.
        /// </returns>
        public static global::Ixdetec.Shared.Model.ContactProvider ToContactProvider(this string value)
        {
            // Null and any unlisted text, including lower case such as "phone", end in the
            // ArgumentException.
            if ((value != null))
            {
                switch (value)
                {
                    case "PHONE":
                        return global::Ixdetec.Shared.Model.ContactProvider.Phone;
                    case "FACEBOOK":
                        return global::Ixdetec.Shared.Model.ContactProvider.Facebook;
                    case "SYSTEM":
                        return global::Ixdetec.Shared.Model.ContactProvider.System;
                }
            }
            // When value is null, the message shows empty brackets.
            throw new System.ArgumentException(("[" + (value + "] not known for ContactProvider")));
        }
        
        /// <summary>
        /// Converts a Xml String value to type string of the enumerable type ContactProvider
        /// </summary>
        /// <param name="value">The enumerable as type ContactProvider value</param>
        /// <returns>
        /// The enumerable equivalent as string for the given ContactProvider value.
        /// </returns>
        public static string ToStringValue(this global::Ixdetec.Shared.Model.ContactProvider value)
        {
            // Each string returned here must match a case in ToContactProvider so the round trip
            // works.
            switch (value)
            {
                case global::Ixdetec.Shared.Model.ContactProvider.Phone:
                    return "PHONE";
                case global::Ixdetec.Shared.Model.ContactProvider.Facebook:
                    return "FACEBOOK";
                case global::Ixdetec.Shared.Model.ContactProvider.System:
                    return "SYSTEM";
            }
            // Returned only for an int cast that names no member.
            return null;
        }
    }
}
