/*
 * Shows the currently chosen Ixdetec type as one row: a fixed icon in a 60-wide gray column, two
 * labels bound to IxdetecTypeText and IxdetecTypeSubText, and a CLImageButton in a 70-wide column
 * before a 16-wide empty margin. The constructor sets the AddIxdetecViewModel as binding context
 * and then builds the layout once, so the labels and button follow the view model's properties
 * while the icon stays as created. The text of both labels can change at run time without
 * rebuilding this control.
 */
using Xamarin.Forms;
using Ixdetec.Client.ClientService.Views.Controls;
using Ixdetec.Client.ClientService.Style;
using static Ixdetec.Client.ClientService.Resources;
using Toasts.Forms.Plugin.Abstractions;

namespace Ixdetec.Client.ClientService.ViewModels.Inbox.Controls
{
    public class IxdetecTypeControl : ContentView
    {
        /// <summary>
        /// Image name handed to Views.Helper.GetImage with a "png" extension; read once in
        /// SetLayout.
        /// </summary>
        readonly string _image;

        public IxdetecTypeControl(string image, AddIxdetecViewModel viewModel)
        {
            // Setting the context before SetLayout means the bindings made there resolve at once
            // against AddIxdetecViewModel.
            BindingContext = viewModel;
            // Must be assigned before SetLayout, which reads it to load the icon.
            _image = image;
            SetLayout();
        }

        private void SetLayout()
        {
            var grid = new Grid
            {
                ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition { Width = new GridLength(60) },
                    new ColumnDefinition { Width = new GridLength(5) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(70) },
                    new ColumnDefinition { Width = new GridLength(16) },
                },
                RowDefinitions = new RowDefinitionCollection
                {
                    new RowDefinition{ Height = GridLength.Auto }
                }
            };

            // The icon is set once from _image rather than bound, so showing a different icon
            // means creating a new control.
            var iconImageView = new CLImageView()
            {
                Source = Views.Helper.GetImage(_image, "png"),
                WidthRequest = 20,
                HeightRequest = 20,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.Center
            };

            var stackType = new StackLayout
            {
                BackgroundColor = Colors.LighterGray,
                WidthRequest = 60,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                    iconImageView
                }
            };

            var layoutLabel = new CLLabel 
            {
                TextColor = Colors.DarkGray,
                Font = Fonts.IxdetecDetailLabel,
                XAlign = TextAlignment.Start, 
                YAlign = TextAlignment.Center
            };
            // A path that does not match a view model property leaves the label empty, as
            // Xamarin.Forms reports binding failures without throwing.
            layoutLabel.SetBinding(CLLabel.TextProperty, "IxdetecTypeText");

            var layoutSubLabel = new CLLabel 
            {
                TextColor = Colors.DarkGray,
                Font = Fonts.IxdetecDetailSmallLabel,
                XAlign = TextAlignment.Start, 
                YAlign = TextAlignment.Center
            };
            layoutSubLabel.SetBinding(CLLabel.TextProperty, "IxdetecTypeSubText");

			// The 10-high transparent boxes above and below the labels give the Auto-height row
			// its vertical breathing room, since the grid itself has no padding.
			var descriptionStack = new StackLayout()
			{
				Orientation = StackOrientation.Vertical,
				Padding = new Thickness(0, 0, 0, 0),
                Children = 
                {
                    new BoxView()
                    {
                        HeightRequest = 10,
                        BackgroundColor = Color.Transparent
                    },
                    layoutLabel,
                    layoutSubLabel,
                    new BoxView()
                    {
                        HeightRequest = 10,
                        BackgroundColor = Color.Transparent
                    }
                },
                VerticalOptions = new LayoutOptions
                {
                    Expands = true
                }
			};

            // The first argument matches the 70-wide column 3 the button is placed in.
            var typeToggleButton = new CLImageButton(70, 30, "IxdetecTypeToggleCommand", "IxdetecTypeToggleImage");
            typeToggleButton.ImageVerticalLayoutOptions = LayoutOptions.End;

            // Columns 1 and 4 are left empty on purpose: 1 is a 5-unit gap after the icon and 4 a
            // 16-unit right margin after the button.
            grid.Children.Add(stackType, 0, 0);
            grid.Children.Add(descriptionStack, 2, 0);
            grid.Children.Add(typeToggleButton, 3, 0);

			Content = grid;
            // Set on the grid after it becomes Content, so the white fills the grid rather than
            // the ContentView itself.
            Content.BackgroundColor = Color.White;
        } 
    }
}
