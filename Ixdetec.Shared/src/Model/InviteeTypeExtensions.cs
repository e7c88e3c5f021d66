/*
 * Converts InviteeType to and from "USER" and "CONTACT". Matching is exact and case-sensitive.
 */
using System;

namespace Ixdetec.Shared.Model
{
	public static class InviteeTypeExtensions
	{
		public static InviteeType ToInviteeType(this string value)
		{
			switch(value)
			{
			case "USER":
				return InviteeType.User;

			case "CONTACT":
				return InviteeType.Contact;

			default:
				break;
			}

			throw new ArgumentException("[" + value + "] not known for InviteeType");
		}

		public static string ToStringValue(this InviteeType value)
		{
			switch(value)
			{
			case InviteeType.User:
				return "USER";

			case InviteeType.Contact:
				return "CONTACT";

			// Unlike the parse direction, an unknown value returns null here rather than throwing.
			default:
				break;
			}

			return null;
		}
	}
}
