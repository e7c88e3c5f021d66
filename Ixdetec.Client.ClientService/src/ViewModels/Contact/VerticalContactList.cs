/*
 * Shows a horizontal, scrollable strip of contact tiles beside a fixed 60-wide column holding a
 * bound icon, and routes taps to one supplied action. Each assignment to Contacts rebuilds the
 * whole view: a new grid, left column and scroll strip with one ContactControl per contact.
 */
using System;
using Ixdetec.Client.ClientService.Model;
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.ViewModels.Contact.Controls;
using Ixdetec.Client.ClientService.Views.Controls;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.ViewModels.Contact
{
	public class VerticalContactList : ContentView
	{
		private System.Collections.ObjectModel.ObservableCollection<ContactForList> _contacts;
		private readonly Action _action;
		private readonly string _imageBindingProperty;

		/// <summary>
		/// imageBindingProperty is a binding path for the left column's icon, resolved against this
		/// view's BindingContext.
		/// </summary>
		public VerticalContactList(string imageBindingProperty, Action action)
		{
			_action = action;
			_imageBindingProperty = imageBindingProperty;
		}

		public System.Collections.ObjectModel.ObservableCollection<ContactForList> Contacts
		{
			get { return _contacts; }
			set
			{
				_contacts = value;
				SetLayout();
			}
		}

		private void SetLayout()
		{
			var layout = new Grid()
			{
				ColumnDefinitions = new ColumnDefinitionCollection
				{
					new ColumnDefinition {Width = 60},
					new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)}
				},
				RowDefinitions = new RowDefinitionCollection
				{
					new RowDefinition {Height = GridLength.Auto}
				}
			};

			var open = new CLImageView()
			{
				WidthRequest = 20,
				HeightRequest = 20,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.Center
			};
			open.SetBinding(Image.SourceProperty, _imageBindingProperty);

			var left = new StackLayout()
			{
				BackgroundColor = Colors.LighterGray,
				WidthRequest = 60,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.Start,
				Children = {open}
			};
			// Taps on the left column, on the grid as a whole, on each tile and on each tile's
			// button all end in DoAction, so the strip acts as one tap target.
			left.GestureRecognizers.Add(new TapGestureRecognizer(((view, args) =>
			{
				DoAction();
			})));

			var contactList = new StackLayout { Orientation = StackOrientation.Horizontal };
			var scrollView = new ScrollView { Orientation = ScrollOrientation.Horizontal, HorizontalOptions = LayoutOptions.Fill, Content = contactList };
			layout.Children.Add(left, 0, 0);
			layout.Children.Add(scrollView,1, 0);
			layout.GestureRecognizers.Add(new TapGestureRecognizer(((view, args) =>
			{
				DoAction();
			})));

			Content = layout;
			// A null collection still builds the grid and left column but leaves the strip empty.
			if (_contacts != null)
			{
				foreach (var i in _contacts)
				{
					// Each tile gets its own ContactViewModel, built from this view's Navigation
					// and the contact, and DoAction as its button action.
					var v = new ContactControl(new ContactViewModel(Navigation, i), DoAction);
					v.GestureRecognizers.Add(new TapGestureRecognizer(((view, args) =>
					{
						DoAction();
					})));
					contactList.Children.Add(v);
				}
			}
			// The strip is one tile high, so its height follows ControlSize.
			scrollView.HeightRequest = ContactControl.ControlSize;
			scrollView.WidthRequest = contactList.Width;
			Content.BackgroundColor = Color.White;
		}

		private void DoAction()
		{
			_action?.Invoke();
		}
	}
}
