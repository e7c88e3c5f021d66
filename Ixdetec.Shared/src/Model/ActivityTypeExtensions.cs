/*
 * Converts between ActivityType and the ints 0 to 5 in both directions, using the same pairing
 * each way: 0 Red, 1 Orange, 2 Green, 3 Blue, 4 Purple, 5 Grey. Both methods throw
 * ArgumentException for a value outside that table, so a round trip of a known value returns it
 * unchanged.
 */
using System;

namespace Ixdetec.Shared.Model
{
    public static class ActivityTypeExtensions
    {
        public static ActivityType ToActivityType(this int value)
        {
            switch (value)
            {
                case 0:
                    return ActivityType.Red;

                case 1:
                    return ActivityType.Orange;

                case 2:
                    return ActivityType.Green;

                case 3:
                    return ActivityType.Blue;

                case 4:
                    return ActivityType.Purple;

                case 5:
                    return ActivityType.Grey;

                // For example, -1 or 6 falls through here and reaches the throw below, whose
                // message quotes the value.
                default:
                    break;
            }

            throw new ArgumentException("[" + value + "] not known for ActivityType");
        }

        public static int ToIntValue(this ActivityType value)
        {
            switch (value)
            {
                case ActivityType.Red:
                    return 0;

                case ActivityType.Orange:
                    return 1;

                case ActivityType.Green:
                    return 2;

                case ActivityType.Blue:
                    return 3;

                case ActivityType.Purple:
                    return 4;

                case ActivityType.Grey:
                    return 5;

                default:
                    break;
            }

            throw new ArgumentException("[" + value + "] not known for ActivityType");
        }
    }
}
