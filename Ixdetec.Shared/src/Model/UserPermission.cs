namespace Ixdetec.Shared.Model
{
    /// <summary>
    /// It has a single member. Any text other than "PERIMETER" fails to parse.
    /// </summary>
    public enum UserPermission
    {
        Perimeter = 0,
    }    
    
    /// <summary>
    /// Extends the UserPermission enumerable for Generate compatibility
    /// </summary>
    public static class UserPermissionExtensions
    {
        /// <summary>
        /// Converts a Xml String value to type UserPermission
        /// </summary>
        /// <param name="value">The enumerable as xml string value</param>
        /// <returns>
        /// A valid UserPermission enumerable if parameter value corrensponds to a 
        /// possible xml representation of that, <c>ArgumentException</c> otherwise.
        /// </returns>
        public static global::Ixdetec.Shared.Model.UserPermission ToUserPermission(this string value)
        {
            // Null and text in any other casing fall through to the exception.
            if ((value != null))
            {
                switch (value)
                {
                    case "PERIMETER":
                        return global::Ixdetec.Shared.Model.UserPermission.Perimeter;
                }
            }
            // Reached for null and for any unknown text.
            throw new System.ArgumentException(("[" + (value + "] not known for UserPermission")));
        }
        
        /// <summary>
        /// Converts a Xml String value to type string of the enumerable type UserPermission
        /// </summary>
        /// <param name="value">The enumerable as type UserPermission value</param>
        /// <returns>
        /// The enumerable equivalent as string for the given UserPermission value.
        /// </returns>
        public static string ToStringValue(this global::Ixdetec.Shared.Model.UserPermission value)
        {
            // The string must match the case in ToUserPermission.
            switch (value)
            {
                case global::Ixdetec.Shared.Model.UserPermission.Perimeter:
                    return "PERIMETER";
            }
            // Returned only for an undefined cast value.
            return null;
        }
    }
}
