/*
 * Wraps one user key (an email address, mobile number or Facebook id) as a bindable list row. The
 * constructor stores the key, then derives the displayed text, the type icon, the activation icon
 * and a bold-or-plain font once, from the key and from the active account. Those values are not
 * recomputed when UserKey is set again later. The static Show method drives the confirmation
 * dialog for a newly added key and hands a token to a register callback.
 */
using System;
using System.Threading.Tasks;
using TelraTec.Forms;
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.Views;
using Ixdetec.Shared.Model;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.ViewModels.User
{
    public class UserKeyViewModel : CxViewModel
    {
        public UserKeyViewModel(INavigation navigation, Model.UserKey userKey)
            : base(navigation)
        {
            // Must come before SetProperties, because the helpers read _userKey and UserKey, which
            // would still be null here otherwise.
            UserKey = userKey;

            SetProperties();
        }

        private void SetProperties()
        {
            // Backing fields are written directly, so no change notifications are raised while the
            // row is being built.
            _key = UserKey.Key;
            _icon = GetIcon();
            _activateIcon = GetActivateIcon();
            _keyFontAttributes = GetFontAttributes();

        }

        private string GetIcon()
        {
            // KeyType is held as a string, so each case compares it with the enum's string form;
            // any other type gets no icon (null).
            if (_userKey.KeyType == KeyType.Email.ToStringValue())
                return Images.MailCircleIconBlue;
            else if (_userKey.KeyType == KeyType.Mobile.ToStringValue())
                return Images.PhoneCircleIconBlue;
            else if (_userKey.KeyType == KeyType.FacebookId.ToStringValue())
                return Images.FacebookCircleIconBlue;

            return null;

        }

        private string GetActivateIcon()
        {
            // Active keys show a green check; an inactive email shows the mail-sent icon, and
            // every other inactive type, FacebookId included, shows the mobile-sent icon.
            return _userKey.IsActive ? Images.CheckMarkIconGreen : _userKey.KeyType == KeyType.Email.ToStringValue() ? Images.MailSent : Images.MobileSent;
        }

        private FontAttributes GetFontAttributes()
        {
            // Bold marks the key equal to the active account's main email or mobile; == is ordinal
            // and case-sensitive, so a key differing only in letter case from the account value
            // stays plain.
            switch (UserKey.KeyType.ToKeyType())
            {
                case KeyType.Email:
                    return App.IxdetecService.ActiveAccount.Email == UserKey.Key ? FontAttributes.Bold : FontAttributes.None;
                case KeyType.Mobile:
                    return App.IxdetecService.ActiveAccount.Mobile == UserKey.Key ? FontAttributes.Bold : FontAttributes.None;
                default:
                    return FontAttributes.None;
            }
        }
        public enum Mode
        {
            Add
        }

        /// <summary>
        /// Shows the confirmation of a key just added: the server has sent a link to the key, the
        /// text asks the user to open it, and the button hands the token to the register callback,
        /// which tells whether the key is now confirmed.
        /// </summary>
        public static async Task Show(INavigation navigation, string title, string field, string key, string button, string text,
            string placeholder, Func<Mode> getMode, Func<string, Task<bool>> getRegisterCallback, Func<string> getAuthenticationToken)
        {
            // The body reads "field: key", a blank line, then text; the callback runs only when
            // the accept button is chosen, not on Cancel, and is awaited before Show completes.
            if (await Application.Current.MainPage.DisplayAlert(title, field + ": " + key + "\n\n" + text, button, Resources.Screens.Cancel()))
            {
                await getRegisterCallback(getAuthenticationToken());
            }
        }

        #region services

        public override void OnLanguageChanged()
        {

        }

        #endregion

        #region properties

        /// <summary>
        /// Each name constant is passed to SetProperty so bindings receive change notifications
        /// under that name.
        /// </summary>
        public const string UserKeyPropertyName = "UserKey";
        private Model.UserKey _userKey;

        public Model.UserKey UserKey
        {
            get { return _userKey; }
            set { SetProperty(ref _userKey, value, UserKeyPropertyName); }
        }
        public const string KeyPropertyName = "Key";
        private string _key;

        public string Key
        {
            get { return _key; }
            set { SetProperty(ref _key, value, KeyPropertyName); }
        }


        public const string IconPropertyName = "Icon";
        private string _icon;

        public string Icon
        {
            get { return _icon; }
            set { SetProperty(ref _icon, value, IconPropertyName); }
        }

        public const string ActivateIconPropertyName = "ActivateIcon";
        private string _activateIcon;

        public string ActivateIcon
        {
            get { return _activateIcon; }
            set { SetProperty(ref _activateIcon, value, ActivateIconPropertyName); }
        }

        public const string KeyFontAttributesPropertyName = "KeyFontAttributes";
        private FontAttributes _keyFontAttributes;

        public FontAttributes KeyFontAttributes
        {
            get { return _keyFontAttributes; }
            set { SetProperty(ref _keyFontAttributes, value, KeyFontAttributesPropertyName); }
        }

        #endregion
    }
}
