/*
 * Converts between the fifteen user error codes and the short text codes they travel as, such as
 * "auth1" or "uk07". ToUserResponseErrorCode builds a table from code to case index on its first
 * non-null call and keeps it in a static field. It then switches on that index to pick the member,
 * and raises ArgumentException for null or unknown text. ToStringValue goes the other way with a
 * direct switch and returns null for an unnamed value. The same codes appear as suffixes of the
 * ServerErrorCodes resource keys, for example "auth1" and "ServerErrorCodes.auth1".
 */
namespace Ixdetec.Shared.Model
{
    /// <summary>
    /// Members have no explicit values, so they number 0 to 14 in declaration order, and inserting
    /// or reordering members changes those numbers.
    /// </summary>
    public enum UserResponseErrorCode
    {
        LoginPasswordIncorrect,
        
        AccountAlreadyExists,
        
        FacebookBlocked,

        NotYetActive,
        
        AccountBlocked,
        
        AccountDoesNotExist,
        
        FacebookUserKeyExistsForThisUser,
        
        EmailUserKeyExistsForThisUser,
                
        FacebookUserKeyExistsForOtherUser,
        
        EmailUserKeyExistsForOtherUser,
        
        MobileUserKeyExistsForThisUser,
        
        MobileUserKeyExistsForOtherUser,
        
        InvalidMobileNumber,
        
        MaxNumberOfMobileContactsPerIxdetecReached,
        
        MaxNumberOfMobileContactsPerUserReached,
    }    
    
    /// <summary>
    /// Extends the UserResponseErrorCode enumerable for Generate compatibility
    /// </summary>
    public static class UserResponseErrorCodeExtensions
    {
        /// <summary>
        /// Maps each text code to a case index; it stays null until the first non-null parse fills
        /// it, and later calls reuse it.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, int> parser;
        
        /// <summary>
        /// Converts a Xml String value to type UserResponseErrorCode
        /// </summary>
        /// <param name="value">The enumerable as xml string value</param>
        /// <returns>
        /// A valid UserResponseErrorCode enumerable if parameter value corrensponds to a 
        /// possible xml representation of that, <c>ArgumentException</c> otherwise.
        /// </returns>
        public static global::Ixdetec.Shared.Model.UserResponseErrorCode ToUserResponseErrorCode(this string value)
        {
            // A null value skips the lookup and falls to the throw, whose message then reads "[]
            // not known for UserResponseErrorCode" because concatenating null gives an empty
            // string.
            if ((value != null))
            {
                if ((UserResponseErrorCodeExtensions.parser == null))
                {
                    // Capacity 15 equals the number of entries, and Add throws on a duplicate key,
                    // so every code here must be unique.
                    System.Collections.Generic.Dictionary<string, int> initParser = new System.Collections.Generic.Dictionary<string, int>(15);
                    initParser.Add("auth1", 0);
                    // The auth codes jump from auth1 to auth3, so "auth2" has no entry and is
                    // rejected.
                    initParser.Add("auth3", 1);
                    initParser.Add("auth4", 2);
                    initParser.Add("auth5", 3);
                    initParser.Add("auth6", 4);
                    initParser.Add("auth7", 5);
                    // The uk codes take indices 6 to 12, in the same order as the matching enum
                    // members.
                    initParser.Add("uk01", 6);
                    initParser.Add("uk02", 7);
                    initParser.Add("uk03", 8);
                    initParser.Add("uk04", 9);
                    initParser.Add("uk05", 10);
                    initParser.Add("uk06", 11);
                    initParser.Add("uk07", 12);
                    // The dj codes sit at indices 13 and 14, for the two mobile contact limits.
                    initParser.Add("dj01", 13);
                    initParser.Add("dj02", 14);
                    // The field is set only once the table holds all fifteen entries.
                    UserResponseErrorCodeExtensions.parser = initParser;
                }
                int outValue;
                // The default string comparer is ordinal and case-sensitive, so "AUTH1" or "
                // auth1" misses and ends in the exception.
                if (UserResponseErrorCodeExtensions.parser.TryGetValue(value, out outValue))
                {
                    // The stored number is a case index for this switch; for example "uk03" gives
                    // 8, which returns FacebookUserKeyExistsForOtherUser.
                    switch (outValue)
                    {
                        case 0:
                            return global::Ixdetec.Shared.Model.UserResponseErrorCode.LoginPasswordIncorrect;
                        case 1:
                            return global::Ixdetec.Shared.Model.UserResponseErrorCode.AccountAlreadyExists;
                        case 2:
                            return global::Ixdetec.Shared.Model.UserResponseErrorCode.FacebookBlocked;
                        case 3:
                            return global::Ixdetec.Shared.Model.UserResponseErrorCode.NotYetActive;
                        case 4:
                            return global::Ixdetec.Shared.Model.UserResponseErrorCode.AccountBlocked;
                        case 5:
                            return global::Ixdetec.Shared.Model.UserResponseErrorCode.AccountDoesNotExist;
                        case 6:
                            return global::Ixdetec.Shared.Model.UserResponseErrorCode.FacebookUserKeyExistsForThisUser;
                        case 7:
                            return global::Ixdetec.Shared.Model.UserResponseErrorCode.EmailUserKeyExistsForThisUser;
                        case 8:
                            return global::Ixdetec.Shared.Model.UserResponseErrorCode.FacebookUserKeyExistsForOtherUser;
                        case 9:
                            return global::Ixdetec.Shared.Model.UserResponseErrorCode.EmailUserKeyExistsForOtherUser;
                        case 10:
                            return global::Ixdetec.Shared.Model.UserResponseErrorCode.MobileUserKeyExistsForThisUser;
                        case 11:
                            return global::Ixdetec.Shared.Model.UserResponseErrorCode.MobileUserKeyExistsForOtherUser;
                        case 12:
                            return global::Ixdetec.Shared.Model.UserResponseErrorCode.InvalidMobileNumber;
                        case 13:
                            return global::Ixdetec.Shared.Model.UserResponseErrorCode.MaxNumberOfMobileContactsPerIxdetecReached;
                        case 14:
                            return global::Ixdetec.Shared.Model.UserResponseErrorCode.MaxNumberOfMobileContactsPerUserReached;
                    }
                }
            }
            // Reached for null and for any text not in the table.
            throw new System.ArgumentException(("[" + (value + "] not known for UserResponseErrorCode")));
        }
        
        /// <summary>
        /// Converts a Xml String value to type string of the enumerable type UserResponseErrorCode
        /// </summary>
        /// <param name="value">The enumerable as type UserResponseErrorCode value</param>
        /// <returns>
        /// The enumerable equivalent as string for the given UserResponseErrorCode value.
        /// </returns>
        public static string ToStringValue(this global::Ixdetec.Shared.Model.UserResponseErrorCode value)
        {
            // Each branch returns the code that the parser maps back to the same member; for
            // example InvalidMobileNumber gives "uk07", and "uk07" parses to index 12, which is
            // InvalidMobileNumber.
            switch (value)
            {
                case global::Ixdetec.Shared.Model.UserResponseErrorCode.LoginPasswordIncorrect:
                    return "auth1";
                case global::Ixdetec.Shared.Model.UserResponseErrorCode.AccountAlreadyExists:
                    return "auth3";
                case global::Ixdetec.Shared.Model.UserResponseErrorCode.FacebookBlocked:
                    return "auth4";
                case global::Ixdetec.Shared.Model.UserResponseErrorCode.NotYetActive:
                    return "auth5";
                case global::Ixdetec.Shared.Model.UserResponseErrorCode.AccountBlocked:
                    return "auth6";
                case global::Ixdetec.Shared.Model.UserResponseErrorCode.AccountDoesNotExist:
                    return "auth7";
                case global::Ixdetec.Shared.Model.UserResponseErrorCode.FacebookUserKeyExistsForThisUser:
                    return "uk01";
                case global::Ixdetec.Shared.Model.UserResponseErrorCode.EmailUserKeyExistsForThisUser:
                    return "uk02";
                case global::Ixdetec.Shared.Model.UserResponseErrorCode.FacebookUserKeyExistsForOtherUser:
                    return "uk03";
                case global::Ixdetec.Shared.Model.UserResponseErrorCode.EmailUserKeyExistsForOtherUser:
                    return "uk04";
                case global::Ixdetec.Shared.Model.UserResponseErrorCode.MobileUserKeyExistsForThisUser:
                    return "uk05";
                case global::Ixdetec.Shared.Model.UserResponseErrorCode.MobileUserKeyExistsForOtherUser:
                    return "uk06";
                case global::Ixdetec.Shared.Model.UserResponseErrorCode.InvalidMobileNumber:
                    return "uk07";
                case global::Ixdetec.Shared.Model.UserResponseErrorCode.MaxNumberOfMobileContactsPerIxdetecReached:
                    return "dj01";
                case global::Ixdetec.Shared.Model.UserResponseErrorCode.MaxNumberOfMobileContactsPerUserReached:
                    return "dj02";
            }
            // Only a value outside the fifteen named members, such as (UserResponseErrorCode)20,
            // gets here, and the caller receives null rather than the exception the parser throws.
            return null;
        }
    }
}
