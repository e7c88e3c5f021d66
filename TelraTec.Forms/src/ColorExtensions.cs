/*
 * Provides a set of named colors and helpers that shift a color's brightness. Each palette
 * property builds a new Color on every read, mostly by passing a "#RRGGBB" string through
 * HexToColor, which hands it to Color.FromHex. Darker and Lighter read a color's red, green, blue
 * and alpha channels as doubles, move the three color channels by the same amount, and rebuild the
 * color with the alpha unchanged. No state is shared between calls, so members can be used in any
 * order.
 */
using System;
using System.Linq;
using Xamarin.Forms;

namespace TelraTec.Forms {
    /// <summary>
    /// Color extensions simply like lighter and darker.
    /// </summary>
    public static class ColorExtensions {
        // ---------------------------------------------------------------------
        //
        // Public interface.
        //
        // ---------------------------------------------------------------------

        /// <summary>
        /// Predefined palette of colors from Apple.
        /// </summary>
        public static class Palette {
            // ---------------------------------------------------------------------
            //
            // Public interface.
            //
            // ---------------------------------------------------------------------

            public static Color AlabasterWhite { 
                get {
                    // Nothing is cached, so every access parses the string again and returns a new
                    // Color value. The other palette getters behave the same way.
                    return "#F7F7F7".HexToColor();
                }
            }

            public static Color AzureRadianceBlue {
                get {
                    return "#0179F3".HexToColor();
                }
            }

            public static Color Blue {
                get {
                    return "#007AFF".HexToColor();
                }
            }

            public static Color FetaGreen {
                get {
                    return "#E0F8D8".HexToColor();
                }
            }

            public static Color FrenchGray {
                get {
                    return "#BDBEC2".HexToColor();
                }
            }

            public static Color Gray {
                get {
                    return "#C7C7CC".HexToColor();
                }
            }

            public static Color Green {
                get {
                    return "#4CD964".HexToColor();
                }
            }

            public static Color HawkesBlue {
                get {
                    return "#D1EEFC".HexToColor();
                }
            }

            public static Color MalibuBlue {
                get {
                    return "#66C7FA".HexToColor();
                }
            }

            public static Color MidGray {
                get {
                    return "#8E8E93".HexToColor();
                }
            }

            public static Color Orange {
                get {
                    return "#FF9500".HexToColor();
                }
            }

            public static Color PastelGreen {
                get {
                    return "#97E67B".HexToColor();
                }
            }

            public static Color PastelPink {
                get {
                    return "#FFD3E0".HexToColor();
                }
            }

            public static Color Pink {
                get {
                    return "#FF2D55".HexToColor();
                }
            }

            public static Color Red {
                get {
                    // Unlike its neighbours, this color is built from integer channel values. The
                    // integer overload of Color.FromRgb scales 0–255 down to the 0–1 range that
                    // Color stores.
                    return Color.FromRgb(255, 59, 48);
                }
            }

            public static Color RedOrange {
                get {
                    return "#FF3A2D".HexToColor();
                }
            }

            public static Color ScarletRed {
                get {
                    return "#FF1300".HexToColor();
                }
            }

            public static Color SharkBlack {
                get {
                    return "#1F1F21".HexToColor();
                }
            }

            public static Color Teal {
                get {
                    return "#34AADC".HexToColor();
                }
            }

            public static Color Violet {
                get {
                    return "#5856D6".HexToColor();
                }
            }

            public static Color WildWatermelonRed {
                get {
                    return "#FF4981".HexToColor();
                }
            }

            public static Color Yellow {
                get {
                    return "#FFCC00".HexToColor();
                }
            }
        }

        /// <summary>
        /// Gets the darker version of the color.
        /// </summary>
        /// <returns>The darker.</returns>
        /// <param name="color">Color.</param>
        /// <param name="factor">Factor.</param>
        public static Color Darker(this Color color, double factor = 0.10f) {
            // Xamarin.Forms exposes channels as doubles between 0 and 1, so factor is a fraction
            // of full intensity and not a 0–255 step. The default 0.10 therefore equals roughly 25
            // levels out of 255.
            double r = color.R;
            double g = color.G;
            double b = color.B;
            double a = color.A;

            //  The math.		
            r = Math.Max(r - factor, 0);
            // Each channel is floored at zero so the result never goes negative. For example, with
            // R = 0.05 and factor 0.1, red becomes -0.05 and Math.Max turns it into 0, while a
            // green of 0.5 simply becomes 0.4.
            g = Math.Max(g - factor, 0);
            b = Math.Max(b - factor, 0);

            // Alpha is passed through untouched, so transparency is kept while only brightness
            // changes.
            return Color.FromRgba(r, g, b, a);
        }

        /// <summary>
        /// Get a color from a hex string. Hex codes should be in the form "#FFFFFF" where each of the pairs of letters determines
        /// the level of red-green-blue respectively.
        /// </summary>
        /// <returns>The color.</returns>
        /// <param name="hex">Hex.</param>
        public static Color HexToColor(this string hex) {
            // The palette relies on this helper for every color except Red. A string that
            // Color.FromHex cannot read does not cause any extra checking here, because whatever
            // FromHex returns is passed straight back to the caller.
            return Color.FromHex(hex);
        }

        /// <summary>
        /// Returns a lighter version of the parent color.
        /// </summary>
        /// <returns>Color.</returns>
        /// <param name="color">Color.</param>
        /// <param name="factor">Factor.</param>
        public static Color Lighter(this Color color, double factor = 0.10f){
            // Works like Darker but adds factor to each channel instead of subtracting it. For
            // example, R = 0.5 with the default factor becomes 0.6.
            double r = color.R;
            double g = color.G;
            double b = color.B;
            double a = color.A;

            //  The math.		
            r = Math.Max(r + factor, 0);
            g = Math.Max(g + factor, 0);
            b = Math.Max(b + factor, 0);

            // As in Darker, the original alpha is reused, so only the red, green and blue channels
            // differ from the input.
            return Color.FromRgba (r, g, b, a);
        }
    }
}
