/*
 * Fills LayoutGrid with a blue header in row 0 and the message in row 1.
 * RestartViewModel.OnLanguageChanged sets that message.
 */
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.ViewModels.User;
using Ixdetec.Client.ClientService.Views.Controls;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Views.User
{
    /// <summary>
    /// The restart notice: header with the accept button only, and the message.
    /// </summary>
    public class RestartPage : BaseNavigationPage<RestartViewModel>
    {
        public RestartPage(RestartViewModel viewModel)
            : base(viewModel)
        {
        }

        protected override void SetContent()
        {
            // With the left button hidden, the notice is closed through accept, whose command in
            // RestartViewModel calls Dismiss.
            var header = new NavigationHeader(ViewModel, Colors.IxdetecBlue)
            {
                LeftButtonHidden = true
            };
            LayoutGrid.Children.Add(header, 0, 0);

            var message = new CLLabel
            {
                Font = Fonts.Label,
                TextColor = Color.Black,
                Margin = 20
            };
            // This is a plain string equal to RestartViewModel.TextMessagePropertyName, so
            // renaming the property means changing both.
            message.SetBinding(Label.TextProperty, "TextMessage");
            LayoutGrid.Children.Add(message, 0, 1);
        }
    }
}
