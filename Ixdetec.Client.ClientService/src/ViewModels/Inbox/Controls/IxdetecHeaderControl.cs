/*
 * Draws a detail header with a status-coloured upper band, a light gray lower band, left and right
 * caption buttons across the middle, and a round avatar centred over them. The avatar image and
 * each button's caption, visibility, colour and command come from bindings to the view model. The
 * upper band's colour is read once from IxdetecStatusColor when the layout is built. All positions
 * are set on the first layout pass from the control's size, using a 100-unit avatar and a 50-unit
 * button height.
 */
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.Views.Controls;
using TelraTec.Forms;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.ViewModels.Inbox.Controls
{
	public class IxdetecHeaderControl : ContentView
	{

		DetailIxdetecViewModel _viewModel;

		CircleImage _avatar;
		CLButton _leftbutton;
		CLButton _rightbutton;

		ContentView _upBackground;
		ContentView _downBackground;

		ContentView _leftbuttonBackGround;
		ContentView _rightbuttonBackGround;

		AbsoluteLayout _layout;

		/// <summary>
		/// Guards LayoutChildren so that bounds are assigned only on the first pass, and later size
		/// changes keep those positions.
		/// </summary>
		bool _initialized = false;

		const int AVATARSIZE = 100;
		const int BUTTONHEIGHT = 50;

		public IxdetecHeaderControl (DetailIxdetecViewModel viewModel)
		{
			BindingContext = viewModel;
			_viewModel = viewModel;
			SetLayout ();
		}
		protected override void LayoutChildren (double x, double y, double width, double height)
		{
			base.LayoutChildren (x, y, width, height);

			if (!_initialized) {
				_initialized = true;

				// middle is the bottom edge of the button row. The upper band reaches down to the
				// buttons' lower edge and the lower band starts there. Example: height 200 gives
				// (200 - 50) / 2 + 50 = 125.
				double middle = ((height - BUTTONHEIGHT) / 2) + BUTTONHEIGHT;

				AbsoluteLayout.SetLayoutBounds (_upBackground, new Rectangle (0, 0, width, middle));
				AbsoluteLayout.SetLayoutBounds (_downBackground, new Rectangle (0,  middle, width, height - middle));

				// Each background spans half the width, so the two together fill the row behind
				// the avatar. Each button is narrowed to the space beside the avatar. Example:
				// width 300 gives a left button width of (300 - 100) / 2 = 100, and the right
				// button starts at x = 100 + 100 = 200.
				AbsoluteLayout.SetLayoutBounds (_leftbuttonBackGround, new Rectangle (0, (height - BUTTONHEIGHT) / 2, width / 2, BUTTONHEIGHT));
				AbsoluteLayout.SetLayoutBounds (_leftbutton, new Rectangle (0, (height - BUTTONHEIGHT) / 2, (width - AVATARSIZE) / 2, BUTTONHEIGHT));

				AbsoluteLayout.SetLayoutBounds (_rightbuttonBackGround, new Rectangle (width / 2, (height - BUTTONHEIGHT) / 2, width / 2, BUTTONHEIGHT));
				AbsoluteLayout.SetLayoutBounds (_rightbutton, new Rectangle (((width - AVATARSIZE) / 2) + AVATARSIZE, (height - BUTTONHEIGHT) / 2, (width - AVATARSIZE) / 2, BUTTONHEIGHT));

				AbsoluteLayout.SetLayoutBounds (_avatar, new Rectangle ((width - AVATARSIZE) / 2, (height - AVATARSIZE) / 2, AVATARSIZE, AVATARSIZE));
			}
		}

		void SetLayout() {

			// The status colour is copied when the layout is built, not bound, so a later change
			// to IxdetecStatusColor does not recolour the upper band.
			Color statusColor = _viewModel.IxdetecStatusColor;

			_upBackground = new ContentView {
				BackgroundColor = statusColor,
			};

			_downBackground = new ContentView
			{
				BackgroundColor = Colors.LighterGray,
			};

			_avatar = new CircleImage{

				HeightRequest = AVATARSIZE,
				WidthRequest = AVATARSIZE,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center,
				BorderColor = Color.White,
				BorderThickness = 2,
			};
			_avatar.SetBinding (
						Image.SourceProperty,
						"IxdetecAvatarSource"
					);	

			_leftbutton = new CLButton {
				TextColor = Color.White,
				FontSize = 14
			};
			_leftbutton.SetBinding ( 
				Button.TextProperty,
				"LeftButtonCaption"
			);
			_leftbutton.SetBinding (
				VisualElement.IsVisibleProperty,
				"LeftButtonVisible"
			);
			_leftbutton.SetBinding (
				VisualElement.BackgroundColorProperty,
				"LeftButtonBackColor"
			);
			_leftbutton.SetBinding (
				Button.CommandProperty,
				"LeftButtonCommand"		
			);

			// Each background shares its button's visibility and colour bindings, so hiding a
			// button also clears its half of the row.
			_leftbuttonBackGround = new ContentView();
			_leftbuttonBackGround.SetBinding (
				VisualElement.IsVisibleProperty,
				"LeftButtonVisible"
			);
			_leftbuttonBackGround.SetBinding (
				VisualElement.BackgroundColorProperty,
				"LeftButtonBackColor"
			);

			_rightbutton = new CLButton {
				TextColor = Color.White,
				FontSize = 14
			};
			_rightbutton.SetBinding ( 
				Button.TextProperty,
				"RightButtonCaption"
			);
			_rightbutton.SetBinding (
				VisualElement.IsVisibleProperty,
				"RightButtonVisible"
			);
			_rightbutton.SetBinding (
				VisualElement.BackgroundColorProperty,
				"RightButtonBackColor"
			);
			_rightbutton.SetBinding (
				Button.CommandProperty,
				"RightButtonCommand"		
			);

			_rightbuttonBackGround = new ContentView();
			_rightbuttonBackGround.SetBinding (
				VisualElement.IsVisibleProperty,
				"RightButtonVisible"
			);
			_rightbuttonBackGround.SetBinding (
				VisualElement.BackgroundColorProperty,
				"RightButtonBackColor"
			);



			_layout = new AbsoluteLayout ();

			// Children are added in drawing order: the bands first, then each background beneath
			// its button, and the avatar last so it overlaps the inner ends of both button
			// backgrounds.
			_layout.Children.Add (_upBackground);
			_layout.Children.Add (_downBackground);

			_layout.Children.Add (_leftbuttonBackGround);
			_layout.Children.Add (_leftbutton);

			_layout.Children.Add (_rightbuttonBackGround);
			_layout.Children.Add (_rightbutton);

			_layout.Children.Add (_avatar);

			Content = _layout;

		}
	}
}
