/*
 * Turns dates and integer status codes into display text and colors. FormatDate has hand-built
 * patterns for the en-US and nl-BE cultures and otherwise uses the culture's full date with short
 * time; the status methods map codes 0, 1 and 2 to Colors entries or color names, and
 * PrepareString turns escaped line breaks into real ones.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Style
{
    public static class Formatting
    {
        public static string FormatDate(DateTime dateTime)
        {
            // Culture names are compared exactly, so en-GB or nl-NL take the fallback pattern.
            if(CultureInfo.CurrentCulture.Name == "en-US")
            {
                // Upper-cases the first letter of the day and month names and appends the next
                // two, so a Monday the 3rd of January at 14:05 becomes "Mon, 3 Jan yyyy @ 14.05h"
                // with the year filled in.
                return dateTime.ToString("dddd", new CultureInfo("en-us")).ToUpper().Substring(0, 1) + dateTime.ToString("dddd", new CultureInfo("en-us")).Substring(1, 2)
                    + ", " + dateTime.Day + " " + dateTime.ToString("MMMM", new CultureInfo("en-us")).ToUpper().Substring(0, 1) + dateTime.ToString("MMMM", new CultureInfo("en-us")).Substring(1, 2)
                    + " " + dateTime.ToString("yyyy @ HH.mm") + "h";
            }
            else if(CultureInfo.CurrentCulture.Name == "nl-BE")
            {
                // Dutch months are cut to three lower-case letters and the time uses a colon,
                // giving "Maa, 3 jan yyyy @ 14:05h"; the shortest month name, mei, is exactly
                // three letters, so Substring(0, 3) fits.
                return dateTime.ToString("dddd", new CultureInfo("nl-BE")).ToUpper().Substring(0, 1) + dateTime.ToString("dddd", new CultureInfo("nl-BE")).Substring(1, 2)
                    + ", " + dateTime.Day + " " + dateTime.ToString("MMMM", new CultureInfo("nl-BE")).Substring(0, 3)
                    + " " + dateTime.ToString("yyyy @ HH:mm") + "h";
            }

            return dateTime.ToString("f", CultureInfo.CurrentCulture);
        }

        public static Color GetColorForStatus(int status)
        {
            switch(status)
            {
                case 1:
                    return Colors.IxdetecGreen;
                case 2:
                    return Colors.IxdetecRed;
                case 0:
                    return Colors.IxdetecBlue;
            }

            // Codes other than 0, 1 and 2 fall through to Transparent here, as they fall through
            // to an empty string in GetColorNameForStatus.
            return Color.Transparent;
        }

        public static Color GetBackgroundColorForStatus(int status)
        {
            switch(status)
            {
                case 1:
                    return Colors.IxdetecGreen;
                case 2:
                    return Colors.IxdetecRed;
                case 0:
                    return Colors.LighterGray;
            }

            return Color.Transparent;
        }

        public static Color GetTextColorForStatus(int status)
        {
            switch(status)
            {
                case 1:
                    return Color.White;
                case 2:
                    return Color.White;
                case 0:
                    return Colors.IxdetecBlue;
            }

            return Color.Transparent;
        }

        public static string GetColorNameForStatus(int status)
        {
            switch(status)
            {
                case 1:
                    return "green";
                case 2:
                    return "red";
                case 0:
                    return "blue";
            }

            return string.Empty;
        }

        public static string PrepareString(string input)
        {
            // Replaces the two characters backslash and n with a real line break, so text holding
            // a literal backslash-n prints on two lines; a null input throws.
            return input.Replace("\\n", "\n");
        }
    }
}
