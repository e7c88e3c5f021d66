/*
 * Lets a user pick a profile picture from the photo library or take one with the camera, shows it,
 * and uploads its bytes when accepted. Both pickers store the picture's bytes in ZoomedImage
 * through the Avatar image and point ImageSource at the new file. Accept and the OK button post
 * ZoomedImage. After a successful upload they continue to BotonConfigurationViewModel during
 * registration and otherwise pop back. From registration, a Facebook account with no stored avatar
 * starts with its Graph picture URL; in every other case the default avatar image shows.
 */
using System;
using System.Threading.Tasks;
using TelraTec.Forms;
using Ixdetec.Client.ClientService.Platform;
using Ixdetec.Client.ClientService.Style;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.ViewModels.User
{
    public class ChangeAvatarViewModel : BaseViewModel
    {
        public const string FromRegistrationPropertyName = "FromRegistration";
        private bool _fromRegistration;

        public const string AvatarPropertyName = "Avatar";
        private Image _avatar;

        public const string AvatarUrlPropertyName = "AvatarUrl";
        private string _avatarUrl;

        public const string ImageSourcePropertyName = "ImageSource";
        private ImageSource _imageSource;

        public const string ZoomedImagePropertyName = "ZoomedImage";
        private byte[] _zoomedImage;

        public const string StatusPropertyName = "Status";
        private string _status;

        public const string ProcessImageCommandPropertyName = "ProcessImageCommand";
        private CxCommand _processImageCommand;

        public const string TextChooseFromLibraryButtonPropertyName = "TextChooseFromLibraryButton";
        private string _textChooseFromLibraryButton;

        public const string TextTakePictureButtonPropertyName = "TextTakePictureButton";
        private string _textTakePictureButton;

        public const string TextOkButtonPropertyName = "TextOkButton";
        private string _textOkButton;

        public const string ChooseFromLibraryCommandPropertyName = "ChooseFromLibraryCommand";
        Command _chooseFromLibraryCommand;

        public const string TakePictureCommandPropertyName = "TakePictureCommand";
        Command _takePictureCommand;

        public const string OkCommandPropertyName = "OkCommand";
        Command _okCommand;

        private readonly TaskScheduler _scheduler = TaskScheduler.FromCurrentSynchronizationContext();

        public ChangeAvatarViewModel(INavigation navigation, bool fromRegistration = false)
            : base(navigation)
        {
            // fromRegistration defaults to false and is kept in FromRegistration, which decides
            // where a successful save leads.
            FromRegistration = fromRegistration;

            if (fromRegistration)
            {
                var avatar = App.IxdetecService.ActiveAccount.AvatarUrl;
                // A picture URL is built only when the account is a Facebook user with an empty
                // stored avatar; the account's Email value goes in the Graph user path.
                if (string.IsNullOrEmpty(avatar) && App.IxdetecService.ActiveAccount.IsFacebookUser)
                {
                    AvatarUrl = string.Format("https://graph.facebook.com/{0}/picture?type=large", App.IxdetecService.ActiveAccount.Email);
                    // Xamarin.Forms' implicit conversion turns the string into an ImageSource.
                    ImageSource = AvatarUrl;
                }
            }

            // Any path that left no image, including every open outside registration, falls back
            // to the default avatar image.
            if (ImageSource == null)
            {
                ImageSource = Images.Avatar;
            }

            ProcessImageCommand = new CxCommand(ExecuteProcessImageCommand);
        }

        private async void ExecuteChooseFromLibraryCommand()
        {
            // The support check comes before SetLoading, so an unsupported device returns without
            // touching the loading flag.
            if (!CrossMedia.Current.IsPickPhotoSupported)
            {
                return;
            }

            if (!SetLoading())
            {
                return;
            }
            
            try
            {
                var file = await CrossMedia.Current.PickPhotoAsync();
                // A null file means no photo was chosen, and the finally block still clears the
                // loading flag.
                if (file == null)
                {
                    return;
                }

                var source = ImageSource.FromStream(() => file.GetStream());

                // Avatar is the view's image, handed over by the page; the bytes are the picture
                // as picked until the view sends back a zoomed copy.
                ZoomedImage = Avatar.LoadImage(source);

                // You are supposed to dispose this thing once you don't need the image bytes anymore
                // Incorrect handling of this disposable object can long to some known issues like the invalid
                // GUID error or similar. If you feel you don´t need the bytes anymore please call Dispose on the MediaFile object.
                file.Dispose();

                // ImageSource is replaced only after the bytes are read, so a failed read leaves
                // the previous picture on screen.
                ImageSource = source;
            }
            finally
            {
                App.IsLoading = false;
            }
        }

        private void CustomOnLanguageChanged()
        {
        }

        private void ExecuteOkCommand()
        {
            ExecuteAcceptCommand();
        }

        private async void ExecuteTakePictureCommand()
        {
            // Both photo-taking support and an available camera are needed; if either is missing
            // the method returns before the loading flag is set.
            if (!CrossMedia.Current.IsTakePhotoSupported || !CrossMedia.Current.IsCameraAvailable)
            {
                return;
            }

            if (!SetLoading())
            {
                return;
            }

            try
            {
                // The camera opens on the front device.
                var file = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
                {
                    DefaultCamera = CameraDevice.Front
                });

                if (file == null)
                {
                    return;
                }

                var source = ImageSource.FromStream(() => file.GetStream());

                // Same order as the library path: the bytes go into ZoomedImage first, then the
                // file is disposed and the preview is updated.
                ZoomedImage = Avatar.LoadImage(source);

                file.Dispose();
                ImageSource = source;
            }
            finally
            {
                App.IsLoading = false;
            }
        }

        /// <summary>
        /// Uploads ZoomedImage, which is null if no photo was picked or taken since the page
        /// opened. It moves on only when the service reports success; on failure the page stays
        /// open and this method shows nothing.
        /// </summary>
        protected async override void ExecuteAcceptCommand()
        {
            if (!SetLoading())
            {
                return;
            }

            try
            {
                var success = await App.IxdetecService.SaveAvatar(ZoomedImage);
                if (success)
                {
                    if (FromRegistration)
                    {
                        // During registration the next step is pushed instead of popping back,
                        // with true passed to the next view model.
                        await PushViewModelAsync(new BotonConfigurationViewModel(Navigation, true));
                    }
                    else
                    {
                        await PopViewModelAsync();
                    }
                }
            }
            finally
            {
                App.IsLoading = false;
            }
        }

        /// <summary>
        /// The analytics event is sent before the base cancel runs, inside the same loading guard
        /// as the other actions.
        /// </summary>
        protected override void ExecuteCancelCommand()
        {
            if (!SetLoading())
            {
                return;
            }

            try
            {
                App.IxdetecService.TrackEvent(Analytics.Categories.UserAction, Analytics.Actions.Cancel, Analytics.Labels.UserAvatar);
                base.ExecuteCancelCommand();
            }
            finally
            {
                App.IsLoading = false;
            }
        }
        
        private void ExecuteProcessImageCommand()
        {
        }

        public bool FromRegistration
        {
            get { return _fromRegistration; }
            set { SetProperty(ref _fromRegistration, value, FromRegistrationPropertyName); }
        }

        public Image Avatar
        {
            get { return _avatar; }
            set { SetProperty(ref _avatar, value, AvatarPropertyName); }
        }

        public string AvatarUrl
        {
            get { return _avatarUrl; }
            set { SetProperty(ref _avatarUrl, value, AvatarUrlPropertyName); }
        }

        public ImageSource ImageSource
        {
            get { return _imageSource; }
            set { SetProperty(ref _imageSource, value, ImageSourcePropertyName); }
        }

        /// <summary>
        /// The bytes sent by SaveAvatar; each successful pick or photo replaces them.
        /// </summary>
        public byte[] ZoomedImage
        {
            get { return _zoomedImage; }
            set { SetProperty(ref _zoomedImage, value, ZoomedImagePropertyName); }
        }

        public string Status
        {
            get { return _status; }
            set { SetProperty(ref _status, value, StatusPropertyName); }
        }

        public CxCommand ProcessImageCommand
        {
            get { return _processImageCommand; }
            set { SetProperty(ref _processImageCommand, value, ProcessImageCommandPropertyName); }
        }

        public string TextChooseFromLibraryButton
        {
            get { return _textChooseFromLibraryButton; }
            set { SetProperty(ref _textChooseFromLibraryButton, value, TextChooseFromLibraryButtonPropertyName); }
        }

        public string TextTakePictureButton
        {
            get { return _textTakePictureButton; }
            set { SetProperty(ref _textTakePictureButton, value, TextTakePictureButtonPropertyName); }
        }

        public string TextOkButton
        {
            get { return _textOkButton; }
            set { SetProperty(ref _textOkButton, value, TextOkButtonPropertyName); }
        }

        public override void OnLanguageChanged()
        {
            // Refreshes the title and the three button texts from the resources, then runs
            // CustomOnLanguageChanged.
            TextTitle = Resources.Screens.ChangeAvatarTitle(null);
            TextChooseFromLibraryButton = Resources.Screens.ChooseFromLibrary(null);
            TextTakePictureButton = Resources.Screens.TakePicture(null);
            TextOkButton = Resources.Screens.Go(null);
            CustomOnLanguageChanged();
        }

        public Command ChooseFromLibraryCommand
        {
            // Created on first read and reused after, like the other commands.
            get { return _chooseFromLibraryCommand ?? (_chooseFromLibraryCommand = new Command(ExecuteChooseFromLibraryCommand)); }
        }

        public Command TakePictureCommand
        {
            get { return _takePictureCommand ?? (_takePictureCommand = new Command(ExecuteTakePictureCommand)); }
        }

        /// <summary>
        /// OK runs the same save path as accept, so both share its loading guard and navigation.
        /// </summary>
        public Command OkCommand
        {
            get { return _okCommand ?? (_okCommand = new Command(ExecuteOkCommand)); }
        }
    }
}
