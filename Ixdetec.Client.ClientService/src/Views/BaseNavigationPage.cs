/*
 * Common base for pages bound to a view model, with the navigation bar hidden and a one-column
 * grid whose auto-sized top row holds a header and whose star-sized second row fills the rest.
 * Subclasses add their controls in SetContent.
 */
using TelraTec.Forms;
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.ViewModels;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Views
{
    public abstract class BaseNavigationPage<T> : ContentPage
        where T : BaseViewModel
    {

        protected Grid LayoutGrid { get; private set; }
        protected T ViewModel { get; private set; }


        protected BaseNavigationPage(T viewModel)
        {

            NavigationPage.SetHasNavigationBar(this, false);

            ViewModel = viewModel;

            BindingContext = viewModel;


            LayoutGrid = new Grid
            {
                ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition
                    {
                        Width = new GridLength (1, GridUnitType.Star)
                    }
                },
                RowDefinitions =
                    new RowDefinitionCollection
                    {
                        new RowDefinition
                        {
                            Height = new GridLength (1, GridUnitType.Auto)
                        },
                        new RowDefinition
                        {
                            Height = new GridLength (1, GridUnitType.Star)
                        }
                    },
                BackgroundColor = Color.White,
                Padding = new Thickness(0),
                RowSpacing = 0,
            };

            // SetBaseContent runs first so that SetContent can use what it builds, such as a
            // scroll view; both are virtual calls made from this constructor, so a subclass's own
            // constructor body has not run yet when they execute.
            SetBaseContent();
            SetContent();

            Content = LayoutGrid;
        }

        protected virtual void SetBaseContent()
        {

        }

        protected abstract void SetContent();

    }
}
