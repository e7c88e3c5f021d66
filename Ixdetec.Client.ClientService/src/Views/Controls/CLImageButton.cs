/*
 * Makes a tappable image: an Image and a transparent Button share the single cell of a one-by-one
 * Grid, with the Button added second so it lies over the image and takes the taps. Both
 * constructors go through SetLayout, which sizes the cell and the image and sets the bindings; the
 * shorter constructor uses the cell size as the image size. The public properties reach into the
 * image and button that SetLayout created.
 */
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Views.Controls
{
    public class CLImageButton : ContentView
    {
        Image _buttonImage;
        Button _button;

        public CLImageButton(int width, int height, string commandPropertyName, string imagePropertyName = null)
        {
            SetLayout(width, width, height, height, commandPropertyName, imagePropertyName);
        }

        public CLImageButton(int width, int imageWidth, int height, int imageHeight, string commandPropertyName, string imagePropertyName = null)
        {
            SetLayout(width, imageWidth, height, imageHeight, commandPropertyName, imagePropertyName);
        }

        public ImageSource ImageSource
        {
            get { return _buttonImage.Source; }
            set { _buttonImage.Source = value; }
        }

        public string CommandProperty
        {
            // Write-only: rebinds the button's command to another property name of the binding
            // context, replacing any command binding set in SetLayout.
            set { _button.SetBinding(Button.CommandProperty, value); }
        }

        public LayoutOptions ImageVerticalLayoutOptions
        {
            get
            {
                return _buttonImage.VerticalOptions;
            }
            set
            {
                _buttonImage.VerticalOptions = value;
            }
        }

        public LayoutOptions ImageHorizontalLayoutOptions
        {
            get
            {
                return _buttonImage.HorizontalOptions;
            }
            set
            {
                _buttonImage.HorizontalOptions = value;
            }
        }

        void SetLayout(int width, int imageWidth, int height, int imageHeight, string commandPropertyName, string imagePropertyName = null)
        {
            // A positive size gives a fixed cell; zero or a negative value gives a star size that
            // takes the available space, so width 0 inside a star column of a parent grid fills
            // that column.
            var widthRow = width > 0 ? new GridLength(width) : new GridLength(1, GridUnitType.Star);
            var heightRow = height > 0 ? new GridLength(height) : new GridLength(1, GridUnitType.Star);            

            var grid = new Grid()
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition()
                    {
                        Width = widthRow
                    }
                },
                RowDefinitions =
                {
                    new RowDefinition()
                    {
                        Height = heightRow
                    }
                }
            };
            _buttonImage = new Image()
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            // Size requests are set only for positive values, so 0 leaves the image sized by its
            // source and the cell.
            if (imageHeight > 0)
			{
                _buttonImage.HeightRequest = imageHeight;
			}
            if (imageWidth > 0)
            {
                _buttonImage.WidthRequest = imageWidth;
            }
            if (!string.IsNullOrEmpty(imagePropertyName))
            {
                _buttonImage.SetBinding(Image.SourceProperty, imagePropertyName);
            }
            grid.Children.Add(_buttonImage, 0, 0);

            _button = new Button()
            {
                BackgroundColor = Color.Transparent,
                BorderColor = Color.Transparent
            };
            if (!string.IsNullOrEmpty(commandPropertyName))
            {
                _button.SetBinding(Button.CommandProperty, commandPropertyName);
            }
            grid.Children.Add(_button, 0, 0);
            // Only an exact 0 expands the grid; a negative size still gets a star cell but plain
            // Center placement.
            grid.HorizontalOptions = width == 0 ? LayoutOptions.CenterAndExpand : LayoutOptions.Center;
            grid.VerticalOptions = height == 0 ? LayoutOptions.CenterAndExpand : LayoutOptions.Center;

            Content = grid;
        }
    }
}
