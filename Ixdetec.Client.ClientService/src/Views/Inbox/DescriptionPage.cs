/*
 * Lays out a page for entering a description and a URL. The header goes in row 0 of the base
 * page's LayoutGrid. Row 1 holds a vertical stack with a text editor, a URL editor, a history
 * prompt label and a history list. Each editor sits in a two-column grid whose fixed 60-wide first
 * column holds a small icon on a gray background. The editors, label and list bind by name to
 * DescriptionViewModel properties, and choosing a history entry passes it to the view model's
 * SelectCommand.
 */
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.ViewModels.Inbox;
using Xamarin.Forms;
using Colors=Ixdetec.Client.ClientService.Style.Colors;
using CLImageView=Ixdetec.Client.ClientService.Views.Controls.CLImageView;
using CLLabel=Ixdetec.Client.ClientService.Views.Controls.CLLabel;

namespace Ixdetec.Client.ClientService.Views.Inbox
{
    public class DescriptionPage : BaseNavigationPage<DescriptionViewModel>
    {

        public DescriptionPage(DescriptionViewModel viewModel) 
            : base(viewModel)
        {
        }

        /// <summary>
        /// ViewModel must already be set when this runs, because WizardMode is read at once and the
        /// header is built from it.
        /// </summary>
        protected override void SetContent()
        {
            //Add HeaderView
            var navHeaderView = new NavigationHeader(ViewModel, Colors.IxdetecGreen);
            // Only in wizard mode does the header's right button get the NextCommand name and the
            // next icon; otherwise these two header properties are left untouched.
            if (ViewModel.WizardMode)
            {
                navHeaderView.RightButtonCommand = "NextCommand";
                navHeaderView.CustomButtonRight = Images.NextIconCircle;
            }
            LayoutGrid.Children.Add(navHeaderView, 0, 0);

            var backgroundStackLayout = new StackLayout
            {
                Padding = 0,
                Spacing = 0
            };

            //First Row
            var editorGrid = new Grid()
            {
                Padding = new Thickness(0, 0, 0, 0),
                ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition { Width = 60 },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                },
                RowDefinitions = new RowDefinitionCollection
                {
                    new RowDefinition
                    {
                        // The Auto row takes its height from its cells, here the 200-high editor.
                        // FillAndExpand lets the icon stack stretch to that height.
                        Height = GridLength.Auto
                    }
                }
            };

            var whatImageView = new CLImageView
            {
                Source = Images.IxdetecWhatIcon,
                WidthRequest = 20,
                HeightRequest = 20,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
            };

            // The 60-wide request matches the grid's fixed first column. FillAndExpand spreads the
            // gray background down the whole row rather than only around the 20x20 icon.
            var whatImageStackLayout = new StackLayout
            {
                BackgroundColor = Colors.LighterGray,
                WidthRequest = 60,
                MinimumHeightRequest = 200,
                VerticalOptions = LayoutOptions.FillAndExpand, 
                Children = { whatImageView} 
            };

            var whatDescriptionEditor = new Editor
            {
                HeightRequest = 200,
            };
            // Editor.Text binds two-way by default, so typing writes InnerDescription back to the
            // view model.
            whatDescriptionEditor.SetBinding(Editor.TextProperty, "InnerDescription");

            //Add(Widget, Column, Row) = (0,0) for icon & (1,0) for editor
            editorGrid.Children.Add(whatImageStackLayout, 0, 0);
            editorGrid.Children.Add(whatDescriptionEditor, 1, 0);

            //Second Row
            var urlEditorGrid = new Grid()
            {
                Padding = new Thickness(0, 0, 0, 0),
                ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition { Width = 60 },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                },
                RowDefinitions = new RowDefinitionCollection
                {
                    new RowDefinition
                    {
                        // Same layout as the first row, but the URL editor below requests 150
                        // instead of 200, so this row is shorter.
                        Height = GridLength.Auto
                    }
                }
            };

            var urlImageView = new CLImageView
            {
                Source = Images.WebsiteCircleIcon,
                WidthRequest = 20,
                HeightRequest = 20,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
            };

            var urlImageStackLayout = new StackLayout
            {
                BackgroundColor = Colors.LighterGray,
                WidthRequest = 60,
                MinimumHeightRequest = 200,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children = { urlImageView }
            };

            var urlDescriptionEditor = new Editor
            {
                HeightRequest = 150,
            };

            // Writes the edited URL back to InnerUrl in the same two-way way.
            urlDescriptionEditor.SetBinding(Editor.TextProperty, "InnerUrl");

            //Add(Widget, Column, Row) = (0,0) for icon & (1,0) for editor
            urlEditorGrid.Children.Add(urlImageStackLayout, 0, 0);
            urlEditorGrid.Children.Add(urlDescriptionEditor, 1, 0);

            var pickFromHistoryLabel = new CLLabel()
            {
                BackgroundColor = Colors.IxdetecGreen,
                TextColor = Color.White,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                HeightRequest = 30
            };
            pickFromHistoryLabel.SetBinding(Label.TextProperty, "TextPickFromYourHistory");
            // Visibility follows TextPickFromYourHistoryVisible, so the prompt can be hidden while
            // the history list below stays in place.
            pickFromHistoryLabel.SetBinding(IsVisibleProperty, "TextPickFromYourHistoryVisible");


            var historyStackLayout = new StackLayout
            {
                Padding = new Thickness(10)
            };

            var historyListView = new ListView();
            historyListView.HasUnevenRows = true;

            historyListView.SetBinding(ListView.ItemsSourceProperty, "DescriptionHistorySet");
            // HasUnevenRows lets each DescriptionHistoryCell take its own height instead of a
            // fixed row height.
            historyListView.ItemTemplate = new DataTemplate(typeof(DescriptionHistoryCell));

            // Selection is not cleared here, so picking the row that is already selected raises no
            // new event. e.SelectedItem is passed on with no null check.
            historyListView.ItemSelected += (o, e) => ViewModel.SelectCommand.Execute(e.SelectedItem);

            historyStackLayout.Children.Add(historyListView);

            //Add Rest of stackLayout
            backgroundStackLayout.Children.Add(editorGrid);
            // Children stack top to bottom in the order added: description row, URL row, prompt
            // label, history list.
            backgroundStackLayout.Children.Add(urlEditorGrid);
            backgroundStackLayout.Children.Add(pickFromHistoryLabel);
            backgroundStackLayout.Children.Add(historyStackLayout);
            //Add Content

            LayoutGrid.Children.Add(backgroundStackLayout, 0, 1);
        }

    }
}
