using System;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace TelraTec.Forms {
    /// <summary>
    /// This image source converter creates URI image sources for absolute, non-file URIs
    /// and file image sources for everything else.
    /// </summary>
    public class ImageSourceConverter : TypeConverter {
        // ---------------------------------------------------------------------
        //
        // Public interface.
        //
        // ---------------------------------------------------------------------

        /// <summary>
        /// Determines whether this instance [can convert from] the specified source type.
        /// </summary>
        /// <returns><c>true</c> if this instance [can convert from] the specified source type; otherwise, <c>false</c>.</returns>
        /// <param name="sourceType">Source type.</param>
        public override bool CanConvertFrom(Type sourceType) {
            return sourceType == typeof(string);
        }

        /// <summary>
        /// Convert the specified culture and value.
        /// </summary>
        /// <returns>The from.</returns>
        /// <param name="culture">Culture.</param>
        /// <param name="value">Value.</param>
        public override object ConvertFrom(CultureInfo culture, object value) {
            // Null passes through as null instead of throwing.
            if (value == null) {
                return null;
            }

            string s = value as string;
            if (s != null) {
                Uri uri;

                // Relative paths such as "icon.png" fail TryCreate and become file sources.
                // Absolute file URIs also go to FromFile with the original string. Uri lower-cases
                // Scheme, so "FILE:" matches too.
                if (Uri.TryCreate(s, UriKind.Absolute, out uri) && uri.Scheme != "file") {
                    return ImageSource.FromUri(uri);
                } else {
                    return ImageSource.FromFile(s);
                }
            }

            // Reached for any non-null value that is not a string.
            throw new InvalidOperationException(string.Format("Cannot convert \"{0}\" into {1}", value, typeof(ImageSource)));
        }
    }
}
