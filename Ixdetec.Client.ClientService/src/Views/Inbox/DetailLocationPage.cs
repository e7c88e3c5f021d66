/*
 * Shows a location as a map image filling the page, with the location description centred in a
 * translucent 30-unit band along its bottom edge. Bounds are set once, on the first layout pass,
 * from the scroll content's height.
 */
using Xamarin.Forms;
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.Views.Controls;
using Ixdetec.Client.ClientService.ViewModels.Inbox;

namespace Ixdetec.Client.ClientService.Views.Inbox
{
    public class DetailLocationPage : BaseScrollViewNavigationPage<DetailLocationViewModel>
    {
        private AbsoluteLayout _layout;

        private Image _mapImage;

        private CLLabel _descriptionLabel;

        private ContentView _backGroundView;

        /// <summary>
        /// Set on the first LayoutChildren pass; later passes, such as after rotation, keep the
        /// first bounds.
        /// </summary>
        private bool _initialized;

        public DetailLocationPage(DetailLocationViewModel viewModel)
            : base(viewModel)
        {}

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            base.LayoutChildren(x, y , width, height);

            if (!_initialized)
            {
                _initialized = true;

                // Uses the scroll content's height instead of the height passed in. For example, a
                // content height of 500 puts the band and label at y 470 with height 30.
                height = LayoutScrollView.Content.Height;

                AbsoluteLayout.SetLayoutBounds(_layout, new Rectangle(0, 0, width, height));
                AbsoluteLayout.SetLayoutBounds(_mapImage, new Rectangle(0,0, width, height));
                AbsoluteLayout.SetLayoutBounds(_backGroundView, new Rectangle(0, height-30, width, 30));
                AbsoluteLayout.SetLayoutBounds(_descriptionLabel, new Rectangle(0, height-30, width, 30));
            }
        }

        protected override void SetContent()
        {
            var header = new NavigationHeader(ViewModel, Colors.IxdetecGreen);
            LayoutGrid.Children.Add(header, 0, 0);

            header.RightButtonHidden = true;

            // Children are drawn in the order added: map first, then the band, then the label on
            // top.
            _layout = new AbsoluteLayout();
            _mapImage = new Image()
            {
                Aspect = Aspect.AspectFill,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            _mapImage.SetBinding(Image.SourceProperty, nameof(ViewModel.LocationMapUrl));

            _descriptionLabel = new CLLabel
            {
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                TextColor = Color.Red,
                BackgroundColor = Color.Transparent
            };
            _descriptionLabel.SetBinding(Label.TextProperty, nameof(ViewModel.LocationDescription));

            _backGroundView = new ContentView { BackgroundColor = Color.FromHex("99FFFFFF") };

            _layout.Children.Add(_mapImage);
            _layout.Children.Add(_backGroundView);
            _layout.Children.Add(_descriptionLabel);

            LayoutScrollView.Content = _layout;
        }
    }
}
