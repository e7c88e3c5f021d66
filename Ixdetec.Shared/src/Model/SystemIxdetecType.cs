namespace Ixdetec.Shared.Model
{
    /// <summary>
    /// It has the same members and wire codes as IxdetecButtonAction. A change to one must be
    /// copied to the other by hand.
    /// </summary>
    public enum SystemIxdetecType
    {
        Show_Messages = 0,
        Create_Ixdetec = 1,
        Share_Facebook = 2,
        Share_Twitter = 3,
    }    
    
    /// <summary>
    /// Extends the SystemIxdetecType enumerable for Generate compatibility
    /// </summary>
    public static class SystemIxdetecTypeExtensions
    {
        /// <summary>
        /// Converts a Xml String value to type SystemIxdetecType
        /// </summary>
        /// <param name="value">The enumerable as xml string value</param>
        /// <returns>
        /// A valid SystemIxdetecType enumerable if parameter value corrensponds to a 
        /// possible xml representation of that, <c>ArgumentException</c> otherwise.
        /// </returns>
        public static global::Ixdetec.Shared.Model.SystemIxdetecType ToSystemIxdetecType(this string value)
        {
            if ((value != null))
            {
                switch (value)
                {
                    case "SHOW_MESSAGES":
                        return global::Ixdetec.Shared.Model.SystemIxdetecType.Show_Messages;
                    case "CREATE_IXDETEC":
                        return global::Ixdetec.Shared.Model.SystemIxdetecType.Create_Ixdetec;
                    // The wire code is shortened: Share_Facebook is sent as "SHARE_FB".
                    case "SHARE_FB":
                        return global::Ixdetec.Shared.Model.SystemIxdetecType.Share_Facebook;
                    // Share_Twitter is sent as "SHARE_TW".
                    case "SHARE_TW":
                        return global::Ixdetec.Shared.Model.SystemIxdetecType.Share_Twitter;
                }
            }
            // Reached for null and for any text not listed above.
            throw new System.ArgumentException(("[" + (value + "] not known for SystemIxdetecType")));
        }
        
        /// <summary>
        /// Converts a Xml String value to type string of the enumerable type SystemIxdetecType
        /// </summary>
        /// <param name="value">The enumerable as type SystemIxdetecType value</param>
        /// <returns>
        /// The enumerable equivalent as string for the given SystemIxdetecType value.
        /// </returns>
        public static string ToStringValue(this global::Ixdetec.Shared.Model.SystemIxdetecType value)
        {
            // This must stay the exact inverse of ToSystemIxdetecType.
            switch (value)
            {
                case global::Ixdetec.Shared.Model.SystemIxdetecType.Show_Messages:
                    return "SHOW_MESSAGES";
                case global::Ixdetec.Shared.Model.SystemIxdetecType.Create_Ixdetec:
                    return "CREATE_IXDETEC";
                case global::Ixdetec.Shared.Model.SystemIxdetecType.Share_Facebook:
                    return "SHARE_FB";
                case global::Ixdetec.Shared.Model.SystemIxdetecType.Share_Twitter:
                    return "SHARE_TW";
            }
            // Returned only for an undefined cast value.
            return null;
        }
    }
}
