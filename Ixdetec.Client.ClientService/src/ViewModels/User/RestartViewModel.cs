using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.ViewModels.User
{
    /// <summary>
    /// The notice LanguagesViewModel shows modally after a language is picked during setup: some
    /// texts follow the new language only once the app starts again. Accept closes it.
    /// </summary>
    public class RestartViewModel : BaseViewModel
    {
        public const string TextMessagePropertyName = "TextMessage";
        string _textMessage;

        public RestartViewModel()
            : base(Application.Current.MainPage.Navigation)
        {
        }

        public string TextMessage
        {
            get { return _textMessage; }
            set { SetProperty(ref _textMessage, value, TextMessagePropertyName); }
        }

        public override void OnLanguageChanged()
        {
            TextTitle = Resources.Screens.ChooseLanguage();
            TextMessage = Resources.Screens.RestartForLanguage();
        }

        protected override async void ExecuteAcceptCommand()
        {
            await Dismiss();
        }
    }
}
