using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.ViewModels.Inbox
{
    using Ixdetec.Client.ClientService.Model;
    using Ixdetec.Client.ClientService.Style;

    /// <summary>
    /// Class LocationViewModel.
    /// </summary>
    public class LocationViewModel : BaseViewModel
    {
        #region 	Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LocationViewModel" /> class.
        /// </summary>
        /// <param name="navigation">The navigation.</param>
        /// <param name="location">The location.</param>
        public LocationViewModel(INavigation navigation, Model.Location location)
            : base(navigation)
        {
            // The location must be set before SetProperties, which reads from it; a null location
            // throws there.
            Location = location;
            SetProperties();
        }

        /// <summary>
        /// Derives the display fields from the location. For example, a location with no image URL
        /// and type CurrentLocation gets the current-location icon at height 35.
        /// </summary>
        private void SetProperties()
        {
            Description = Location.Name;
            // The subtitle is shown only when it adds something; if Title equals Name it is
            // cleared to avoid showing the same text twice.
            SubText = Location.Name != Location.Title ? Location.Title : null;
            SubTextVisible = !string.IsNullOrEmpty(SubText);

            // Reset first so that a refresh of a location that lost its image or type does not
            // keep the previous icon and height.
            Image = null;
            ImageHeight = 0;
            if (!string.IsNullOrEmpty(Location.ImageUrl))
            {
                // A remote image takes priority over the type icon and is shown larger, at 70
                // instead of 35.
                Image = Location.ImageUrl;
                ImageHeight = 70;
            }
            else
            {
                // Any other type keeps no image and a height of zero, which collapses the image
                // area.
                if (Location.Type == LocationType.CurrentLocation)
                {
                    Image = Images.CurrentLocation;
                    ImageHeight = 35;
                }

                if (Location.Type == LocationType.AddressLocation)
                {
                    Image = Images.AddressLocation;
                    ImageHeight = 35;
                }

                if (Location.Type == LocationType.InputLocation)
                {
                    Image = Images.InputLocation;
                    ImageHeight = 35;
                }
            }
        }

        /// <summary>
        /// Call after the location's fields change, so the derived display values are recomputed.
        /// </summary>
        public void Refresh()
        {
            SetProperties();
        }

        /// <summary>
        /// Called when current language of the device changed.
        /// </summary>
        public override void OnLanguageChanged()
        {
        }

        #endregion

        #region 	Properties

        /// <summary>
        /// The <see cref="Location" /> property's name.
        /// </summary>
        public const string LocationPropertyName = "Location";

        private Model.Location _location;

        /// <summary>
        /// Sets and gets the Location property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public Model.Location Location
        {
            get
            {
                return _location;
            }

            set
            {
                SetProperty(ref _location, value, LocationPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="Description" /> property's name.
        /// </summary>
        public const string DescriptionPropertyName = "Description";

        private string _description;

        /// <summary>
        /// Sets and gets the Description property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public string Description
        {
            get
            {
                return _description;
            }

            set
            {
                SetProperty(ref _description, value, DescriptionPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="SubText" /> property's name.
        /// </summary>
        public const string SubTextPropertyName = "SubText";

        private string _subText;

        /// <summary>
        /// Sets and gets the SubText property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public string SubText
        {
            get
            {
                return _subText;
            }

            set
            {
                SetProperty(ref _subText, value, SubTextPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="SubTextVisible" /> property's name.
        /// </summary>
        public const string SubTextVisiblePropertyName = "SubTextVisible";

        private bool _subTextVisible;

        /// <summary>
        /// Sets and gets the SubTextVisible property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public bool SubTextVisible
        {
            get
            {
                return _subTextVisible;
            }

            set
            {
                SetProperty(ref _subTextVisible, value, SubTextVisiblePropertyName);
            }
        }

        /// <summary>
        /// The <see cref="Image" /> property's name.
        /// </summary>
        public const string ImagePropertyName = "Image";

        private string _image;

        /// <summary>
        /// Sets and gets the Image property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public string Image
        {
            get
            {
                return _image;
            }

            set
            {
                SetProperty(ref _image, value, ImagePropertyName);
            }
        }

        /// <summary>
        /// The <see cref="ImageHeight" /> property's name.
        /// </summary>
        public const string ImageHeightPropertyName = "ImageHeight";

        private float _imageHeight;

        /// <summary>
        /// Sets and gets the ImageHeight property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public float ImageHeight
        {
            get
            {
                return _imageHeight;
            }

            set
            {
                SetProperty(ref _imageHeight, value, ImageHeightPropertyName);
            }
        }

        #endregion
    }
}
