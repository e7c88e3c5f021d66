/*
 * Setup page that adds no content of its own and sets HideBack to true when it is built.
 */
using Xamarin.Forms;
using Ixdetec.Client.ClientService.ViewModels.Setup;

namespace Ixdetec.Client.ClientService.Views.Setup
{
	public class SetupWelcomePage : BaseSetupPage
	{
		public SetupWelcomePage(SetupWelcomeViewModel viewModel) : base(viewModel)
		{
			HideBack = true;
		}

		protected override void SetContent()
		{
		}
	}
}
