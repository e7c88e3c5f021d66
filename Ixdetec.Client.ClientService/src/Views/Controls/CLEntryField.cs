/*
 * Draws a text entry with an optional status icon on its left and recolours that icon from a
 * FluentValidation result. Icon names join the base image name with a colour suffix. The icon
 * starts with the initial colour and switches to green or red when ValidationResult is assigned,
 * because the property-changed handler calls SetValid.
 */
using System.Linq;
using FluentValidation.Results;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Views.Controls
{
	public class CLEntryField : ContentView
	{
		private readonly string _image;
		private CLImageView _imageView;
		private readonly string _entryTextBindingProperty;
		private readonly string _entryPlaceholderPropertyName;
		private readonly string _initImageColor;
		private readonly bool _isPassword;

		public CLEntryField(string image,
			string entryTextBindingProperty,
			string entryPlaceholderPropertyName,
			string initImageColor = "grey",
			bool isPassword = false)
		{
			_image = image;
			_entryTextBindingProperty = entryTextBindingProperty;
			_entryPlaceholderPropertyName = entryPlaceholderPropertyName;
			_initImageColor = initImageColor;
			_isPassword = isPassword;
			SetLayout();
		}

		/// <summary>
		/// Defaults to null and binds two-way; each new non-null value recolours the icon.
		/// </summary>
		public static readonly BindableProperty ValidationResultProperty = BindableProperty.Create<CLEntryField, ValidationResult>(
			p => p.ValidationResult, null, BindingMode.TwoWay, propertyChanged: OnValidationResultChanged);
		public ValidationResult ValidationResult
		{
			get { return (ValidationResult)GetValue(ValidationResultProperty); }
			set { SetValue(ValidationResultProperty, value); }
		}

		public void SetValid(ValidationResult result)
		{
			// Without an image there is no icon to recolour.
			if (_imageView == null)
				return;
			// Valid means no error names this entry's binding path, and an empty error list counts
			// as valid. For example, with path Password, one error whose PropertyName is Password
			// selects the base name plus red.
			var valid = result.Errors.All(v => v.PropertyName != _entryTextBindingProperty);
			_imageView.Source = valid
				? Helper.GetImage(_image + "green", "png")
				: Helper.GetImage(_image + "red", "png");
		}

		private void SetLayout()
		{
			var layout = new Grid()
			{
				Padding = new Thickness(0, 0, 10, 0),
				ColumnDefinitions = new ColumnDefinitionCollection()
				{
					new ColumnDefinition
					{
						Width = 30
					},
					new ColumnDefinition
					{
						Width = new GridLength(1, GridUnitType.Star)
					}
				},
				RowDefinitions = new RowDefinitionCollection()
				{
					new RowDefinition
					{
						Height = GridLength.Auto
					}
				}
			};

			// With no image the first column stays empty but still takes 30 units.
			if (!string.IsNullOrEmpty(_image))
			{
				_imageView = new CLImageView()
				{
					Source = Helper.GetImage(_image + _initImageColor, "png"),
					WidthRequest = 30,
					HeightRequest = 30,
					VerticalOptions = LayoutOptions.CenterAndExpand,
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					Aspect = Aspect.AspectFit
				};
				layout.Children.Add(_imageView, 0, 0);
			}

			var entry = new Entry()
			{
				TextColor = Color.Black,
				VerticalOptions = LayoutOptions.FillAndExpand,
				IsPassword = _isPassword
			};
			// Text and placeholder both bind by path against the inherited BindingContext.
			entry.SetBinding(Entry.TextProperty, _entryTextBindingProperty);
			entry.SetBinding(Entry.PlaceholderProperty, _entryPlaceholderPropertyName);

			layout.Children.Add(entry, 1, 0);
			BackgroundColor = Color.White;
			Content = layout;
		}

		private static void OnValidationResultChanged(BindableObject bindable,
			ValidationResult oldvalue,
			ValidationResult newvalue)
		{
			// A null result is ignored, so the icon keeps its last colour.
			if (newvalue != null)
				((CLEntryField)bindable).SetValid(newvalue);
		}
	}
}
