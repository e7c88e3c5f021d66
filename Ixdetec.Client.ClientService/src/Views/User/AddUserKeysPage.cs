/*
 * Builds a scrolling form that adds a login key to the user by email, by mobile number or through
 * Facebook. The email and mobile sections each have an info label, an entry field and a button.
 * Their texts, validation results and commands all come from view model properties by name. When
 * the page is taken off its parent, the view model is disposed.
 */
using Xamarin.Forms;
using Ixdetec.Client.ClientService.ViewModels.User;
using Ixdetec.Client.ClientService.Style;
using TelraTec.Forms;
using Ixdetec.Client.ClientService.Views.Controls;

namespace Ixdetec.Client.ClientService.Views.User
{
	public class AddUserKeysPage : BaseScrollViewNavigationPage<AddUserKeysViewModel>
	{
		public AddUserKeysPage(AddUserKeysViewModel viewModel) : base(viewModel)
		{
		}

		/// <summary>Taken off (back, Cancel or done): the view model stops listening to Facebook (Dispose).</summary>
		protected override void OnParentSet()
		{
			base.OnParentSet();
			// OnParentSet also runs when the page is first attached, with a non-null Parent, so
			// this check makes Dispose run only on removal.
			if (Parent == null)
				ViewModel.Dispose();
		}

		protected override void SetContent()
		{
			// The right header button is hidden, so only the left one is available to leave the
			// page.
			var header = new NavigationHeader(ViewModel, Colors.IxdetecBlue)
			{
				RightButtonHidden = true
			};

			// The header goes in row 0, column 0 of the base page's LayoutGrid, apart from the
			// scrolling form.
			LayoutGrid.Children.Add(header, 0, 0);

			/**************** Email ***************/
			var labelEmail = new CLLabel
			{
				Font = Fonts.Label,
				TextColor = Color.Black,
				HorizontalOptions = LayoutOptions.Center,
			};
			labelEmail.SetBinding(Label.TextProperty, "TextEmailInfo");

			var entryEmail = new CLEntryField(ImagesNames.CircleMailIcon, "Email", "TextEmailPlaceholder", "grey", false);
			// Each entry has its own validation property, ValidationResultMail or
			// ValidationResultMobile, so an error on one field does not show on the other.
			entryEmail.SetBinding(CLEntryField.ValidationResultProperty, "ValidationResultMail");

			var buttonEmail = new CLButton
			{
				BackgroundColor = Colors.IxdetecBlue,
				Font = Fonts.Placeholder,
				TextColor = Colors.White
			};

			buttonEmail.SetBinding(Button.TextProperty, "TextEmailButton");
			buttonEmail.SetBinding(Button.CommandProperty, "AddEmailCommand");

			/**************** Mobile ***************/
			var labelMobile = new CLLabel
			{
				Font = Fonts.Label,
				TextColor = Color.Black,
				HorizontalOptions = LayoutOptions.Center,

			};
			labelMobile.SetBinding(Label.TextProperty, "TextMobileInfo");

			var entryMobile = new CLEntryField(ImagesNames.CirclePhoneIcon, "Mobile", "TextMobilePlaceholder", "grey", false);
			entryMobile.SetBinding(CLEntryField.ValidationResultProperty, "ValidationResultMobile");

			var buttonMobile = new CLButton
			{
				BackgroundColor = Colors.IxdetecBlue,
				Font = Fonts.Placeholder,
				TextColor = Colors.White
			};

			buttonMobile.SetBinding(Button.TextProperty, "TextMobileButton");
			buttonMobile.SetBinding(Button.CommandProperty, "AddMobileCommand");

			/**************** Facebook ***************/
			var buttonFb = new CLButton
			{
				BackgroundColor = Colors.FacebookBlue,
				TextColor = Colors.White
			};

			buttonFb.SetBinding(Button.TextProperty, "TextFacebookButton");
			buttonFb.SetBinding(Button.CommandProperty, "AddFacebookCommand");

			var labelFbDisclaimer = new CLLabel 
			{
				TextColor = Colors.FaceBookDisclaimer,
				Font = Fonts.FaceBookDisclaimer,
				XAlign = TextAlignment.Center
			};

			labelFbDisclaimer.SetBinding(Label.TextProperty, "TextFacebookDisclaimer");

			// The order of the children sets the order on screen from top to bottom: email
			// section, then mobile section, then the Facebook button with its disclaimer.
			var stackChildren = new StackLayout
			{
				Spacing = 20,
				Padding = 20,
				Children =
				{
					labelEmail,
					entryEmail,
					buttonEmail,
					labelMobile,
					entryMobile,
					buttonMobile,
					buttonFb,
					labelFbDisclaimer
				}
			};

			// This assignment replaces whatever LayoutScrollView held before.
			LayoutScrollView.Content = stackChildren;
		}
	}
}
