/*
 * Builds the activity list screen: a header with its right button hidden in the top row and,
 * inside the base class's scroll view, a pull-to-refresh list whose items, refresh command and
 * refreshing flag are bound by name to the view model.
 */
using TelraTec.Forms;
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.ViewModels.Activity;
using Ixdetec.Client.ClientService.Views.Controls;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Views.Activity
{
    public class ActivityPage : BaseScrollViewNavigationPage<ActivitiesViewModel>
    {
        public ActivityPage(ActivitiesViewModel viewModel)
            : base(viewModel)
        {

        }

        protected override void SetContent()
        {
            var header = new NavigationHeader(ViewModel, Colors.IxdetecBlue);
            header.RightButtonHidden = true;
            LayoutGrid.Children.Add(header, 0, 0);


            var stackLayout = new StackLayout { Spacing = 10 };
            var list = new ListView();
            list.IsPullToRefreshEnabled = true; ;
            list.HasUnevenRows = true;
            list.SetBinding(ItemsView<Cell>.ItemsSourceProperty, "ActivitySet");
            list.SetBinding(ListView.RefreshCommandProperty, "RefreshCommand");
            list.SetBinding(ListView.IsRefreshingProperty, "IsRefreshing");
            list.ItemTemplate = new DataTemplate(typeof(ActivityCell));
            // Selection is forwarded to SelectCommand and then cleared so the same row can be
            // tapped again; clearing raises ItemSelected once more with a null item, which the
            // check skips.
            list.ItemSelected += (object o, SelectedItemChangedEventArgs e) =>
            {
                if (list.SelectedItem != null)
                {
                    ViewModel.SelectCommand.Execute(e.SelectedItem);
                    list.SelectedItem = null;
                }
            };

            stackLayout.Children.Add(list);
            LayoutScrollView.Content = stackLayout;

        }

    }
}
