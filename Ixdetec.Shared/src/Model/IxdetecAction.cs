namespace Ixdetec.Shared.Model
{
    public enum IxdetecAction
    {
        Perimeter = 0,
        System = 1,
        CreateAndCancel = 2,
    }    
    
    /// <summary>
    /// Extends the IxdetecAction enumerable for Generate compatibility
    /// </summary>
    public static class IxdetecActionExtensions
    {
        /// <summary>
        /// Converts a Xml String value to type IxdetecAction
        /// </summary>
        /// <param name="value">The enumerable as xml string value</param>
        /// <returns>
        /// A valid IxdetecAction enumerable if parameter value corrensponds to a 
        /// possible xml representation of that, <c>ArgumentException</c> otherwise.
        /// </returns>
        public static global::Ixdetec.Shared.Model.IxdetecAction ToIxdetecAction(this string value)
        {
            // Matching is exact and case sensitive. Null falls through to the exception.
            if ((value != null))
            {
                switch (value)
                {
                    case "PERIMETER":
                        return global::Ixdetec.Shared.Model.IxdetecAction.Perimeter;
                    case "SYSTEM":
                        return global::Ixdetec.Shared.Model.IxdetecAction.System;
                    case "CREATE_AND_CANCEL":
                        return global::Ixdetec.Shared.Model.IxdetecAction.CreateAndCancel;
                }
            }
            // Reached for null and for any text other than the listed codes.
            throw new System.ArgumentException(("[" + (value + "] not known for IxdetecAction")));
        }
        
        /// <summary>
        /// Converts a Xml String value to type string of the enumerable type IxdetecAction
        /// </summary>
        /// <param name="value">The enumerable as type IxdetecAction value</param>
        /// <returns>
        /// The enumerable equivalent as string for the given IxdetecAction value.
        /// </returns>
        public static string ToStringValue(this global::Ixdetec.Shared.Model.IxdetecAction value)
        {
            // The strings must match the cases in ToIxdetecAction exactly.
            switch (value)
            {
                case global::Ixdetec.Shared.Model.IxdetecAction.Perimeter:
                    return "PERIMETER";
                case global::Ixdetec.Shared.Model.IxdetecAction.System:
                    return "SYSTEM";
                case global::Ixdetec.Shared.Model.IxdetecAction.CreateAndCancel:
                    return "CREATE_AND_CANCEL";
            }
            // Returned only for an undefined cast value.
            return null;
        }
    }
}
