/*
 * Builds a share control: an image bound to ShareButtonImage, with a transparent button stretched
 * over it that runs ShareWizardCommand. The constructor creates the views, and the first layout
 * pass positions them.
 */
using Ixdetec.Client.ClientService.Views.Controls;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.ViewModels.Inbox.Controls
{
    public class ShareIxdetecButton : ContentView
    {
        private AddIxdetecViewModel _viewModel;
        private AbsoluteLayout _layout;
        private CLImageView _baseImage;
        private CLButton _button;
        private bool _initialized;
        private const int BUTTONHEIGHT = 60;

        public ShareIxdetecButton(AddIxdetecViewModel viewModel)
        {
            BindingContext = viewModel;
            _viewModel = viewModel;

            SetLayout();
        }
        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            base.LayoutChildren(x, y, width, height);
            // Bounds are set only on the first pass; later size changes keep that placement.
            if (!_initialized)
            {
                _initialized = true;

                // Centres a 60x60 image: in a 200x100 area it sits at (70, 20).
                var bounds = new Rectangle((width - BUTTONHEIGHT) / 2, (height - BUTTONHEIGHT) / 2, BUTTONHEIGHT, BUTTONHEIGHT);
                AbsoluteLayout.SetLayoutBounds(_baseImage, bounds);
                // The button covers the whole area, so a tap anywhere triggers the command.
                AbsoluteLayout.SetLayoutBounds(_button, new Rectangle(0, 0, width, height));
            }
        }
        private void SetLayout()
        {
            _layout = new AbsoluteLayout();

            // Setup the base image
            _baseImage = new CLImageView();
            _baseImage.SetBinding(Image.SourceProperty, "ShareButtonImage");

            _button = new CLButton
            {
                BackgroundColor = Color.Transparent
            };
            _button.SetBinding(Button.CommandProperty, "ShareWizardCommand");

            _layout.Children.Add(_baseImage);
            // Added after the image, so the transparent button lies on top and receives the taps.
            _layout.Children.Add(_button);

            Content = _layout;
        }
    }
}
