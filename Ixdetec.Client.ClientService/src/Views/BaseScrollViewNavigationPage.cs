/*
 * Places a scroll view in the content row before SetContent runs, so subclasses fill
 * LayoutScrollView.Content instead of adding children to the grid themselves.
 */
using Ixdetec.Client.ClientService.ViewModels;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Views
{
    public abstract class BaseScrollViewNavigationPage<T> : BaseNavigationPage<T>
        where T : BaseViewModel
    {
        protected ScrollView LayoutScrollView { get; private set; }

        protected BaseScrollViewNavigationPage(T viewModel)
            : base(viewModel)
        {

        }

        protected override void SetBaseContent()
        {
            LayoutScrollView = new ScrollView();
            LayoutGrid.Children.Add(LayoutScrollView, 0, 1);
        }
    }
}
