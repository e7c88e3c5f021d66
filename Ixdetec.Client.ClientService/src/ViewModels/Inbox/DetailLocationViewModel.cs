/*
 * Turns one Location into bindable values for a detail screen. The constructor builds a static map
 * image URL with the location's coordinates at its centre and a red marker on it, and it copies
 * the description. Both values are set only once, so later changes to the Location object are not
 * shown. Only the title is refreshed, when the language changes.
 */
using System.Globalization;
using Ixdetec.Client.ClientService.Model;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.ViewModels.Inbox
{
    public class DetailLocationViewModel : BaseViewModel
    {
        private readonly Location _location;

        public const string LocationMapUrlPropertyName = "LocationMapUrl";
        private string _locationMapUrl;

        public const string LocationDescriptionPropertyName = "LocationDescription";
        private string _locationDescription;


        public DetailLocationViewModel(Location location, INavigation navigation)
            : base(navigation)
        {
            _location = location;
            SetLocationImage();
        }

        private void SetLocationImage()
        {
            // Invariant culture keeps the decimal separator a dot, so 48.85 is never written as
            // "48,85" and read as an extra coordinate. The same {0},{1} pair fills both the centre
            // and the marker, and %7C is the URL-encoded bar between the marker style and its
            // position.
            LocationMapUrl =
                string.Format(CultureInfo.InvariantCulture, "https://maps.googleapis.com/maps/api/staticmap?center={0},{1}&zoom=14&size=640x640&scale=2&markers=color:red%7C{0},{1}",
                    _location.Latitude, _location.Longitude);
            LocationDescription = _location.Description;
        }

        public string LocationMapUrl
        {
            get { return _locationMapUrl; }

            set
            {
                SetProperty(ref _locationMapUrl,
                    value,
                    LocationMapUrlPropertyName);
            }
        }

        public string LocationDescription
        {
            get { return _locationDescription; }

            set
            {
                SetProperty(ref _locationDescription,
                    value,
                    LocationDescriptionPropertyName);
            }
        }

        public override void OnLanguageChanged()
        {
            TextTitle = Resources.Screens.DetailLocation();
        }
    }
}
