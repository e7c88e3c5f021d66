/*
 * Builds the shared layout for the setup steps. The white root grid's upper star row holds a
 * background image, with an optional page-specific grid laid over it. Its fixed 200-unit lower row
 * holds a back button, a bound header, a next button and a bound detail label. Subclasses supply
 * their own content by overriding AddCustomGrid, which the constructor calls while it builds the
 * layout. They can also hide the arrows through HideBack and HideNext. The constructor gives the
 * view model the page's Navigation and copies its PageType, which SetupPage uses to find pages.
 */
namespace Ixdetec.Client.ClientService.Views.Setup
{
    using Ixdetec.Client.ClientService.Style;
    using Ixdetec.Client.ClientService.ViewModels.Setup;
    using Ixdetec.Client.ClientService.Views.Controls;

    using Xamarin.Forms;

    public class BaseSetupPage : BaseScrollViewNavigationPage<SetupBaseViewModel>
    {
        /// <summary>
        /// The four controls are kept in fields because HideBack, HideNext and LayoutChildren
        /// change them after the constructor has built the layout.
        /// </summary>
        private readonly Label _detailLabel;

        private readonly Label _headerLabel;

        private readonly CLImageButton _backButton;

        private readonly CLImageButton _nextButton;

        public BaseSetupPage(SetupBaseViewModel viewModel)
            : base(viewModel)
        {
            // The binding context is set first, so every string-path binding created below
            // (TextHeader, TextDetail and the command names) resolves against this view model.
            BindingContext = viewModel;
            viewModel.Navigation = Navigation;
            // PageType is copied once here. SetupPage looks up the first child whose PageType
            // equals SelectedPageType, so with duplicates only the earliest page can be reached
            // that way.
            PageType = viewModel.PageType;

            // initialize the grid
            var rootGrid = new Grid { Children = { }, BackgroundColor = Color.White };
            rootGrid.ColumnDefinitions = new ColumnDefinitionCollection { new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) } };
            // Row 0 takes all height left over after the fixed 200-unit row 1. For example, a
            // 600-high grid gives 400 to the image area and 200 to the controls.
            rootGrid.RowDefinitions = new RowDefinitionCollection { new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }, new RowDefinition { Height = 200 } };

            // background image
            var backgroundImage = new Image { Source = viewModel.Image, Aspect = Aspect.AspectFill };
            rootGrid.Children.Add(backgroundImage, 0, 0);

            // custom content
            var customItems = this.AddCustomGrid();
            // AddCustomGrid is a virtual call made from this constructor. An override therefore
            // runs before its own class's constructor body and must not depend on anything that
            // body sets. A null result adds nothing.
            if (customItems != null)
            {
                // The custom grid shares cell (0,0) with the background image and is added after
                // it, so it is drawn on top of the image.
                rootGrid.Children.Add(customItems, 0, 0);
            }

            // itemsGrid fills the 200-unit bottom row. Row 0 sizes to the button bar, row 2 is a
            // fixed 25-unit gap, and the detail label gets whatever is left in row 1.
            var itemsGrid = new Grid
                                {
                                    ColumnDefinitions =
                                        new ColumnDefinitionCollection
                                            {
                                                new ColumnDefinition
                                                    {
                                                        Width = new GridLength(1, GridUnitType.Star)
                                                    }
                                            },
                                    RowDefinitions =
                                        new RowDefinitionCollection
                                            {
                                                new RowDefinition
                                                    {
                                                        Height = new GridLength(1, GridUnitType.Auto)
                                                    },
                                                new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                                                new RowDefinition { Height = new GridLength(25) }
                                            },
                                    BackgroundColor = Color.White,
                                    Padding = new Thickness(10, 2, 10, 0)
                                };


            rootGrid.Children.Add(itemsGrid, 0, 1);

            // Fixed 24-unit side columns hold the 20x20 back and next buttons, and the header
            // takes the remaining width between them.
            var buttonGrid = new Grid
                                 {
                                     ColumnDefinitions =
                                         new ColumnDefinitionCollection
                                             {
                                                 new ColumnDefinition { Width = new GridLength(24) },
                                                 new ColumnDefinition
                                                     {
                                                         Width = new GridLength(1, GridUnitType.Star)
                                                     },
                                                 new ColumnDefinition { Width = new GridLength(24) }
                                             },
                                     RowDefinitions =
                                         new RowDefinitionCollection
                                             {
                                                 new RowDefinition
                                                     {
                                                         Height = new GridLength(1, GridUnitType.Auto)
                                                     }
                                             },
                                     BackgroundColor = Color.White,
                                     Padding = new Thickness(10, 2, 10, 0)
                                 };

            // buttons and header
            _nextButton = new CLImageButton(20, 20, "NextCommand")
                              {
                                  HorizontalOptions = LayoutOptions.Center,
                                  VerticalOptions = LayoutOptions.Center,
                                  ImageSource = Images.NextIconGrey
                              };

            _backButton = new CLImageButton(20, 20, "BackCommand")
                              {
                                  HorizontalOptions = LayoutOptions.Center,
                                  VerticalOptions = LayoutOptions.Center,
                                  ImageSource = Images.BackIconGrey
                              };

            _headerLabel = new CLLabel()
                               {
                                   TextColor = Colors.DarkGray,
                                   Font = Fonts.SplashHeader,
                                   LineBreakMode = LineBreakMode.WordWrap,
                                   VerticalOptions = LayoutOptions.Center,
                                   HorizontalOptions = LayoutOptions.CenterAndExpand,
                                   HeightRequest = 30
                               };
            _headerLabel.SetBinding(Label.TextProperty, "TextHeader");

            // add buttons and header to grid
            buttonGrid.Children.Add(_backButton, 0, 0);
            buttonGrid.Children.Add(_headerLabel, 1, 0);
            buttonGrid.Children.Add(_nextButton, 2, 0);

            itemsGrid.Children.Add(buttonGrid, 0, 0);

            // detail label
            _detailLabel = new Label
                               {
                                   XAlign = TextAlignment.Center,
                                   YAlign = TextAlignment.Center,
                                   TextColor = Colors.DarkGray,
                                   Font = Fonts.SplashDetail,
                                   LineBreakMode = LineBreakMode.WordWrap,
                                   VerticalOptions = LayoutOptions.Center,
                                   HorizontalOptions = LayoutOptions.Center
                               };

            _detailLabel.SetBinding(Label.TextProperty, "TextDetail");

            itemsGrid.Children.Add(_detailLabel, 0, 1);

            // The whole root grid becomes the base scroll view's content, which is why SetContent
            // below stays empty.
            LayoutScrollView.Content = rootGrid;
        }

        // the current page
        public PageType PageType { get; set; }

        protected override void SetContent()
        { }

        // hide or show next/back
        public bool HideBack
        {
            // Write-only: true hides the back button, false shows it again. It can only be used
            // after the base constructor has assigned _backButton. Subclasses set it from their
            // own constructor bodies, which run after this one.
            set
            {
                _backButton.IsVisible = !value;
            }
        }

        public bool HideNext
        {
            set
            {
                // Same rule as HideBack, applied to the next button.
                _nextButton.IsVisible = !value;
            }
        }

        /// <summary>
        /// By default no overlay is added; subclasses return a grid that is placed over the
        /// background image.
        /// </summary>
        internal virtual Grid AddCustomGrid()
        {
            return null;
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            base.LayoutChildren(x, y, width, height);

            // On pages taller than 480 units, the header and detail labels switch to the tall
            // fonts. There is no branch back, so once switched they keep the tall fonts even if a
            // later layout pass is shorter.
            if (Height > 480)
            {
                _headerLabel.Font = Fonts.SplashHeaderTall;
                _detailLabel.Font = Fonts.SplashDetailTall;
            }
        }
    }
}
