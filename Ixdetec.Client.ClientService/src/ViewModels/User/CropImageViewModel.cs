/*
 * Backs an avatar screen by exposing an Avatar image source, an OK button text and an OkCommand
 * for the view to bind. OnLanguageChanged sets the title and button text from Resources, then
 * calls a private hook.
 */
using Xamarin.Forms;
using Ixdetec.Client.ClientService.Views;

namespace Ixdetec.Client.ClientService.ViewModels.User
{
    public class CropImageViewModel : BaseViewModel
    {
        public CropImageViewModel (INavigation navigation) : base (navigation)
        {

        }

        private void ExecuteOkCommand ()
        {
            
        }

        private void CustomOnLanguageChanged ()
        {
            
        }

        #region Properties

        /// <summary>
        /// The view reads the image through this name; SetProperty passes the constant so the
        /// property and its notification use the same string.
        /// </summary>
        public const string AvatarPropertyName = "Avatar";
        private ImageSource _avatar;

        public ImageSource Avatar {
            get {
                return _avatar;
            }
            set {
                SetProperty (ref _avatar, value, AvatarPropertyName);
            }
        }

        #region Texts/Labels

        public const string TextOkButtonPropertyName = "TextOkButton";
        private string _textOkButton;

        public string TextOkButton {
            get {
                return _textOkButton;
            }
            set {
                SetProperty (ref _textOkButton, value, TextOkButtonPropertyName);
            }
        }

        public override void OnLanguageChanged ()
        {
            TextTitle = Resources.Screens.ChangeAvatarTitle ();
            TextOkButton = Resources.Screens.Go ();
            CustomOnLanguageChanged ();
        }

        #endregion

        #region Commands

        public const string OkCommandPropertyName = "OkCommand";
        private Command _okCommand;

        public Command OkCommand {
            get {
                // The Command is created on the first read and reused after that, so every binding
                // that reads OkCommand gets the same instance.
                return _okCommand ?? (_okCommand = new Command (ExecuteOkCommand));
            }
        }

        #endregion

        #endregion
    }
}
