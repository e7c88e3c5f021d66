/*
 * Builds a date and time screen under a green header: a grid whose left 80-unit column holds gray
 * strips with a calendar or clock icon, and whose right column holds a DatePicker bound to
 * SelectedDate and a TimePicker bound to SelectedTime. In wizard mode the header's right button is
 * switched to NextCommand with a next icon. The grid is wrapped in a stack that becomes the base
 * page's scroll view content.
 */
using Xamarin.Forms;

using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.Services;
using Ixdetec.Client.ClientService.Views.Controls;
using Ixdetec.Client.ClientService.ViewModels.Inbox;

namespace Ixdetec.Client.ClientService.Views.Inbox
{
	public class SelectDateTimePage : BaseScrollViewNavigationPage<SelectDateTimeViewModel>
	{
		public SelectDateTimePage(SelectDateTimeViewModel viewModel) : base(viewModel)
		{
		}

		protected override void SetContent()
		{
			NavigationHeader header = new NavigationHeader (ViewModel, Colors.IxdetecGreen);
			// change the buttons if in wizard mode
			if(ViewModel.WizardMode){
				// The command is given by its view-model property name as a string.
				header.RightButtonCommand = "NextCommand";
				header.CustomButtonRight = Images.NextIconCircle;
			}

			LayoutGrid.Children.Add (header, 0,0);

			// The 80-unit first column matches the WidthRequest of the icon containers, and
			// ColumnSpacing 5 separates each strip from its picker.
			Grid layoutGrid = new Grid {
				Padding = 0,
				ColumnSpacing = 5,
				RowSpacing = 0,
				VerticalOptions = LayoutOptions.Start,
				ColumnDefinitions = new ColumnDefinitionCollection {
					new ColumnDefinition {Width=80},
					new ColumnDefinition {Width= new GridLength(1, GridUnitType.Star)},
				},
				RowDefinitions = new RowDefinitionCollection {
					new RowDefinition {Height=80,},
				}
			};

			CLImageView iconDate = new CLImageView {
					Source = Images.NewIxdetecDate,
					WidthRequest = 20,
					HeightRequest= 20,
					VerticalOptions = LayoutOptions.CenterAndExpand,
					HorizontalOptions = LayoutOptions.Center,
				};
			// FillAndExpand stretches the gray strip over the row's height, and the icon's
			// CenterAndExpand keeps the 20-by-20 image in its middle.
			StackLayout datePickerContainer = new StackLayout {
				BackgroundColor = Colors.LighterGray,
				WidthRequest = 80,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Children = {
					iconDate,
				},	
			};

			// Format "D" is the .NET long date pattern, so the date is shown in the current
			// culture's long form.
			DatePicker datePicker = new DatePicker {
				Format = "D",
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.Start,
				HeightRequest = 80,
			};
			datePicker.SetBinding (DatePicker.DateProperty, "SelectedDate");

			CLImageView iconTime = new CLImageView {
				Source = Images.ClockIcon,
				WidthRequest = 20,
				HeightRequest= 20,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.Center,
			};
			StackLayout timePickerContainer = new StackLayout {
				BackgroundColor = Colors.LighterGray,
				WidthRequest = 80,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Children = {
					iconTime,
				},
				HeightRequest = 80,
			};

			// No Format is set, so the TimePicker shows its default time format.
			var timePicker = new TimePicker {
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.Start,
				HeightRequest = 80,
			};
			timePicker.SetBinding (TimePicker.TimeProperty, "SelectedTime");
				
			layoutGrid.Children.Add (datePickerContainer, 0,0);
			layoutGrid.Children.Add (datePicker, 1,0);
			// The time strip and picker go in row 1, below the date controls in row 0.
			layoutGrid.Children.Add (timePickerContainer, 0,1);
			layoutGrid.Children.Add (timePicker, 1,1);

			var content = new StackLayout{
				Spacing = 0,
				Padding = 0,
				Children = {
					layoutGrid,
				}
			};
			LayoutScrollView.Content = content;
		}
	}
}
