/*
 * Builds a square create button from five images stacked on top of each other, with a transparent
 * button above them. The base image is always shown. The what, when, where and who overlays each
 * follow a validity flag on the view model, so the graphic fills in as each flag turns true. The
 * transparent button covers the whole control and runs the view model's CreateWizardCommand. All
 * positions are set once, on the first layout pass, by centring a 60-unit square.
 */
using Xamarin.Forms;
using Ixdetec.Client.ClientService.Views.Controls;
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.Model;

namespace Ixdetec.Client.ClientService.ViewModels.Inbox.Controls

{
	public class CreateIxdetecButton : ContentView
	{
		AddIxdetecViewModel _viewModel;

		AbsoluteLayout _layout;

		CLImageView _baseImage;
		CLImageView _whatImage;
		CLImageView _whenImage;
		CLImageView _whereImage;
		CLImageView _whoImage;

		CLButton _button;

		bool _initialized = false;

		const int BUTTONHEIGHT = 60;

		public CreateIxdetecButton (AddIxdetecViewModel viewModel)
		{
			BindingContext = viewModel;
			_viewModel = viewModel;
			SetLayout ();
		}

		protected override void LayoutChildren (double x, double y, double width, double height)
		{
			base.LayoutChildren (x, y, width, height);

			// Bounds are worked out only once, from the first size received, so later size changes
			// keep the first positions. Example: width 200 and height 100 give a 60-unit square at
			// (70, 20).
			if (!_initialized) {
				_initialized = true;
				Rectangle rect_size = new Rectangle ((width - BUTTONHEIGHT) / 2, (height - BUTTONHEIGHT) / 2, BUTTONHEIGHT, BUTTONHEIGHT);

				AbsoluteLayout.SetLayoutBounds (_baseImage, rect_size);
				AbsoluteLayout.SetLayoutBounds (_whatImage, rect_size);
				AbsoluteLayout.SetLayoutBounds (_whenImage, rect_size);
				AbsoluteLayout.SetLayoutBounds (_whereImage, rect_size);
				AbsoluteLayout.SetLayoutBounds (_whoImage, rect_size);

				// The button spans the full control rather than only the square, so taps anywhere
				// in the control reach the command.
				AbsoluteLayout.SetLayoutBounds (_button, new Rectangle (0, 0, width, height));
			}
		}

		void SetLayout ()
		{ 

			_layout = new AbsoluteLayout ();

			_baseImage = new CLImageView ()
			{
				Source = Images.CreateIxdetecButtonBase,

			};

			_whatImage = new CLImageView ()
			{
				Source = Images.CreateIxdetecButtonWhat,
			};
			_whatImage.SetBinding (
				VisualElement.IsVisibleProperty, 
				"WhatIsValid"
			);

			_whenImage = new CLImageView()
			{
				Source = Images.CreateIxdetecButtonWhen
			};
			_whenImage.SetBinding (
				VisualElement.IsVisibleProperty, 
				"WhenIsValid"
			);

			_whereImage = new CLImageView ()
			{
				Source = Images.CreateIxdetecButtonWhere
			};
			_whereImage.SetBinding (
				VisualElement.IsVisibleProperty, 
				"WhereIsValid"
			);

			_whoImage = new CLImageView ()
			{
				Source = Images.CreateIxdetecButtonWho
			};
			_whoImage.SetBinding (
				VisualElement.IsVisibleProperty, 
				"WhoIsValid"
			);

			_button = new CLButton {
				BackgroundColor = Color.Transparent
			};
			_button.SetBinding (
				Button.CommandProperty, 
				"CreateWizardCommand"
			);
				

			// The order of adding sets the drawing order. The overlays draw above the base, and
			// the button goes last so it sits on top and receives taps.
			_layout.Children.Add (_baseImage);
			_layout.Children.Add (_whatImage);
			_layout.Children.Add (_whenImage);
			_layout.Children.Add (_whereImage);
			_layout.Children.Add (_whoImage);
			_layout.Children.Add (_button);

			Content = _layout;

		}

	}
}
