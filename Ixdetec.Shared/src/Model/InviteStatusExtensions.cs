/*
 * Maps InviteStatus to and from the ints 0, 1 and 2, and maps those same ints to strings through
 * ToInviteWebStatus. Every method throws ArgumentException for a value outside its table.
 */
using System;

namespace Ixdetec.Shared.Model
{
    public static class InviteStatusExtensions
    {
        public static int ToIntValue(this InviteStatus value)
        {
            switch (value)
            {
                case InviteStatus.Invited:
                    return 0;

                case InviteStatus.Accepted:
                    return 1;

                case InviteStatus.Declined:
                    return 2;

                default:
                    break;
            }

            throw new ArgumentException("[" + value + "] not known for InviteStatus");
        }

        /// <summary>
        /// Inverse of ToIntValue: for example, 1 gives Accepted, and ToIntValue(Accepted) gives 1
        /// again.
        /// </summary>
        public static InviteStatus ToInviteStatus(this int value)
        {
            switch (value)
            {
                case 0:
                    return InviteStatus.Invited;

                case 1:
                    return InviteStatus.Accepted;

                case 2:
                    return InviteStatus.Declined;

                default:
                    break;
            }

            throw new ArgumentException("[" + value + "] not known for InviteStatus");
        }

		/// <summary>
		/// Extends int, not InviteStatus. 0 gives an empty string, 1 gives "confirmed" and 2 gives
		/// "declined"; values such as 3 or -1 reach the throw.
		/// </summary>
		public static string ToInviteWebStatus(this int value)
		{
			switch (value)
			{
			case 0:
				return string.Empty;

			case 1:
				return "confirmed";

			case 2:
				return "declined";
	
			default:
				break;
			}

			throw new ArgumentException("[" + value + "] not known for InviteStatus");
		}
    }
}
