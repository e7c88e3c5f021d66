/*
 * Builds the setup step that lists the user's keys in a 3x5 grid, with the list above a
 * fixed-height add button. The list takes its rows from UserKeySet and draws each one with
 * UserKeyCell. Selecting a row sends that item to the view model's SelectCommand. The button's
 * text and command come from TextAddUserKey and AddCommand.
 */
using Xamarin.Forms;
using Ixdetec.Client.ClientService.ViewModels.Setup;
using Ixdetec.Client.ClientService.Views.User;
using Ixdetec.Client.ClientService.Views.Controls;
using Ixdetec.Client.ClientService.Style;

namespace Ixdetec.Client.ClientService.Views.Setup
{
	public class SetupUserKeysPage : BaseSetupPage
	{
		public SetupUserKeysPage(SetupUserKeysViewModel viewModel) : base(viewModel)
		{
		}

		internal override Grid AddCustomGrid()
		{
			// The 10-unit Absolute tracks on every side act as margins. Row 1 is Auto and sizes to
			// the list, while the Star row 2 takes the remaining height. Row 3 is a fixed 40 units
			// for the button.
			var layoutGrid = new Grid
			{
				ColumnDefinitions = new ColumnDefinitionCollection
				{
					new ColumnDefinition { Width = new GridLength(10, GridUnitType.Absolute) },
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
					new ColumnDefinition { Width = new GridLength(10, GridUnitType.Absolute) }
				},
				RowDefinitions = new RowDefinitionCollection
				{
					new RowDefinition { Height = new GridLength(10, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) },
					new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
					new RowDefinition { Height = new GridLength(40, GridUnitType.Absolute) },
					new RowDefinition { Height = new GridLength(10, GridUnitType.Absolute) }
				},
				BackgroundColor = Color.Default
			};

			var lvUserKeys = new ListView
			{
				HasUnevenRows = false,
				ItemTemplate = new DataTemplate(typeof(UserKeyCell)),
				RowHeight = 45
			};
			lvUserKeys.SetBinding(ListView.ItemsSourceProperty, "UserKeySet");
			// ViewModel is cast to SetupUserKeysViewModel, so this page needs that type, as its
			// constructor requires. When the selection is cleared the event still fires with a
			// null SelectedItem, and that null is passed to the command as it is.
			lvUserKeys.ItemSelected += (o, e) =>
			{
				((SetupUserKeysViewModel)ViewModel).SelectCommand.Execute(e.SelectedItem);
			};

			var buttonAddAlternativeLogin = new CLButton
			{
				BackgroundColor = Colors.IxdetecBlue,
				Font = Fonts.Placeholder,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.Center,
				TextColor = Colors.White
			};

			buttonAddAlternativeLogin.SetBinding(Button.TextProperty, "TextAddUserKey");
			buttonAddAlternativeLogin.SetBinding(Button.CommandProperty, "AddCommand");

			layoutGrid.Children.Add(lvUserKeys, 1, 1);
			layoutGrid.Children.Add(buttonAddAlternativeLogin, 1, 3);

			return layoutGrid;
		}
	}
}
