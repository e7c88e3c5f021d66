/*
 * Shows the inbox as a pull-to-refresh list laid over a background image, both bound to an
 * InboxListViewModel. The image and the list share the grid's single cell. The nested converter
 * makes the list white when it has items and transparent when it is empty or null, so the
 * background image shows only for an empty inbox. Selecting a row runs the view model's
 * SelectCommand and then clears the selection.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using Ixdetec.Client.ClientService.ViewModels.Inbox;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Views.Inbox.Controls
{
    public class InboxList : ContentView
    {
        public InboxListViewModel ViewModel { get; set; }

        public InboxList(InboxListViewModel viewModel)
        {
            // The view model is kept in ViewModel and also becomes the binding context that every
            // string path below resolves against.
            BindingContext = ViewModel = viewModel;

            var backgroundGrid = new Grid
            {
                ColumnDefinitions = new ColumnDefinitionCollection { new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) } },
                RowDefinitions = new RowDefinitionCollection { new RowDefinition { Height = new GridLength(1, GridUnitType.Star) } }
            };                 

            var backgroundImage = new Image
            {
                Aspect = Aspect.AspectFill
            };

            backgroundImage.SetBinding(Image.SourceProperty, "BackgroundUrl");

            //Set Background Image
            backgroundGrid.Children.Add(backgroundImage, 0, 0);            

            // The list's stack is added to the same cell after the image, so it draws over it.
            var list = new ListView();
            list.HasUnevenRows = true;

            list.IsPullToRefreshEnabled = true;
            list.SetBinding(ListView.ItemsSourceProperty, "Ixdetecs");
            // Both bindings read the Ixdetecs property. The color is recomputed when that property
            // raises a change, not when items are added to the collection it already holds.
            list.SetBinding(VisualElement.BackgroundColorProperty, "Ixdetecs", BindingMode.Default, new ListViewBackgroundColorConverter());
            list.SetBinding(ListView.IsRefreshingProperty, "IsRefreshing");
            list.SetBinding(ListView.RefreshCommandProperty, "RefreshCommand");
            list.ItemTemplate = new DataTemplate(typeof(IxdetecCell));
            list.ItemSelected += (o, e) =>
            {
                // Setting SelectedItem to null below raises ItemSelected again. This check skips
                // that second call, and clearing the selection lets the same row be tapped again.
                if (list.SelectedItem != null)
                {
                    viewModel.SelectCommand.Execute(e.SelectedItem);
                    list.SelectedItem = null;
                }
            };

            //Set ListView
            var contentStackLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                    list
                }
            };            

            //Set Content Streamlayout
            backgroundGrid.Children.Add(contentStackLayout, 0, 0);

            Content = backgroundGrid;
        }

        public class ListViewBackgroundColorConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter,
                    CultureInfo culture)
            {
                // A null value casts to null and yields Transparent. A value of any other type
                // throws InvalidCastException.
                var model = (ObservableCollection<InboxCell>)value;
                if (model == null || model.Count == 0)
                {
                    return Color.Transparent;
                }

                return Color.White;
            }

            public object ConvertBack(object value, Type targetType, object parameter,
                    CultureInfo culture)
            {
                throw new NotSupportedException();
            }
        }
    }

}
