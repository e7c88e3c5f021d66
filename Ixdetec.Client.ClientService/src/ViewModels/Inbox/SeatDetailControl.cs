/*
 * Shows a fixed seat count: a blue 70x70 box holding the number and a free-seats caption, next to
 * a horizontally scrolling row with one seat image per seat. The count is captured in the
 * constructor and the layout is built once with no bindings, so a different count needs a new
 * control.
 */
using Xamarin.Forms;
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.Views;
using Ixdetec.Client.ClientService.Views.Controls;
namespace Ixdetec.Client.ClientService.ViewModels.Inbox
{
    public class SeatDetailControl : ContentView
    {
        int _seats;
        public SeatDetailControl(int seats)
        {
            _seats = seats;
            SetLayout();
        }

        private void SetLayout()
        {

            var grid = new Grid
            {
                ColumnDefinitions =
                {
		new ColumnDefinition { Width = 70},
		new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star)},
		},
                RowDefinitions =
                {
		     new RowDefinition { Height = GridLength.Auto }
		}
            };

            // The 70x70 size matches the 70-wide first grid column.
            var countBox = new StackLayout
            {
                BackgroundColor = Colors.IxdetecBlue,
                HeightRequest = 70,
                WidthRequest = 70,

            };

            // With the number limited to a 40-unit height, roughly 30 of the box's 70 units remain
            // for the caption below it.
            var label = new CLLabel
            {
                Font = Fonts.Medium(20),
                TextColor = Color.White,
                HeightRequest = 40,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                Text = _seats.ToString()
            };
            countBox.Children.Add(label);

            var bottomMessage = new CLLabel
            {
                Font = Fonts.Medium(10),
                TextColor = Color.White,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                Text = Ixdetec.Client.ClientService.Resources.Screens.FreeSeats()
            };

            countBox.Children.Add(bottomMessage);

            var descriptionTable = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(5)
            };
            // A count of zero or less adds no images, while the label above still prints the value
            // as given, such as "0".
            for (var i = 0; i < _seats; i++)
            {
                var image = new Image
                {
                    Source = Images.NewIxdetecSeats,
                    WidthRequest = 25,
                    HeightRequest = 25,
                    VerticalOptions = LayoutOptions.Center
                };
                descriptionTable.Children.Add(image);
            }

            // Horizontal scrolling lets a long row overflow the star column instead of being
            // squeezed. For example, 20 seats at 25 units each plus spacing is wider than most
            // screens.
            var scrollView = new ScrollView
            {
                Orientation = ScrollOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Fill,
                Content = descriptionTable,

            };

            grid.Children.Add(countBox, 0, 0);
            grid.Children.Add(scrollView, 1, 0);

            Content = grid;
        }
    }
}
