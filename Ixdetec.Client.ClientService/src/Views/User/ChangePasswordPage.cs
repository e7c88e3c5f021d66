/*
 * Builds a scrolling page with a header and two hidden-text password fields, one for the password
 * and one to confirm it.
 */
using Xamarin.Forms;
using TelraTec.Forms;
using Ixdetec.Client.ClientService.ViewModels.User;
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.Views.Controls;

namespace Ixdetec.Client.ClientService.Views.User
{
	public class ChangePasswordPage : BaseScrollViewNavigationPage<ChangePasswordViewModel>
	{
		public ChangePasswordPage(ChangePasswordViewModel viewModel) : base(viewModel)
		{
		}

		protected override void SetContent()
		{
			var header = new NavigationHeader(ViewModel, Colors.IxdetecBlue);
			LayoutGrid.Children.Add(header, 0, 0);

			var passwordEntry = new CLEntryField(ImagesNames.PasswordIcon, "Password1", "TextPassword1Placeholder", "grey", true);
			// Both fields bind to the same ValidationResult property, so whatever result the view
			// model reports is shown on both fields at once.
			passwordEntry.SetBinding(CLEntryField.ValidationResultProperty, "ValidationResult");

			var passwordConfirmationEntry = new CLEntryField(ImagesNames.PasswordIcon, "Password2", "TextPassword2Placeholder", "grey", true);
			passwordConfirmationEntry.SetBinding(CLEntryField.ValidationResultProperty, "ValidationResult");

			var stackChildren = new StackLayout
			{
				Spacing = 20,
				Padding = 20,
				Children =
				{
					passwordEntry,
					passwordConfirmationEntry
				}
			};

			// This assignment replaces whatever content LayoutScrollView had before.
			LayoutScrollView.Content = stackChildren;
		}
	}
}
