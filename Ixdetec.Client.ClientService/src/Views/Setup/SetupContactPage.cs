/*
 * Supplies the contact step's overlay for the shared setup layout: a question label beside a
 * switch, in a grid that sits over the background image. The label is bound to TextQuestion and
 * the switch to RequestAccess on the view model passed to the base constructor.
 */
namespace Ixdetec.Client.ClientService.Views.Setup
{
    using Ixdetec.Client.ClientService.Style;
    using Ixdetec.Client.ClientService.ViewModels.Setup;
    using Ixdetec.Client.ClientService.Views.Controls;

    using Xamarin.Forms;

    public class SetupContactPage : BaseSetupPage
    {
        /// <summary>
        /// Both fields are assigned inside AddCustomGrid, which the base constructor calls, so they
        /// are already set when this class's constructor body runs.
        /// </summary>
        private Switch _switch;

        private Label _question;

        public SetupContactPage(SetupContactViewModel viewModel)
            : base(viewModel)
        { }

        protected override void SetContent()
        { }

        internal override Grid AddCustomGrid()
        {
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
                                LineBreakMode = LineBreakMode.WordWrap,
                            };

            _question.SetBinding(Label.TextProperty, "TextQuestion");

            _switch = new Switch { BackgroundColor = Color.Default };
            // Switch.IsToggled binds two-way by default, so flipping the switch writes the new
            // value back to RequestAccess.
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

            // The label and switch sit side by side in the centre cell (1,1), start-aligned within
            // it.
            labelGrid.Children.Add(stackLayout, 1, 1);

            return labelGrid;
        }
    }
}
