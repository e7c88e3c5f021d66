using Ixdetec.Client.ClientService.Style;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Views.Controls
{
    /// <summary>
    /// One menu row: an optional icon on the left, the text bound to a view model property, an
    /// optional icon on the right, and a transparent button over the whole row bound to a view
    /// model command. Unless hidden, a line is drawn under the row, and above it too on the first
    /// row.
    /// </summary>
    public class MenuButton : ContentView
    {
        readonly CLLabel _label;

        public MenuButton(string textPropertyName, string commandPropertyName, ImageSource leftImage, ImageSource rightImage,
            TextAlignment textAlignment = TextAlignment.Start, bool hideBorders = false, bool firstRow = false)
        {
            var grid = new Grid
            {
                ColumnSpacing = 10,
                RowSpacing = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = GridLength.Auto }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };

            if (leftImage != null)
            {
                grid.Children.Add(new Image { Source = leftImage, VerticalOptions = LayoutOptions.Center }, 0, 1);
            }

            _label = new CLLabel
            {
                Font = Fonts.Label,
                TextColor = Color.White,
                HorizontalTextAlignment = textAlignment,
                VerticalTextAlignment = TextAlignment.Center
            };
            _label.SetBinding(Label.TextProperty, textPropertyName);
            // Without icons the text spans the whole row, so a centred text is centred on it.
            if (leftImage == null && rightImage == null)
            {
                grid.Children.Add(_label, 0, 3, 1, 2);
            }
            else
            {
                grid.Children.Add(_label, 1, 1);
            }

            if (rightImage != null)
            {
                grid.Children.Add(new Image { Source = rightImage, VerticalOptions = LayoutOptions.Center }, 2, 1);
            }

            if (!hideBorders)
            {
                if (firstRow)
                {
                    grid.Children.Add(new BoxView { HeightRequest = 1, Color = Colors.LightGray }, 0, 3, 0, 1);
                }
                grid.Children.Add(new BoxView { HeightRequest = 1, Color = Colors.LightGray }, 0, 3, 2, 3);
            }

            var button = new Button { BackgroundColor = Color.Transparent, BorderColor = Color.Transparent };
            button.SetBinding(Button.CommandProperty, commandPropertyName);
            grid.Children.Add(button, 0, 3, 0, 3);

            Content = grid;
        }

        public Color TextColor
        {
            get { return _label.TextColor; }
            set { _label.TextColor = value; }
        }
    }
}
