/*
 * Keeps two bindable values in step with what is typed: each text change stores the raw text in
 * PhoneNumberText and its parsed international form in PhoneNumber. A value bound into
 * PhoneNumberText is written to Text, so it goes through the same parsing.
 */
using System.Globalization;
using PhoneNumbers;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Views.Controls
{
    /// <summary>
    /// Entry for a mobile number. PhoneNumberText is the text as typed; PhoneNumber is that text
    /// read with libphonenumber (the device's region for numbers without a country code) in
    /// international format, or null while it is no valid number.
    /// </summary>
    public class CLPhoneNumberEntry : Entry
    {
        /// <summary>
        /// Writing Text raises TextChanged, which sets PhoneNumberText back to the same value, so
        /// no second change follows.
        /// </summary>
        public static readonly BindableProperty PhoneNumberTextProperty =
            BindableProperty.Create(nameof(PhoneNumberText), typeof(string), typeof(CLPhoneNumberEntry), null, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) => ((CLPhoneNumberEntry)bindable).Text = (string)newValue);

        public static readonly BindableProperty PhoneNumberProperty =
            BindableProperty.Create(nameof(PhoneNumber), typeof(string), typeof(CLPhoneNumberEntry), null, BindingMode.TwoWay);

        public CLPhoneNumberEntry()
        {
            Keyboard = Keyboard.Telephone;
            TextChanged += OnTextChanged;
        }

        public string PhoneNumberText
        {
            get { return (string)GetValue(PhoneNumberTextProperty); }
            set { SetValue(PhoneNumberTextProperty, value); }
        }

        public string PhoneNumber
        {
            get { return (string)GetValue(PhoneNumberProperty); }
            set { SetValue(PhoneNumberProperty, value); }
        }

        void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            PhoneNumberText = e.NewTextValue;
            PhoneNumber = Parse(e.NewTextValue);
        }

        static string Parse(string text)
        {
            // Empty or blank text has no number, so PhoneNumber is cleared rather than parsed.
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }
            var util = App.PhoneNumberUtil;
            try
            {
                // The region only matters for text without a leading plus and country code; such
                // text is read as a number of the device's region.
                var number = util.Parse(text, RegionInfo.CurrentRegion.TwoLetterISORegionName);
                return util.IsValidNumber(number) ? util.Format(number, PhoneNumberFormat.INTERNATIONAL) : null;
            }
            catch (NumberParseException)
            {
                // Text that libphonenumber cannot read as a number at all leaves PhoneNumber null,
                // as an invalid one does.
                return null;
            }
        }
    }
}
