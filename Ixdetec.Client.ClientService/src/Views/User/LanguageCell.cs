/*
 * Draws one row of a language list. Each bound item supplies Name, FontAttributes and
 * ActivateIcon. A single-row grid 45 units tall places the label in a stretching column and a
 * 20×20 icon in a fixed column, with 5-unit margins on both sides.
 */
using Xamarin.Forms;
using Ixdetec.Client.ClientService.Views.Controls;
using Ixdetec.Client.ClientService.Style;

namespace Ixdetec.Client.ClientService.Views.User
{
    class LanguageCell : ViewCell
    {
        public LanguageCell ()
        {
            var label = new CLLabel
            {
                TextColor = Colors.IxdetecBlue, 
                Font = Fonts.LanguageLabel,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };
            // Font attributes come from the item, so rows in the same list can differ in style,
            // for example normal or bold.
            label.SetBinding(Label.FontAttributesProperty, "FontAttributes");
            label.SetBinding(Label.TextProperty, "Name");

            var image = new CLImageView {
                WidthRequest =                      20,
                HeightRequest =                     20,
                VerticalOptions =                   LayoutOptions.Center,
                HorizontalOptions =                 LayoutOptions.Center,
                Aspect =                            Aspect.AspectFit
            };
            image.SetBinding(Image.SourceProperty, "ActivateIcon");
                
            // Only the star column stretches. On a row 320 wide, the label gets 320 − 5 − 22 − 5 =
            // 288, and the 22-wide column leaves about 1 unit on each side of the centred 20-wide
            // icon.
            var content = new Grid
            {
                ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition { Width = new GridLength (5) },
                    new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength (22) },
                    new ColumnDefinition { Width = new GridLength (5) },
                },
                RowDefinitions =                    new RowDefinitionCollection
                {
                    new RowDefinition{ Height = new GridLength (45) },
                }

            };
            // The arguments are column then row: the label goes in column 1 and the icon in column
            // 2, leaving columns 0 and 3 empty as margins.
            content.Children.Add(label,1, 0);
            content.Children.Add(image, 2, 0);
            content.BackgroundColor = Color.White;

            View = content;
        }
    }
}
