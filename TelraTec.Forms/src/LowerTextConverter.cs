using System;
using System.Globalization;
using Xamarin.Forms;

namespace TelraTec.Forms {
    /// <summary>
    /// Converts Strings to Lower.
    /// </summary>
    public class LowerTextConverter :IValueConverter {
        // ---------------------------------------------------------------------
        //
        // Public interface.
        //
        // ---------------------------------------------------------------------

        /// <summary>
        /// Convert the specified value, targetType, parameter and culture.
        /// </summary>
        /// <returns>The convert.</returns>
        /// <param name="value">Value.</param>
        /// <param name="targetType">Target type.</param>
        /// <param name="parameter">Parameter.</param>
        /// <param name="culture">Culture.</param>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // Non-string values become null through the as cast.
            string v = value as string;

            // Null, empty and non-string input all yield null, never an empty string.
            if (string.IsNullOrEmpty(v)) {
                return null;
            } else {
                // ToLower() uses the thread's current culture; the culture argument passed in is
                // not consulted.
                return v.ToLower();
            }
        }

        /// <summary>
        /// Convert the specified value, targetType, parameter and culture.
        /// </summary>
        /// <returns>The convert.</returns>
        /// <param name="value">Value.</param>
        /// <param name="targetType">Target type.</param>
        /// <param name="parameter">Parameter.</param>
        /// <param name="culture">Culture.</param>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotImplementedException();
        }
    }
}
