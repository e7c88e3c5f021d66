/*
 * Shows the languages from the Languages path as LanguageCell rows, all 45 high since uneven rows
 * are off. They sit under a header with its right button hidden, and a tapped language is passed
 * to the view model's SelectCommand.
 */
using Xamarin.Forms;


using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.ViewModels.User;
using Ixdetec.Client.ClientService.Views.Controls;

namespace Ixdetec.Client.ClientService.Views.User
{
    public class LanguagePage: BaseScrollViewNavigationPage<LanguagesViewModel>
    {
		public LanguagePage(LanguagesViewModel viewModel)
            :base(viewModel)
        { 
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            App.IxdetecService.TrackScreen(Analytics.Screens.UserSelectLanguage);
        }

        protected override void SetContent()
        {
            var header = new NavigationHeader(ViewModel, Colors.IxdetecBlue)
            {
                RightButtonHidden = true
            };
            LayoutGrid.Children.Add(header, 0, 0);

            var stackView = new StackLayout
            {
                Spacing = 10
            };
            
            var list = new ListView
            {
                HasUnevenRows = false
            };
            list.SetBinding(ItemsView<Cell>.ItemsSourceProperty, "Languages");
            list.ItemTemplate = new DataTemplate(typeof(LanguageCell));            
            // After the command runs the selection is cleared so the same row can be picked again.
            // Clearing it raises ItemSelected once more with a null SelectedItem, which also
            // reaches SelectCommand.
            list.ItemSelected += (object o, SelectedItemChangedEventArgs e) =>
            {
                ViewModel.SelectCommand.Execute(e.SelectedItem);

                list.SelectedItem = null;
            };
            list.RowHeight = 45;
            
            stackView.Children.Add(list);

            LayoutScrollView.Content = stackView;
        }
    }
}
