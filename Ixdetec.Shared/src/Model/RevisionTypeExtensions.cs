/*
 * Converts RevisionType to and from the strings "IXDETEC", "CONTACT", "ACTIVITY" and "USER".
 * Parsing is exact and case-sensitive and throws ArgumentException on anything else, including
 * null. Formatting returns null for a value outside the four cases.
 */
using System;

namespace Ixdetec.Shared.Model
{
    public static class RevisionTypeExtensions
    {
        public static RevisionType ToRevisionType(this string value)
        {
            switch(value)
            {
                case "IXDETEC":
                    return RevisionType.Ixdetec;

                case "CONTACT":
                    return RevisionType.Contact;

                case "ACTIVITY":
                    return RevisionType.Activity;

                case "USER":
                    return RevisionType.User;

                default:
                    break;
            }

            throw new ArgumentException("[" + value + "] not known for RevisionType");
        }

        public static string ToStringValue(this RevisionType value)
        {
            switch (value)
            {
                case RevisionType.Ixdetec:
                    return "IXDETEC";

                case RevisionType.Contact:
                    return "CONTACT";

                case RevisionType.Activity:
                    return "ACTIVITY";

                case RevisionType.User:
                    return "USER";

                default:
                    break;
            }

            // Because this returns null rather than throwing, a caller must check the result
            // before using it as a string.
            return null;
        }
    }
}
