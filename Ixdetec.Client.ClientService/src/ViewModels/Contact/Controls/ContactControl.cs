/*
 * Builds an 80-unit contact tile from a view model: a round avatar bound to AvatarSource, a
 * centred name label bound to ShortName beneath it, and a transparent button over both that runs
 * the supplied action when tapped. The constructor creates the children through SetLayout, and
 * LayoutChildren places them on the first layout pass.
 */
using System;
using TelraTec.Forms;
using Ixdetec.Client.ClientService.Views.Controls;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.ViewModels.Contact.Controls
{
	public class ContactControl : ContentView
	{
		private AbsoluteLayout _layout;
		private CircleImage _circleImage;
		private CLButton _button;
		/// <summary>
		/// Shared tile edge length, read when the children are created and when they are first
		/// placed; VerticalContactList also sizes its scroll strip from it.
		/// </summary>
		public static int ControlSize = 80;
		private CLLabel _label;
		private readonly Action _action;

		public ContactControl(ContactViewModel contactModel, Action action)
		{
			BindingContext = contactModel;
			_action = action;
			SetLayout();
		}

		private bool _initialized;

		protected override void LayoutChildren(double x, double y, double width, double height)
		{
			base.LayoutChildren(x, y, width, height);
			// Bounds are set only on the first layout pass; later passes keep them.
			if (!_initialized)
			{
				_initialized = true;
				var r = new Rectangle(0, 0, ControlSize, ControlSize);
				// With ControlSize 80 the avatar is (10, 5, 60, 55), so its bottom is 60 and the
				// 20-high label below it spans 60 to 80, filling the tile.
				var avatar = new Rectangle(10, 5, ControlSize - 20, ControlSize - 25);
				AbsoluteLayout.SetLayoutBounds(_circleImage, avatar);
				AbsoluteLayout.SetLayoutBounds(_label, new Rectangle(10, avatar.Bottom, ControlSize - 20, 20));
				AbsoluteLayout.SetLayoutBounds(_button, r);
			}
		}

		private void SetLayout()
		{
			_layout = new AbsoluteLayout();
			_circleImage = new CircleImage()
			{
				BackgroundColor = Color.Transparent,
				HeightRequest = ControlSize,
				WidthRequest = ControlSize,
				HorizontalOptions = LayoutOptions.Center
			};
			_circleImage.SetBinding(CircleImage.SourceProperty, new Binding(nameof(ContactViewModel.AvatarSource)));
			_button = new CLButton()
			{
				BackgroundColor = Color.Transparent,
				TextColor = ClientService.Style.Colors.White
			};
			_button.Clicked += (o, e) =>
			{
				_action?.Invoke();
			};
			_label = new CLLabel()
			{
				XAlign = TextAlignment.Center,
				Font = ClientService.Style.Fonts.Light(12)
			};
			_label.SetBinding(CLLabel.TextProperty, new Binding(nameof(ContactViewModel.ShortName)));

			_layout.Children.Add(_circleImage);
			_layout.Children.Add(_label);
			// The button is added last so it is drawn over the image and label and takes taps
			// across the whole tile.
			_layout.Children.Add(_button);
			Content = _layout;
			Content.BackgroundColor = Color.White;
		}
	}
}
