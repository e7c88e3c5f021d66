/*
 * Displays the invitees that have one status as a colored count box, a horizontally scrolling row
 * of InviteeControls and a "next" arrow. The whole layout is rebuilt each time Invitees is
 * assigned; before the first assignment Content is unset. When the list is non-empty, taps on the
 * box, each invitee, the arrow, the grid and the view itself all call the callback. An empty or
 * null list shows 0 and is not tappable. The view-level recognizer is kept in _viewTap so that a
 * rebuild replaces it instead of stacking another one.
 */
using System;
using Xamarin.Forms;
using System.Collections.ObjectModel;
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.ViewModels.Contact.Controls;
using Ixdetec.Client.ClientService.Views;
using Ixdetec.Client.ClientService.Views.Controls;
using Ixdetec.Client.ClientService.Model;
using Ixdetec.Shared.Model;
using Invitee = Ixdetec.Client.ClientService.Model.Invitee;


namespace Ixdetec.Client.ClientService.ViewModels.Inbox
{
    public class VerticalInviteesList : ContentView
    {
        /// <summary>
        /// No layout is built here; the control stays blank until Invitees is set.
        /// </summary>
        public VerticalInviteesList(InviteStatus forstatus, System.Action action)
        {
            _action = action;
            _inviteStatus = forstatus;
        }

        ObservableCollection<Invitee> _invitees;

        public ObservableCollection<Invitee> Invitees
        {
            get { return _invitees; }
            // Only reassignment rebuilds the view. Adding to or removing from the same
            // ObservableCollection changes nothing on screen, because no CollectionChanged handler
            // is attached.
            set
            {
                _invitees = value;
                SetLayout();
            }
        }

        private void SetLayout()
        {
            // A null list and an empty list are treated the same: no arrow, no invitee controls
            // and no tap handlers.
            var isEnabled = (_invitees != null && _invitees.Count > 0);

            var grid = new Grid
            {
                ColumnDefinitions =
                {
		new ColumnDefinition { Width = 70},
		new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star)},
		new ColumnDefinition { Width = new GridLength(34)},
		},
                RowDefinitions =
                {
		     new RowDefinition { Height = GridLength.Auto }
		}
            };
            // Background and text colors come from the status's integer value, so each status list
            // gets its own color scheme.
            var countBox = new StackLayout
            {
                BackgroundColor = Formatting.GetBackgroundColorForStatus(_inviteStatus.ToIntValue()),
                HeightRequest = 70,
                WidthRequest = 70,

            };

            // A null list shows "0" instead of throwing.
            var numberLabel = new CLLabel
            {
                Font = Fonts.Medium(20),
                TextColor = Formatting.GetTextColorForStatus(_inviteStatus.ToIntValue()),
                HeightRequest = 40,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                Text = (_invitees?.Count ?? 0).ToString()
            };
            countBox.Children.Add(numberLabel);

            var statusLabel = new CLLabel
            {
                Font = Fonts.Medium(10),
                TextColor = Formatting.GetTextColorForStatus(_inviteStatus.ToIntValue()),
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                Text = StatusDescription
            };
            countBox.Children.Add(statusLabel);

            if (isEnabled)
                countBox.GestureRecognizers.Add(new TapGestureRecognizer((view, args) =>
                {
                    DoAction();
                }));

            var descriptionTable = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
            };

            var scrollView = new ScrollView
            {
                Orientation = ScrollOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Fill,
                Content = descriptionTable,

            };


            if (isEnabled)
            {

                // Every invitee control runs the same callback, and the tapped invitee is not
                // passed to it.
                foreach (var invit in _invitees)
                {
                    var control = new InviteeControl(invit);
                    control.GestureRecognizers.Add(new TapGestureRecognizer((view, args) =>
                    {
                        DoAction();
                    }));
                    descriptionTable.Children.Add(control);
                }
            }

            // Without this arrow, the 34-unit third column stays empty.
            if (isEnabled)
            {
                var right = new CLImageView
                {

                    
                    WidthRequest = 20,
                    HeightRequest = 20,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalOptions = LayoutOptions.Start,
                    Source = Images.NextIconGrey
                };

                right.GestureRecognizers.Add(new TapGestureRecognizer((view, args) =>
                {
                    DoAction();
                }));

                grid.Children.Add(right, 2, 0);
            }

            grid.Children.Add(countBox, 0, 0);
            grid.Children.Add(scrollView, 1, 0);

            if (isEnabled)
            {
                grid.GestureRecognizers.Add(new TapGestureRecognizer((view, args) =>
                {
                    DoAction();
                }));
            }

            Content = grid;
            Content.BackgroundColor = Color.White;

            // Recognizers on the old grid are discarded along with it when Content is replaced.
            // Recognizers on this ContentView survive rebuilds, so the previous one is removed
            // first. Without this, three assignments would leave three view-level recognizers,
            // each calling the action.
            if (_viewTap != null)
            {
                GestureRecognizers.Remove(_viewTap);
                _viewTap = null;
            }

            if (isEnabled)
            {
                _viewTap = new TapGestureRecognizer((view, args) =>
                {
                    DoAction();
                });
                GestureRecognizers.Add(_viewTap);
            }

        }

        /// <summary>
        /// A null callback turns every tap into a no-op.
        /// </summary>
        private void DoAction()
        {
            if (_action != null)
            {
                _action();
            }
        }

        /// <summary>
        /// The caption under the count comes from the status. Any status other than the three
        /// handled returns an empty string, so only the number shows.
        /// </summary>
        private string StatusDescription
        {
            get
            {
                switch (_inviteStatus)
                {
                    case InviteStatus.Accepted:
                        return Ixdetec.Client.ClientService.Resources.Screens.InviteeListStatusAccepted();

                    case InviteStatus.Declined:
                        return Ixdetec.Client.ClientService.Resources.Screens.InviteeListStatusDeclined();

                    case InviteStatus.Invited:
                        return Ixdetec.Client.ClientService.Resources.Screens.InviteeListStatusUnAnswered();

                    default:
                        return string.Empty;
                }

            }

        }
        private readonly Action _action;
        InviteStatus _inviteStatus;
        /// <summary>
        /// This holds the view-level recognizer added by the latest SetLayout, or null if that list
        /// was empty.
        /// </summary>
        TapGestureRecognizer _viewTap;
    }
}
