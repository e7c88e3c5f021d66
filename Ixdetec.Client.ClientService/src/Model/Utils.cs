/*
 * Converts between several enums and their upper-case string codes, with one static class of
 * extension methods per enum. Each class pairs a parse method on string with a ToStringValue
 * method on the enum, written as mirror-image switches, so a listed code that is parsed and then
 * formatted comes back unchanged. Parsing needs an exact, case-sensitive match and throws
 * ArgumentException for anything else. Formatting returns null for an enum value its switch does
 * not list. A new enum member needs a case in both methods of its class.
 */
using System;

namespace Ixdetec.Client.ClientService.Model
{
    public static class ActivityColorExtensions
    {
        public static ActivityColor ToActivityColor(this string value)
        {
            // A string switch compares ordinally and case-sensitively, so "RED" gives Red but
            // "red" or " RED" reaches default and throws.
            switch (value)
            {
                case "RED":
                    return ActivityColor.Red;
                case "ORANGE":
                    return ActivityColor.Orange;
                case "GREEN":
                    return ActivityColor.Green;
                case "BLUE":
                    return ActivityColor.Blue;
                case "PURPLE":
                    return ActivityColor.Purple;
                case "GREY":
                    return ActivityColor.Grey;
                default:
                    // A null value also lands here because no case matches null, and the message
                    // then reads "[] not known for ActivityColor".
                    throw new ArgumentException("[" + value + "] not known for ActivityColor");
            }
        }

        public static string ToStringValue(this ActivityColor value)
        {
            switch (value)
            {
                case ActivityColor.Red:
                    return "RED";
                case ActivityColor.Orange:
                    return "ORANGE";
                case ActivityColor.Green:
                    return "GREEN";
                case ActivityColor.Blue:
                    return "BLUE";
                case ActivityColor.Purple:
                    return "PURPLE";
                case ActivityColor.Grey:
                    return "GREY";
                default:
                    // Any value outside the six cases, such as an int cast to ActivityColor,
                    // yields null rather than an exception, unlike the parse direction.
                    return null;
            }
        }
    }

    public static class ExternalContactProviderExtensions
    {
        public static ExternalContactProvider ToExternalContactProvider(this string value)
        {
            // The codes are two letters: "FB" maps to FaceBook, "LC" to LocalContact and "DJ" to
            // IxdetecContact. The "DJ" code does not follow the member's initials, so it must be
            // kept identical to the string returned in ToStringValue.
            switch (value)
            {
                case "FB":
                    return ExternalContactProvider.FaceBook;
                case "LC":
                    return ExternalContactProvider.LocalContact;
                case "DJ":
                    return ExternalContactProvider.IxdetecContact;
                default:
                   throw new ArgumentException("[" + value + "] not known for ExternalContactProvider");
            }
        }

        public static string ToStringValue( this ExternalContactProvider value )
        {
            switch (value)
            {
                case ExternalContactProvider.FaceBook:
                    return "FB";
                case ExternalContactProvider.LocalContact:
                    return "LC";
                case ExternalContactProvider.IxdetecContact:
                    return "DJ";
            }
            // This is reached only when no case matched; the switch has no default, so this
            // fall-through return supplies the null.
            return null;
        }
    }



    public static class InboxTypeExtensions
    {
        public static InboxType ToInboxType(this string value)
        {
            // For example, "PENDING".ToInboxType() gives InboxType.Pending, and
            // Pending.ToStringValue() gives "PENDING" back.
            switch (value)
            {
                case "REJECTED":
                    return InboxType.Rejected;
                case "PENDING":
                    return InboxType.Pending;
                case "ACCEPTED":
                    return InboxType.Accepted;
                default:
                    throw new ArgumentException("[" + value + "] not known for InboxType");
            }
        }

        public static string ToStringValue( this InboxType value )
        {
            switch (value)
            {
                case InboxType.Rejected:
                    return "REJECTED";
                case InboxType.Pending:
                    return "PENDING";
                case InboxType.Accepted:
                    return "ACCEPTED";
            }
            // This gives the same null result as the other ToStringValue methods, reached after
            // the switch instead of through a default label.
            return null;
        }
    }

    public static class KeyTypeExtensions
    {
        public static KeyType ToKeyType(this string value)
        {
            // "FACEBOOKID" is one word with no separator, so "FACEBOOK_ID" or "FacebookId" would
            // throw.
            switch (value)
            {
                case "EMAIL":
                    return KeyType.Email;
                case "FACEBOOKID":
                    return KeyType.FacebookId;
                case "MOBILE":
                    return KeyType.Mobile;
                default:
                    throw new ArgumentException("[" + value + "] not known for KeyType");
            }
        }

        public static string ToStringValue(this KeyType value)
        {
            switch (value)
            {
                case KeyType.Email:
                    return "EMAIL";
                case KeyType.FacebookId:
                    return "FACEBOOKID";
                case KeyType.Mobile:
                    return "MOBILE";
            }
            return null;
        }
    }

    public static class LocationTypeExtensions
    {
        /// <summary>
        /// The codes drop the Location suffix of the member names, so "VENUE" gives VenueLocation
        /// and "CURRENT" gives CurrentLocation.
        /// </summary>
        public static LocationType ToLocationType(this string value)
        {
            switch (value)
            {
                case "ADDRESS":
                    return LocationType.AddressLocation;
                case "VENUE":
                    return LocationType.VenueLocation;
                case "INPUT":
                    return LocationType.InputLocation;
                case "CURRENT":
                    return LocationType.CurrentLocation;
                default:
                    throw new ArgumentException("[" + value + "] not known for LocationType");
            }
        }

        public static string ToStringValue(this LocationType value)
        {
            switch (value)
            {
                case LocationType.AddressLocation:
                    return "ADDRESS";
                case LocationType.VenueLocation:
                    return "VENUE";
                case LocationType.InputLocation:
                    return "INPUT";
                case LocationType.CurrentLocation:
                    return "CURRENT";
                default:
                    return null;
            }
        }
    }

    public static class IxdetecButtonActionExtensions
    {
        /// <summary>
        /// Some codes differ from the member names: "SHARE_FB" maps to Share_Facebook and
        /// "SHARE_TW" to Share_Twitter. These strings therefore cannot be produced by upper-casing
        /// the member name.
        /// </summary>
        public static IxdetecButtonAction ToIxdetecButtonAction(this string value)
        {
            switch (value)
            {
                case "SHOW_MESSAGES":
                    return IxdetecButtonAction.Show_Messages;
                case "CREATE_IXDETEC":
                    return IxdetecButtonAction.Create_Ixdetec;
                case "SHARE_FB":
                    return IxdetecButtonAction.Share_Facebook;
                case "SHARE_TW":
                    return IxdetecButtonAction.Share_Twitter;
                default:
                    throw new ArgumentException("[" + value + "] not known for IxdetecButtonAction");
            }
        }

        /// <summary>
        /// Must round-trip with ToIxdetecButtonAction; unlisted values give null.
        /// </summary>
        public static string ToStringValue(this IxdetecButtonAction value)
        {
            // For example, Share_Twitter gives "SHARE_TW" here, which ToIxdetecButtonAction maps
            // back to Share_Twitter.
            switch (value)
            {
                case IxdetecButtonAction.Show_Messages:
                    return "SHOW_MESSAGES";
                case IxdetecButtonAction.Create_Ixdetec:
                    return "CREATE_IXDETEC";
                case IxdetecButtonAction.Share_Facebook:
                    return "SHARE_FB";
                case IxdetecButtonAction.Share_Twitter:
                    return "SHARE_TW";
                default:
                    return null;
            }
        }
    }
}
