/*
 * Wraps one selectable language for the languages list, holding its display name plus a green
 * check-mark icon and bold text when it is the current language. Both markers are worked out once,
 * at construction, by comparing against Resources.CurrentLanguageId.
 */
using FluentValidation;
using Xamarin.Forms;
using TelraTec;
using Style = Ixdetec.Client.ClientService.Style;

namespace Ixdetec.Client.ClientService.ViewModels.User
{
    public class LanguageViewModel : BaseViewModel
    {
        #region Constructors
        /// <summary>
        /// The language must not be null, because Initialize reads its Name and Id right away.
        /// </summary>
        public LanguageViewModel(INavigation navigation, CxTranslationLanguage language)
            : base(navigation)

        {
            Language = language;
            Initialize();
        }
        #endregion

        #region Readonly Properties

        public const string LanguagePropertyName = "Language";
        private CxTranslationLanguage _language = default(CxTranslationLanguage);
        public CxTranslationLanguage Language
        {
            get
            {
                return _language;
            }

            set
            {
                SetProperty(ref _language, value, LanguagePropertyName);
            }
        }

        public const string NamePropertyName = "Name";
        private string _name = default(string);
        public string Name
        {
            get
            {
                return _name;
            }

            set
            {
                SetProperty(ref _name, value, NamePropertyName);
            }
        }

        public const string ActivateIconPropertyName = "ActivateIcon";
        private string _activateIcon = default(string);
        public string ActivateIcon
        {
            get
            {
                return _activateIcon;
            }

            set
            {
                SetProperty(ref _activateIcon, value, ActivateIconPropertyName);
            }
        }

        public const string FontAttributesPropertyName = "FontAttributes";
        private FontAttributes _fontAttributes = default(FontAttributes);
        public FontAttributes FontAttributes
        {
            get
            {
                return _fontAttributes;
            }

            set
            {
                SetProperty(ref _fontAttributes, value, FontAttributesPropertyName);
            }
        }
        #endregion


        #region Helper Methods
        void Initialize()
        {
            Name = Language.Name;
            // Writes the backing fields directly and skips SetProperty, since nothing is bound yet
            // during construction; the row does not recompute them if the current language changes
            // later. For example, when the current id equals this language's Id, the row gets the
            // check mark and Bold; every other row gets a null icon and None.
            _activateIcon = Language.Id == Resources.CurrentLanguageId ? Style.Images.CheckMarkIconGreen : null;
            _fontAttributes = Language.Id == Resources.CurrentLanguageId ? FontAttributes.Bold : FontAttributes.None;
        }
        #endregion
    }
}
