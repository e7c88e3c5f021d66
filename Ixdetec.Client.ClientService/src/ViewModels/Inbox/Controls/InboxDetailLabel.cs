/*
 * Builds one tappable detail row from binding paths, which resolve against the BindingContext the
 * row inherits. The constructor stores the image names and paths, then builds everything once in
 * SetLayout. The row has three columns: a grey 70-wide tile with a fixed leading icon, a label
 * bound to the given path, and an optional right icon. When a command path is given, transparent
 * buttons bound to that command cover the whole row.
 */
using Xamarin.Forms;
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.Views;
using Ixdetec.Client.ClientService.Views.Controls;

namespace Ixdetec.Client.ClientService.ViewModels.Inbox.Controls
{
	/// <summary>
	/// Leading icon and label always appear; the right icon and the tap targets exist only when a
	/// command path is supplied.
	/// </summary>
	public class InboxDetailLabel : ContentView
	{
		private readonly string _image;
		private readonly string _labelBindingProperty;
		private readonly string _rightimage;
		private readonly string _rightImageBindingProperty;
		private readonly string _commandPropertyName;
		private Grid _layoutGrid;
		
		/// <summary>
		/// Only image and labelBindingProperty are required; the other three may be null or empty,
		/// which turns off the right icon or the tap handling.
		/// </summary>
		public InboxDetailLabel (string image, string labelBindingProperty, string rightimage = null, string rightImageBindingProperty=null, string commandPropertyName=null)
		{
			_image = image;
			_labelBindingProperty = labelBindingProperty;
			_rightimage = rightimage;
			_rightImageBindingProperty=rightImageBindingProperty;
			_commandPropertyName = commandPropertyName;

			SetLayout ();
		}

		void SetLayout()
		{
			_layoutGrid = new Grid {
				ColumnDefinitions={
					new ColumnDefinition{ Width = 70 },		//Leading image
					new ColumnDefinition{ Width = new GridLength (1, GridUnitType.Star)},
					new ColumnDefinition{ Width =34 },		//Right Margin with chevron
				},
				RowDefinitions = {
					new RowDefinition {Height = GridLength.Auto}
				}
			};
			
			// Leading icon is centred inside the grey tile, which is the tile's only child.
			var image = new CLImageView {
				Source = Helper.GetImage(_image, "png"),
				WidthRequest = 20,
				HeightRequest = 20,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.Center
			};

			var detailStackLayout = new StackLayout
			{
				BackgroundColor=Colors.LighterGray,
				WidthRequest=70,
				MinimumHeightRequest=70,
				HeightRequest=70,
				VerticalOptions= LayoutOptions.FillAndExpand,
				Children = {
					image
				}
			};

			var label = new CLLabel
			{
				TextColor = Colors.DarkGray,
				Font = Fonts.IxdetecDetailLabel,
				VerticalOptions=LayoutOptions.CenterAndExpand,
				HorizontalOptions=LayoutOptions.StartAndExpand,
			};
			// The path is resolved later against the inherited BindingContext, so a wrong name
			// leaves the label empty rather than failing.
			label.SetBinding (Label.TextProperty, _labelBindingProperty);

			_layoutGrid.Children.Add (detailStackLayout, 0, 0);
			_layoutGrid.Children.Add (label, 1, 0);

			// A right image or right-image binding is ignored unless a command path is also
			// present, because this whole block is skipped without one.
			if (!string.IsNullOrEmpty (_commandPropertyName))
			{
				if (!string.IsNullOrEmpty (_rightimage) || !string.IsNullOrEmpty (_rightImageBindingProperty))
				{
					// Reassigning the local is harmless: the leading icon is already held by
					// detailStackLayout.
					image = new CLImageView
					{
						WidthRequest = 20,
						HeightRequest = 20,
						VerticalOptions = LayoutOptions.CenterAndExpand,
						HorizontalOptions = LayoutOptions.Start
					};

					// A fixed right image takes precedence; the binding path is used only when no
					// fixed name was given.
					if (!string.IsNullOrEmpty (_rightimage))
					{
						image.Source = Helper.GetImage(_rightimage, "png");
					}
					else
					{
						image.SetBinding(Image.SourceProperty, _rightImageBindingProperty);
					}

					_layoutGrid.Children.Add (image, 2, 0);
				}

				// One transparent button per column, all bound to the same command, so a tap
				// anywhere on the row runs it.
				var button = new Button
				{
					BackgroundColor=Color.Transparent,
					VerticalOptions=LayoutOptions.FillAndExpand,
					HorizontalOptions=LayoutOptions.FillAndExpand,
				};

				button.SetBinding (Button.CommandProperty, _commandPropertyName);

				var button1 = new Button
				{
					BackgroundColor = Color.Transparent,
					VerticalOptions = LayoutOptions.FillAndExpand,
					HorizontalOptions = LayoutOptions.FillAndExpand,
				};

				button1.SetBinding (Button.CommandProperty, _commandPropertyName);

				var button2 = new Button
				{
					BackgroundColor = Color.Transparent,
					VerticalOptions = LayoutOptions.FillAndExpand,
					HorizontalOptions = LayoutOptions.FillAndExpand,
				};

				button2.SetBinding (Button.CommandProperty, _commandPropertyName);

				// The buttons are added after the icon and label, so they sit on top and receive
				// the taps.
				_layoutGrid.Children.Add (button, 0, 0);
				_layoutGrid.Children.Add (button1, 1, 0);
				_layoutGrid.Children.Add (button2, 2, 0);
			}
			Content = _layoutGrid;
		}
	}
}
