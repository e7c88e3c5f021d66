/*
 * Supplies the welcome step, whose overlay is a list bound to the view model's Items and drawn
 * with RebindableTextViewCell cells. Choosing an entry is routed to SelectedItemCommand through
 * the list's SelectedCommand binding. The back arrow is hidden from the constructor body, after
 * the base constructor has created it, so only the next arrow remains.
 */
namespace Ixdetec.Client.ClientService.Views.Setup
{
    using Ixdetec.Client.ClientService.Style;
    using Ixdetec.Client.ClientService.ViewModels.Setup;
    using Ixdetec.Client.ClientService.Views.Controls;

    using Xamarin.Forms;

    using Grid = Xamarin.Forms.Grid;

    public class SetupWelcomePage : BaseSetupPage
    {
        public SetupWelcomePage(SetupWelcomeViewModel viewModel)
            : base(viewModel)
        {
            this.HideBack = true;
        }

        protected override void SetContent()
        {
        }

        internal override Xamarin.Forms.Grid AddCustomGrid()
        {
            // Three equal columns and a 3:1:1 row split put the list in the centre cell (1,1).
            // That cell is a third of the width wide and starts three fifths of the way down.
            var welcomeGrid = new Grid
                                  {
                                      ColumnDefinitions =
                                          new ColumnDefinitionCollection
                                              {
                                                  new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                                                  new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                                                  new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                                              },
                                      RowDefinitions =
                                          new RowDefinitionCollection
                                              {
                                                  new RowDefinition
                                                      {
                                                          Height = new GridLength(3, GridUnitType.Star)
                                                      },
                                                  new RowDefinition
                                                      {
                                                          Height = new GridLength(1, GridUnitType.Star)
                                                      },
                                                  new RowDefinition
                                                      {
                                                          Height = new GridLength(1, GridUnitType.Star)
                                                      }
                                              },
                                      BackgroundColor = Color.Default
                                  };

            // The list asks for 150 units of height, aligned to the top of its cell. Uneven rows
            // let each cell size to its content. Separators are hidden and the background is left
            // at Color.Default, so the image behind stays visible.
            var listView = new CLListView<ListItem>(false)
                               {
                                   ItemTemplate = new DataTemplate(typeof(RebindableTextViewCell)),
                                   VerticalOptions = LayoutOptions.Start,
                                   HasUnevenRows = true,
                                   HeightRequest = 150,
                                   SeparatorVisibility = SeparatorVisibility.None,
                                   BackgroundColor = Color.Default,
                               };
            listView.SetBinding(CLListView<ListItem>.ItemsSourceProperty, "Items");
            // Selection handling stays in the view model, because the list's SelectedCommand is
            // bound to SelectedItemCommand.
            listView.SetBinding(CLListView<ListItem>.SelectedCommandProperty, "SelectedItemCommand");
            welcomeGrid.Children.Add(listView, 1, 1);

            return welcomeGrid;
        }
    }

}
