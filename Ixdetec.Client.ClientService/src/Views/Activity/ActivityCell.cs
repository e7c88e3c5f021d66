using Ixdetec.Client.ClientService.Style;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Views.Activity
{
    /// <summary>
    /// One row of the activity feed: the sender's picture, the message and when it happened, in the
    /// activity's colour while unread.
    /// </summary>
    public class ActivityCell : ViewCell
    {
        public ActivityCell()
        {
            var image = new Image { WidthRequest = 40, HeightRequest = 40, VerticalOptions = LayoutOptions.Center };
            image.SetBinding(Image.SourceProperty, "ImageUrl");

            var message = new Label { TextColor = Color.Black };
            message.SetBinding(Label.TextProperty, "Message");

            var time = new Label { FontSize = 11 };
            time.SetBinding(Label.TextProperty, "NaturalTimeStamp");
            time.SetBinding(Label.TextColorProperty, "Color");

            View = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(10, 5),
                MinimumHeightRequest = Dimensions.HeightActivityCell,
                Children = { image, new StackLayout { Children = { message, time } } }
            };
        }
    }
}
