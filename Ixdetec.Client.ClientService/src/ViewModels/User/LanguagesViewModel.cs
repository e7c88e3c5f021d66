/*
 * Lists every available language as a LanguageViewModel row sorted by name and applies the one the
 * user taps. A selection updates the current language, stores it in the device settings and on the
 * active account, broadcasts the change and then dismisses; when the screen is opened from setup,
 * a restart screen is shown modally first. Cancel dismisses with nothing changed.
 */
using System;
using FluentValidation;
using Xamarin.Forms;
using System.Collections.ObjectModel;
using System.Linq;

namespace Ixdetec.Client.ClientService.ViewModels.User
{
    public class LanguagesViewModel : BaseViewModel
    {
        #region Constructors
        public LanguagesViewModel(INavigation navigation)
            : base(navigation)

        {
            Initialize();
        }
        #endregion
        #region Readonly Properties
        public const string FromSetupPropertyName = "FromSetup";
        /// <summary>
        /// False unless the caller sets it; DetailUserViewModel creates this view model without
        /// setting it, so a selection made from the profile dismisses straight away.
        /// </summary>
        private bool _fromSetup = default(bool);
        public bool FromSetup
        {
            get
            {
                return _fromSetup;
            }

            set
            {
                SetProperty(ref _fromSetup, value, FromSetupPropertyName);
            }
        }

        public const string LanguagesPropertyName = "Languages";
        private ObservableCollection<LanguageViewModel> _languages = default(ObservableCollection<LanguageViewModel>);
        public ObservableCollection<LanguageViewModel> Languages
        {
            get
            {
                return _languages;
            }

            set
            {
                SetProperty(ref _languages, value, LanguagesPropertyName);
            }
        }
        #endregion

        #region Localization
        public override void OnLanguageChanged()
        {
            TextTitle = Resources.Screens.ChooseLanguage();
        }
        #endregion

        #region Commands

        public const string SelectCommandPropertyName = "SelectCommand";
        Command<LanguageViewModel> _selectCommand;
        public Command<LanguageViewModel> SelectCommand => _selectCommand ?? (_selectCommand = new Command<LanguageViewModel>(ExecuteSelectCommand));

        /// <summary>
        /// CurrentLanguageId is changed first, so the settings, the account and the
        /// SendLanguageChanged handlers all see the new id. If SaveActiveAccount throws, the
        /// language id and the device setting have already changed, but no change message is sent
        /// and the screen stays open.
        /// </summary>
        async void ExecuteSelectCommand(LanguageViewModel language)
        {

            Resources.CurrentLanguageId = language.Language.Id;
            // Kept for the next start, on the device and with the account, whose language wins at
            // sign-in; then every open view model retranslates.
            App.IxdetecService.Setting.LastUsedLanguageCode = language.Language.Id;
            App.IxdetecService.SaveSettings();
            App.IxdetecService.ActiveAccount.Language = language.Language.Id;
            await App.IxdetecService.SaveActiveAccount(null, true);
            SendLanguageChanged();
           
            if (!FromSetup)
            {

                await Dismiss();
            }
            else
            {
                // The restart screen's modal push is awaited before this screen is dismissed.
                var restart = await new RestartViewModel().PushModally<RestartViewModel>();

                await Dismiss();
            }
        }   

        #endregion

        #region Helper Methods
        void Initialize()
        {
            Languages = new ObservableCollection<LanguageViewModel>();

            // OrderBy uses the default string comparer, so the order follows the current culture's
            // rules, and languages with equal names keep their order from AvailableLanguages.
            foreach (var language in Resources.AvailableLanguages.OrderBy(l => l.Name))
            {
                Languages.Add(new LanguageViewModel(Navigation, language));
            }
        }
        protected override async void ExecuteCancelCommand()
        {
            await Dismiss();
        }
        #endregion
    }
}
