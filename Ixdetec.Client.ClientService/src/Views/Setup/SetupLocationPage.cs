namespace Ixdetec.Client.ClientService.Views.Setup
{
    using Ixdetec.Client.ClientService.Style;
    using Ixdetec.Client.ClientService.ViewModels.Setup;
    using Ixdetec.Client.ClientService.Views.Controls;

    using Xamarin.Forms;

    public class SetupLocationPage : BaseSetupPage
    {
        private Switch _switch;

        private Label _question;

        public SetupLocationPage(SetupLocationViewModel viewModel)
            : base(viewModel)
        { }

        protected override void SetContent()
        { }

        internal override Grid AddCustomGrid()
        {
            // The middle auto column takes the stack's width and the two star columns share the
            // rest equally. This centres the question and switch horizontally.
            var labelGrid = new Grid
            {
                ColumnDefinitions =
                    new ColumnDefinitionCollection
                        {
                            new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                            new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) },
                            new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                        },
                RowDefinitions =
                    new RowDefinitionCollection
                        {
                            new RowDefinition { Height = new GridLength(3, GridUnitType.Star) },
                            new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) },
                            new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }
                        },
                BackgroundColor = Color.Default
            };

            // labels
            _question = new CLLabel()
                            {
                                TextColor = Colors.DarkGray,
                                XAlign = TextAlignment.Center,
                                YAlign = TextAlignment.Center,
                                Font = Fonts.SplashHeader,
                                LineBreakMode = LineBreakMode.WordWrap
                            };

            _question.SetBinding(Label.TextProperty, "TextQuestion");

            _switch = new Switch { BackgroundColor = Color.Default };
            // With IsToggled's default two-way binding, the user's choice is written to
            // RequestAccess on this step's view model.
            _switch.SetBinding(Switch.IsToggledProperty, "RequestAccess");

            var stackLayout = new StackLayout
            {
                Spacing = 20,
                VerticalOptions = LayoutOptions.End,
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Start,
                Children = { _question, _switch },
                BackgroundColor = Color.Default
            };

            // Only cell (1,1) holds content; the other cells stay empty and only shape its
            // position.
            labelGrid.Children.Add(stackLayout, 1, 1);

            return labelGrid;
        }
    }

}
