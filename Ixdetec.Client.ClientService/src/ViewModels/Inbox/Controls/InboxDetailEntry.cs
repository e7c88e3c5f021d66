/*
 * Builds a one-row inbox detail line: a 60-wide gray column holding a bound icon, a 5-unit gap, a
 * star-width column with a bound label, and a 5-unit trailing gap. The binding paths arrive as
 * strings and resolve against whatever binding context the view inherits, so the constructor only
 * records them and builds the layout once. Transparent buttons laid over the icon and label
 * columns pass taps to the supplied action, so the row can be tapped across both columns.
 */
using System;
using Xamarin.Forms;
using Ixdetec.Client.ClientService.Views.Controls;
using Ixdetec.Client.ClientService.Style;
using Toasts.Forms.Plugin.Abstractions;

namespace Ixdetec.Client.ClientService.ViewModels.Inbox.Controls
{
	public class InboxDetailEntry : ContentView
    {
        /// <summary>
        /// Binding paths kept for SetLayout; each is resolved later against the binding context
        /// this view inherits, not against this object.
        /// </summary>
        readonly string _imageBindingProperty;
        readonly string _bindingProperty;
        readonly string _textColorBindingProperty;
        /// <summary>
        /// May be null, in which case the overlay buttons are still placed but have no handler.
        /// </summary>
        readonly Action _action;
        readonly bool _isEnabled;

		public InboxDetailEntry(string imageBindingProperty,
								string textBindingProperty,
                                string textColorBindingProperty,
                                Action action,
                                bool isEnabled = false)
		{
            _imageBindingProperty = imageBindingProperty;
            _bindingProperty = textBindingProperty;
            _textColorBindingProperty = textColorBindingProperty;
			_action = action;
			_isEnabled = isEnabled;
			// Must stay after the field assignments above, because SetLayout reads every one of
			// them.
			SetLayout();
		}

		private void SetLayout()
		{
			var grid = new Grid
			{
				Padding = new Thickness(0, 0, 10, 0),
				ColumnDefinitions = new ColumnDefinitionCollection
				{
					new ColumnDefinition { Width = new GridLength(60) },
					new ColumnDefinition { Width = new GridLength(5) },
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
					new ColumnDefinition { Width = new GridLength(5) }
				},
				RowDefinitions = new RowDefinitionCollection
				{
					new RowDefinition { Height = GridLength.Auto }
				}
			};

			var iconImageView = new CLImageView()
			{
                WidthRequest = 20,
                HeightRequest = 20,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.Center
            };
            // The image binding is set unconditionally, unlike the label bindings below, so a null
            // or empty image path reaches SetBinding as is.
            iconImageView.SetBinding(Image.SourceProperty, _imageBindingProperty);


			var stackType = new StackLayout
			{
                BackgroundColor = Colors.LighterGray,
				WidthRequest = 60,
                MinimumHeightRequest = 60,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Children =
				{
					iconImageView
				}
			};

            var label = new CLLabel
            {
                Font = Fonts.IxdetecDetailLabel,
                MinimumHeightRequest = 60,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                BackgroundColor = Color.White
            };
            // Text and text color are optional: a null or empty path leaves the label's own
            // default (white background, no text) in place.
            if (!string.IsNullOrEmpty(_bindingProperty))
            {
                label.SetBinding(CLLabel.TextProperty, _bindingProperty);
            }
            if (!string.IsNullOrEmpty(_textColorBindingProperty))
            {
                label.SetBinding(CLLabel.TextColorProperty, _textColorBindingProperty);
            }

            // Transparent button that covers the icon cell so a tap there reaches the action.
            var buttonTopL = new Button
            {
                BackgroundColor = Color.Transparent
            };
            if (_action != null)
            {
                buttonTopL.Clicked += (o, e) => _action();
            }

            var buttonTopR = new Button
            {
                BackgroundColor = Color.Transparent
            };
            if (_action != null)
            {
                buttonTopR.Clicked += (o, e) => _action();
            }

			// Order matters: each button is added after the view sharing its cell, so it is
			// stacked on top and receives the taps.
			grid.Children.Add(stackType, 0, 0);
            grid.Children.Add(buttonTopL, 0, 0);
			grid.Children.Add(label, 2, 0);
            grid.Children.Add(buttonTopR, 2, 0);
            BackgroundColor = Color.White;
			Content = grid;
		}
	}
}
