/*
 * Builds a two-row panel whose contents all come from string-path bindings on the
 * AddIxdetecViewModel passed in. The top grid holds an icon, a bound description and a toggle
 * button. The row below holds a distance icon and a numeric entry, and it shows only while
 * PerimeterInMetersVisible is true. The view model must expose every path named here:
 * TextIxdetecPerimeterText, IxdetecPerimeterToggleCommand, IxdetecPerimeterToggleImage,
 * IxdetecPerimeterInMeters, TextIxdetecPerimeterInMetersPlaceholder and PerimeterInMetersVisible.
 * A misspelled or missing name leaves its control empty at runtime instead of failing to compile.
 */
using Xamarin.Forms;
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.Views;
using Ixdetec.Client.ClientService.Views.Controls;

namespace Ixdetec.Client.ClientService.ViewModels.Inbox.Controls
{
    public class PerimeterActionControl : ContentView
    {
        public PerimeterActionControl(AddIxdetecViewModel viewModel)
        {
            // Children added in SetLayout inherit this context, so every string path below
            // resolves against this view model.
            BindingContext = viewModel;
            SetLayout();
        }

        private void SetLayout()
        {
            // Its 60-unit width matches grid column 0, and FillAndExpand stretches the gray strip
            // to the row's full height instead of hugging the 20x20 icon.
            StackLayout toggleIconContent = new StackLayout
            {
                BackgroundColor = Colors.LighterGray,
                WidthRequest = 60,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
		new CLImageView
		{
		    Source = Helper.GetImage(ImagesNames.IxdetecPerimeterAction),
		    WidthRequest = 20,
		    HeightRequest = 20,
		    VerticalOptions = LayoutOptions.CenterAndExpand,
		    HorizontalOptions = LayoutOptions.Center
		}
		}

            };

            // It is styled the same as the toggle icon strip, so the gray strips of both rows line
            // up in one column.
            StackLayout distanceIconContent = new StackLayout
            {
                BackgroundColor = Colors.LighterGray,
                WidthRequest = 60,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
		new CLImageView
		{
		    Source = Helper.GetImage(ImagesNames.IxdetecPerimeterDistanceIcon),
		    WidthRequest = 20,
		    HeightRequest = 20,
		    VerticalOptions = LayoutOptions.CenterAndExpand,
		    HorizontalOptions = LayoutOptions.Center
		}
		}
            };

            var perimeterDescription = new CLLabel
            {
                TextColor = Colors.DarkGray,
                Font = Fonts.IxdetecDetailLabel,
                XAlign = TextAlignment.Start,
                YAlign = TextAlignment.Center
            };
            perimeterDescription.SetBinding(Label.TextProperty, "TextIxdetecPerimeterText");

            // The transparent 10-unit boxes above and below the label pad the Auto-height row, so
            // a one-line description still leaves a gap of at least 10 above and below.
            var labelContent = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(0),
                VerticalOptions = new Xamarin.Forms.LayoutOptions { Expands = true },
                Children =
                {
		new BoxView
		{
		    HeightRequest = 10,
		    BackgroundColor = Color.Transparent
		},
		perimeterDescription,
		new BoxView
		{
		    HeightRequest = 10,
		    BackgroundColor = Color.Transparent
		}
		}
            };

            var perimeterToggleButton = new CLImageButton(70, 30, "IxdetecPerimeterToggleCommand", "IxdetecPerimeterToggleImage")
            {
                ImageVerticalLayoutOptions = LayoutOptions.End
            };

            var perimeterInMetersEntry = new Entry
            {
                TextColor = Color.Black,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            perimeterInMetersEntry.SetBinding(Entry.TextProperty, "IxdetecPerimeterInMeters");
            perimeterInMetersEntry.SetBinding(Entry.PlaceholderProperty, "TextIxdetecPerimeterInMetersPlaceholder");
            // A numeric keyboard only limits what the keyboard offers, so the bound
            // IxdetecPerimeterInMeters still receives the entry's text as typed.
            perimeterInMetersEntry.Keyboard = Keyboard.Numeric;

            // The columns are icon (60), a 5-unit gap, the star-sized label, the 70-wide toggle
            // button and a 16-unit right margin. The single Auto row takes the height of its
            // tallest child.
            var defaultView = new Grid
            {
                ColumnDefinitions =
                {
		new ColumnDefinition { Width = 60 },
		new ColumnDefinition { Width = new GridLength(5) },
		new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
		new ColumnDefinition { Width = new GridLength(70) },
		new ColumnDefinition { Width = new GridLength(16) }
		},
                RowDefinitions =
                {
		new RowDefinition
		{
		    Height = GridLength.Auto
		}
		}
            };

            // This grid matches defaultView's columns with the button column removed. The entry in
            // column 2 therefore starts at the same x as the description and reaches the 16-unit
            // margin.
            var editView = new Grid
            {
                ColumnDefinitions =
                {
		new ColumnDefinition { Width = 60 },
		new ColumnDefinition { Width = new GridLength(5) },
		new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
		new ColumnDefinition { Width = new GridLength(16) }
		},
                RowDefinitions =
                {
		new RowDefinition
		{
		    Height = GridLength.Auto
		}
		}
            };

            // When this is false, the outer StackLayout with Spacing 0 leaves only defaultView
            // visible, with no gap left below it.
            editView.SetBinding(Grid.IsVisibleProperty, "PerimeterInMetersVisible");

            defaultView.Children.Add(toggleIconContent, 0, 0);
            defaultView.Children.Add(labelContent, 2, 0);
            defaultView.Children.Add(perimeterToggleButton, 3, 0);

            editView.Children.Add(distanceIconContent, 0, 0);
            editView.Children.Add(perimeterInMetersEntry, 2, 0);

            Content = new StackLayout
            {
                BackgroundColor = Color.Transparent,
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                Padding = 0,
                Children =
                {
		defaultView, editView
		}
            };

            // This replaces the Transparent background set in the initializer just above, so the
            // panel is drawn white.
            Content.BackgroundColor = Color.White;
        }
    }
}
