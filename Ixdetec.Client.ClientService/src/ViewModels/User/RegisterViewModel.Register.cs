using System.Threading.Tasks;
using Ixdetec.Client.ClientService.ViewModels.Setup;
using Ixdetec.Client.ClientService.Views.Setup;

namespace Ixdetec.Client.ClientService.ViewModels.User
{
	public partial class RegisterViewModel
	{
		/// <summary>
		/// The OK button and the accept action: checks the form with the class's validator (each
		/// failure is also shown as an error toast), then registers the account through
		/// IxdetecService and opens the setup wizard. A refused registration (such as an e-mail
		/// already taken) keeps the form open; WebService shows the server's error text.
		/// </summary>
		private async Task Register()
		{
			if (SetLoading())
			{
				try
				{
					ValidationResult = new Validator().Validate(this);

					if (ValidationResult.IsValid)
					{
						var success = await App.IxdetecService.Register(Email, FirstName, LastName, Password);

						if (success)
						{
							var viewModel = new SetupViewModel(Navigation);

							await Navigation.PushAsync(new SetupPage(viewModel));

							CleanAllButSetupPage();
						}
					}
				}
				finally
				{
					App.IsLoading = false;
				}
			}
		}
	}
}
