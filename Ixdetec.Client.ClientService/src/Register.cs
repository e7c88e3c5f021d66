/*
 * Sets up the client in two stages. AppStart registers the data, web and main services as
 * container singletons and initializes the messenger hub. Init then prepares the four databases,
 * resolves the main service into App.IxdetecService, fills in the service URL and language on
 * first run, and applies the stored language. Run AppStart first so that Init resolves the
 * registered singleton. FriendlyError maps server error codes to localized text.
 */
using System.Linq;
using System.Threading.Tasks;
using TelraTec;
using TelraTec.Client;
using TelraTec.Client.DI;
using Ixdetec.Client.ClientService.Database.Activity;
using Ixdetec.Client.ClientService.Database.Contact;
using Ixdetec.Client.ClientService.Database.Main;
using Ixdetec.Client.ClientService.Database.MainIxdetec;
using Ixdetec.Client.ClientService.MessengerHub;
using Ixdetec.Client.ClientService.Services;

namespace Ixdetec.Client.ClientService
{
	public static class Register
	{
		public static void AppStart()
		{
			var container = TinyIoCContainer.Current;
			container.Register<DataService>().AsSingleton();
			container.Register<WebService>().AsSingleton();
			container.Register<IxdetecService>().AsSingleton();
			MessengerHub.MessengerHub.Init();
		}

		public static async Task<bool> Init(bool clearDataOnInit = false)
		{
      CxApp.Log.DebugEnabled = false;
      CxApp.Log.Trace("Database location {0}", CxFileStorage.DatabasePath);
			// Each database receives the same clear flag, so either all of them are reset or none
			// is.
			MainDatabase.Init(clearDataOnInit);
			ContactDatabase.Init(clearDataOnInit);
			ActivityDatabase.Init(clearDataOnInit);
			IxdetecDatabase.Init(clearDataOnInit);
			var container = TinyIoCContainer.Current;
			App.IxdetecService = container.Resolve<IxdetecService>();
			// first time initialization, overwrite database setting copy
			if (string.IsNullOrEmpty(App.IxdetecService.Setting.ServiceUrl))
			{
				App.IxdetecService.Setting.ServiceUrl = Server.ServiceUrl;
				App.IxdetecService.SaveSettings();
			}
			var result = await App.IxdetecService.Initialize();
			// On failure the language defaults are not filled in and Resources.CurrentLanguageId
			// is left unchanged.
			if (!result) { return false; }
      if (string.IsNullOrEmpty(App.IxdetecService.Setting.LastUsedLanguageCode))
      {
        var deviceLanguage = CxApp.DeviceInfo.Language;
        // Keeps only the text before the first dash, so "en-US" becomes "en"; a tag without a dash
        // is used as is.
        var parts = deviceLanguage.Split('-').ToArray();
        if (parts.Length > 1) { deviceLanguage = parts[0]; } // just language
        // A language that is not among the available ones falls back to the current resource
        // language, which is then saved.
        if (!Resources.AvailableLanguages.Any(l => l.Id == deviceLanguage)) { deviceLanguage = Resources.CurrentLanguageId; }
        CxApp.Log.Debug("Device Language: " + deviceLanguage);
        App.IxdetecService.Setting.LastUsedLanguageCode = deviceLanguage;
        App.IxdetecService.SaveSettings();
      }
      // Applied on every successful start, so the saved choice wins over the resource default.
      Resources.CurrentLanguageId = App.IxdetecService.Setting.LastUsedLanguageCode;
			return true;
		}
    
	}

  public static class FriendlyError
  {
    // look up the true error in resources
    public static string Get(string errorCode)
    {
      // An error code "42" looks up the key "ServerErrorCodes.42" in the current language, and a
      // missing or empty text falls back to the general error message.
      var desc = Resources.GetText(string.Format("ServerErrorCodes.{0}", errorCode), Resources.CurrentLanguageId);
      if (string.IsNullOrEmpty(desc)) { desc = Resources.ServerErrorCodes.General(Resources.CurrentLanguageId); }
      return desc;
    }
  }
}
