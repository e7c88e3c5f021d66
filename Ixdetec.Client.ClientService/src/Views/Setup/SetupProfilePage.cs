/*
 * Supplies the profile step's overlay: a round image button bound to the view model's Photo, with
 * PhotoCommand passed to it. The button sits in a white grid that covers the background image
 * area.
 */
namespace Ixdetec.Client.ClientService.Views.Setup
{
    using Ixdetec.Client.ClientService.Extensions;
    using Ixdetec.Client.ClientService.Style;
    using Ixdetec.Client.ClientService.ViewModels.Setup;
    using Ixdetec.Client.ClientService.Views.Controls;

    using Xamarin.Forms;

    public class SetupProfilePage : BaseSetupPage
    {
        private CLRoundImageButton _photo;

        public SetupProfilePage(SetupProfileViewModel viewModel)
            : base(viewModel)
        { }

        protected override void SetContent()
        { }

        internal override Grid AddCustomGrid()
        {
            // Star columns 3:1:1:1 and rows 3:1:1 place cell (2,1) right of centre and below the
            // top three fifths. On a 360-by-500 area, column 2 runs from 240 to 300 and row 1 from
            // 300 to 400.
            var grid = new Grid
            {
                ColumnDefinitions =
                    new ColumnDefinitionCollection
                        {
                            new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) },
                            new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                            new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                            new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                        },
                RowDefinitions =
                    new RowDefinitionCollection
                        {
                            new RowDefinition { Height = new GridLength(3, GridUnitType.Star) },
                            new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                            new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }
                        },
                BackgroundColor = Color.White
            };

            // profile photo
            _photo = new CLRoundImageButton("PhotoCommand") {
                BorderThickness = 1,
                BorderColor = Colors.LightGray.WithAlpha(0.5),
                WidthRequest = 150,
                HeightRequest = 150
            };
            // The Photo binding feeds the button's image source, so a new photo in the view model
            // updates the button.
            _photo.SetBinding(Image.SourceProperty, "Photo");

            grid.Children.Add(_photo, 2, 1);

            return grid;
        }
    }

}
