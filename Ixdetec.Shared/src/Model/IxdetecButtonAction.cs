namespace Ixdetec.Shared.Model
{
    /// <summary>
    /// Its members and wire codes are the same as SystemIxdetecType, but it is a separate type.
    /// The two sets of wire codes must be kept in step by hand.
    /// </summary>
    public enum IxdetecButtonAction
    {
        Show_Messages = 0,
        Create_Ixdetec = 1,
        Share_Facebook = 2,
        Share_Twitter = 3,
    }    
    
    /// <summary>
    /// Extends the IxdetecButtonAction enumerable for Generate compatibility
    /// </summary>
    public static class IxdetecButtonActionExtensions
    {
        /// <summary>
        /// Converts a Xml String value to type IxdetecButtonAction
        /// </summary>
        /// <param name="value">The enumerable as xml string value</param>
        /// <returns>
        /// A valid IxdetecButtonAction enumerable if parameter value corrensponds to a 
        /// possible xml representation of that, <c>ArgumentException</c> otherwise.
        /// </returns>
        public static global::Ixdetec.Shared.Model.IxdetecButtonAction ToIxdetecButtonAction(this string value)
        {
            if ((value != null))
            {
                switch (value)
                {
                    case "SHOW_MESSAGES":
                        return global::Ixdetec.Shared.Model.IxdetecButtonAction.Show_Messages;
                    case "CREATE_IXDETEC":
                        return global::Ixdetec.Shared.Model.IxdetecButtonAction.Create_Ixdetec;
                    // The wire code is shortened: Share_Facebook is sent as "SHARE_FB", not
                    // "SHARE_FACEBOOK".
                    case "SHARE_FB":
                        return global::Ixdetec.Shared.Model.IxdetecButtonAction.Share_Facebook;
                    // Share_Twitter is sent as "SHARE_TW".
                    case "SHARE_TW":
                        return global::Ixdetec.Shared.Model.IxdetecButtonAction.Share_Twitter;
                }
            }
            // Reached for null, and for the enum name text such as "Share_Facebook", which is not
            // a wire code.
            throw new System.ArgumentException(("[" + (value + "] not known for IxdetecButtonAction")));
        }
        
        /// <summary>
        /// Converts a Xml String value to type string of the enumerable type IxdetecButtonAction
        /// </summary>
        /// <param name="value">The enumerable as type IxdetecButtonAction value</param>
        /// <returns>
        /// The enumerable equivalent as string for the given IxdetecButtonAction value.
        /// </returns>
        public static string ToStringValue(this global::Ixdetec.Shared.Model.IxdetecButtonAction value)
        {
            // This must stay the exact inverse of ToIxdetecButtonAction, including the shortened
            // FB and TW codes.
            switch (value)
            {
                case global::Ixdetec.Shared.Model.IxdetecButtonAction.Show_Messages:
                    return "SHOW_MESSAGES";
                case global::Ixdetec.Shared.Model.IxdetecButtonAction.Create_Ixdetec:
                    return "CREATE_IXDETEC";
                case global::Ixdetec.Shared.Model.IxdetecButtonAction.Share_Facebook:
                    return "SHARE_FB";
                case global::Ixdetec.Shared.Model.IxdetecButtonAction.Share_Twitter:
                    return "SHARE_TW";
            }
            // Returned only for an undefined cast value.
            return null;
        }
    }
}
