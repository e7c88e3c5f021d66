namespace Ixdetec.Client.ClientService.Views.Setup
{
    using Ixdetec.Client.ClientService.ViewModels.Setup;

    using Xamarin.Forms;

    public class SetupProcessPage : BaseSetupPage
    {
        public SetupProcessPage(SetupProcessViewModel viewModel)
            : base(viewModel)
        {
            this.HideNext = true;
            this.HideBack = true;
        }

        protected override void SetContent()
        { }

        internal override Grid AddCustomGrid()
        {
            // The Color.Default background lets the background image show through this empty grid.
            return new Grid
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
                BackgroundColor = Color.Default,
            };
        }
    }

}
