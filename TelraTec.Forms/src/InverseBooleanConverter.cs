using System;
using System.Globalization;
using Xamarin.Forms;

namespace TelraTec.Forms {
    /// <summary>
    /// Converts booleans to their inverse state in a binding context.
    /// </summary>
    public class InverseBooleanConverter : IValueConverter {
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
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only an exact bool target is accepted, so a bool? target property also throws here.
            if (targetType != typeof(bool))
                throw new InvalidOperationException("The target must be a boolean");

            // value must be a boxed bool. Null fails the unbox with NullReferenceException, and
            // any other type fails with InvalidCastException.
            return !((bool)value);
        }

        /// <summary>
        /// Convert the specified value, targetType, parameter and culture.
        /// </summary>
        /// <returns>The convert.</returns>
        /// <param name="value">Value.</param>
        /// <param name="targetType">Target type.</param>
        /// <param name="parameter">Parameter.</param>
        /// <param name="culture">Culture.</param>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
