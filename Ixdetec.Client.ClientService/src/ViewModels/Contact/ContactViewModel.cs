/*
 * Wraps a ContactForList for display. The constructor copies its sub text, selector image, color,
 * display name and short name into backing fields once. IsSelected and IsFixedContact write
 * through to the wrapped contact and recompute the selector image. AvatarSource is built lazily
 * from the contact and cached. ContactCell lays out one list row in a three-column grid bound to
 * these property names, with a Delete context action that hides the bound contact by Id.
 */
using System;
using TelraTec.Forms;
using Ixdetec.Client.ClientService.Views.Controls;
using Ixdetec.Client.ClientService.Style;
using Xamarin.Forms;
using Ixdetec.Client.ClientService.Model;
using System.Net.Http;
using Ixdetec.Client.ClientService.Utilities;

namespace Ixdetec.Client.ClientService.ViewModels.Contact
{
	public class ContactViewModel : BaseViewModel
	{
		#region properties private

		public const string AvatarSourcePropertyName = "AvatarSource";

		ImageSource _avatar;

		ImageSource _avatarSource;

		public const string ContactPropertyName = "Contact";

		private ContactForList _contact;

		public const string SubTextPropertyName = "SubText";

		private string _subText;

		public const string SelectorImagePropertyName = "SelectorImage";

		private string _selectorImage;

		public const string ColorPropertyName = "Color";

		private Color _color;

		public const string DisplayNamePropertyName = "DisplayName";

		private string _displayName;

		public const string ShortNamePropertyName = "ShortName";

		private string _shortName;

		#endregion

		#region contructor

		public ContactViewModel(INavigation navigation, ContactForList contact)
			: base(navigation)
		{
			Contact = contact;
			SetProperties();
		}

		#endregion

		#region private methods

		/// <summary>
		/// The checks run in priority order: a Ixdetecr is green even when a FacebookId is set.
		/// </summary>
		public Color GetColor()
		{
			if (Contact.IsIxdetecr)
			{
				return Colors.IxdetecGreen;
			}

			if (!String.IsNullOrEmpty(Contact.FacebookId))
			{
				return Colors.FacebookBlue;
			}

			// Black is the fallback for contacts with neither flag set.
			return Color.Black;
		}

		/// <summary>
		/// An unselected contact always gets the blue selector whatever its fixed flag is. Orange
		/// appears only when the contact is both selected and fixed.
		/// </summary>
		public string GetSelectorImage()
		{
			if (Contact.IsSelected)
			{
				if (IsFixedContact)
				{
					return Images.ContactSelectedOrange;
				}
				else
				{
					return Images.ContactSelectedBlue;
				}
			}
			else
			{
				return Images.ContactSelectorBlue;
			}
		}

		/// <summary>
		/// Clearing the selection also clears the fixed flag, so a contact cannot stay fixed while
		/// unselected. The image is recomputed after both flags are updated.
		/// </summary>
		public Boolean IsSelected 
		{
			get
			{
				return Contact.IsSelected;
			}
			set
			{
				Contact.IsSelected = value;
				if (!value)
				{
					Contact.IsFixedContact = false;
				}
				SelectorImage = GetSelectorImage();
			}
		}

		/// <summary>
		/// Setting this flag does not select the contact, so the image turns orange only once
		/// IsSelected is also true.
		/// </summary>
		public Boolean IsFixedContact
		{
			get
			{
				return Contact.IsFixedContact;
			}
			set
			{
				Contact.IsFixedContact = value;
				SelectorImage = GetSelectorImage();
			}
		}

		#endregion

		#region overrides

		public override void OnLanguageChanged()
		{
		}

		/// <summary>
		/// Backing fields are set directly, so no change notifications fire during construction.
		/// The values are snapshots: later changes to Contact do not update them, except the
		/// selector image, which the selection setters refresh.
		/// </summary>
		private void SetProperties()
		{
			_subText = Contact.SubText;
			_selectorImage = GetSelectorImage();
			_color = GetColor();
			_displayName = Contact.DisplayName;
			// ?? falls back only on null, so an empty first name stays as the short name rather
			// than the last name.
			_shortName = Contact.Firstname ?? Contact.Lastname;
		}

		#endregion

		#region properties public

		/// <summary>
		/// The source is chosen by priority: raw avatar data, then the avatar URL (converted
		/// implicitly from string), then an image generated from the display name. It is cached
		/// after the first read and is not reset when Contact changes.
		/// </summary>
		public ImageSource AvatarSource
		{
			get
			{
				if (_avatarSource == null)
				{
					if (Contact.AvatarData != null)
					{
						_avatarSource = Images.GetImageFromData(Contact.AvatarData);
					}
					else if (!String.IsNullOrEmpty(Contact.AvatarUrl))
					{
						_avatarSource = Contact.AvatarUrl;
					}
					else
					{
						_avatarSource = Images.GetImageFromDisplayName(Contact.DisplayName);
					}
				}

				return _avatarSource;
			}
		}

		public ContactForList Contact
		{
			get { return _contact; }
			set { SetProperty(ref _contact, value, ContactPropertyName); }
		}

		public string SubText
		{
			get { return _subText; }
			set { SetProperty(ref _subText, value, SubTextPropertyName); }
		}

		public string SelectorImage
		{
			get { return _selectorImage; }
			set { SetProperty(ref _selectorImage, value, SelectorImagePropertyName); }
		}

		public Color Color
		{
			get { return _color; }
			set { SetProperty(ref _color, value, ColorPropertyName); }
		}

		public string DisplayName
		{
			get { return _displayName; }
			set { SetProperty(ref _displayName, value, DisplayNamePropertyName); }
		}

		public string ShortName
		{
			get { return _shortName; }
			set { SetProperty(ref _shortName, value, ShortNamePropertyName); }
		}

		#endregion
	}

	#region cell contact list

	public class ContactCell : ViewCell
	{
		public ContactCell()
		{
			var image = new CircleImage()
			{
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center,
				WidthRequest = Dimensions.SizeIxdetecCellAvatar,
				HeightRequest = Dimensions.SizeIxdetecCellAvatar,
				Aspect = Aspect.Fill,
				BorderThickness = 3
			};

			// These binding paths are property names on ContactViewModel and must match them
			// exactly, or the binding silently shows nothing.
			image.SetBinding(Image.SourceProperty, "AvatarSource");

			var labelContactName = new CLLabel()
			{
				TextColor = Colors.IxdetecBlue,
				Font = Fonts.ContactListName,
				XAlign = TextAlignment.Start,
				HorizontalOptions = new LayoutOptions { Expands = true, Alignment = LayoutAlignment.Fill }
			};

			labelContactName.SetBinding(Label.TextProperty, "DisplayName");
			// The name and sub text both take GetColor's result, so their color follows the
			// contact's type.
			labelContactName.SetBinding(Label.TextColorProperty, "Color");

			var labelSubText = new CLLabel()
			{
				TextColor = Colors.IxdetecBlue,
				Font = Fonts.ContactListSubLabel,
				YAlign = TextAlignment.Start,
				XAlign = TextAlignment.Start
			};

			labelSubText.SetBinding(Label.TextProperty, "SubText");
			labelSubText.SetBinding(Label.TextColorProperty, "Color");

			var layoutContact = new StackLayout()
			{
				Orientation = StackOrientation.Vertical,
				Padding = 5,
				VerticalOptions = new LayoutOptions { Expands = true }
			};

			layoutContact.Children.Add(labelContactName);
			layoutContact.Children.Add(labelSubText);

			var selectorImage = new CLImageView()
			{
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center,
				WidthRequest = Dimensions.SizeContactCellSelector,
				HeightRequest = Dimensions.SizeContactCellSelector,
				Aspect = Aspect.AspectFit,
			};

			selectorImage.SetBinding(Image.SourceProperty, "SelectorImage");

			// Three columns hold the avatar, a star column that takes the remaining width for the
			// name and sub text, and the selector image.
			var layoutMain = new Grid()
			{
				ColumnSpacing = 10,
				Padding = new Thickness(10),
				ColumnDefinitions = 
				{
					new ColumnDefinition { Width = new GridLength(Dimensions.SizeContactCellAvatar) },
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
					new ColumnDefinition { Width = new GridLength(Dimensions.SizeContactCellSelector) }
				}
			};

			layoutMain.Children.Add(image, 0, 0);
			layoutMain.Children.Add(layoutContact, 1, 0);
			layoutMain.Children.Add(selectorImage, 2, 0);

			var menuItem = new MenuItem { Text = "Delete", IsDestructive = true};
			menuItem.Clicked += async (sender, e) => 
			{
				// The cast assumes the cell is bound to a ContactViewModel; any other binding
				// context throws InvalidCastException when Delete is tapped.
				var contactViewModel = (ContactViewModel) BindingContext;
				// The contact is hidden through the service by Id; the cell itself is not removed
				// here.
				App.IxdetecService.HideContact(contactViewModel.Contact.Id);
			};
			ContextActions.Add(menuItem);

			View = layoutMain;
		}
	}

	#endregion
}
