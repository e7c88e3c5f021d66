/*
 * Wraps an inbox item as a list cell and derives its display values from the inherited item data
 * and from the active account in App.IxdetecService. Seat figures count the accepted invitees plus
 * the owner, and a Seats value of zero is treated as unlimited. InitialiseActions builds the swipe
 * and tap actions the first time any action property is read, and they are then cached. The
 * actions change nothing in the item itself; they publish ChangeIxdetecStatus or IxdetecDetail
 * messages for other code to handle.
 */
using System;
using System.Linq;
using Ixdetec.Client.ClientService.MessengerHub;
using Ixdetec.Client.ClientService.Model;
using Ixdetec.Client.ClientService.Style;
using Newtonsoft.Json;
using Xamarin.Forms;
using InviteStatus = Ixdetec.Shared.Model.InviteStatus;
using Formatting = Ixdetec.Client.ClientService.Style.Formatting;

namespace Ixdetec.Client.ClientService.ViewModels.Inbox
{
    public class InboxCell : Model.Ixdetec
    {
        /// <summary>
        /// Names of the computed cell properties, each the same as the property it names, for
        /// example "AvatarSource" for AvatarSource.
        /// </summary>
        public static string CellAcceptedNumberColorProperty = "CellAcceptedNumberColor";
        public static string CellAcceptedSeatsImageProperty = "CellAcceptedSeatsImage";
        public static string CellAvailableNumberHiddenProperty = "CellAvailableNumberHidden";
        public static string CellAvailableSeatsHiddenProperty = "CellAvailableSeatsHidden";
        public static string CellDateProperty = "CellDate";
        public static string CellDescriptionColorProperty = "CellDescriptionColor";
        public static string CellOwnerAvatarProperty = "CellOwnerAvatar";
        public static string CellOwnerTextProperty = "CellOwnerText";
        public static string CellSeatsAcceptedProperty = "CellSeatsAccepted";
        public static string CellSeatsAvailableProperty = "CellSeatsAvailable";
        public static string CellUnlimitedHiddenProperty = "CellUnlimitedHidden";
        public static string CellOwnerAvatarSourceProperty = "AvatarSource";
        public static string IsDateVisibleProperty = "IsDateVisible";
        public static string IsSeatVisibleProperty = "IsSeatVisible";

        /// <summary>
        /// Set once InitialiseActions has run. The five action fields below are filled only then
        /// and are not rebuilt if the invite status changes later.
        /// </summary>
        private bool _actionsInitialised;
        private Action _rightAction;
        private Action _leftAction;
        private string _rightActionText;
        private string _leftActionText;
        private Action _selectAction;

        public InboxCell() { }

        /// <summary>
        /// With three invitees whose status is Accepted the result is 4; with no accepted invitees
        /// it is 1.
        /// </summary>
        public int CalculatedSeatsAccepted
        {
            // +1 for the owner.
            get { return Invitees.Count(i => i.InviteStatus == (int)InviteStatus.Accepted) + 1; }
        }

        public int CalculatedSeatsAvailable
        {
            // Seats 10 with 4 accepted (3 invitees plus the owner) gives 6. Seats 0 gives 0
            // instead of a negative count, because zero means no seat limit.
            get { return Seats == 0 ? 0 : Seats - CalculatedSeatsAccepted; }
        }


        public Color CellAcceptedNumberColor
        {
            get { return Formatting.GetColorForStatus(VirtualInviteStatus); }
        }

        public string CellAcceptedSeatsImage
        {
            get
            {
                switch (VirtualInviteStatus)
                {
                    case (int)InviteStatus.Accepted:
                        return Images.SeatIconGreen;
                    case (int)InviteStatus.Declined:
                        return Images.SeatIconRed;
                    default:
                        return Images.SeatIconBlue;
                }
            }
        }

        /// <summary>
        /// True for unlimited events and for full ones; for example, Seats 4 with 4 accepted leaves
        /// 0 available and hides the number.
        /// </summary>
        public bool CellAvailableNumberHidden
        {
            get { return Seats == 0 || CalculatedSeatsAvailable == 0; }
        }

        public bool CellAvailableSeatsHidden
        {
            // The whole available-seats area is hidden only when there is neither a number nor an
            // unlimited marker to show, which happens only for a limited event with no free seats.
            get { return CellAvailableNumberHidden && CellUnlimitedHidden; }
        }

        public string CellDate
        {
            get { return Formatting.FormatDate(Start); }
        }

        public Color CellDescriptionColor
        {
            get { return Formatting.GetColorForStatus(VirtualInviteStatus); }
        }

        public string CellOwnerAvatar
        {
            get
            {
                var user = App.IxdetecService.ActiveAccount.UserId;
                // When the active account owns the item, its own avatar is used. Otherwise the
                // owner's avatar URL is returned, or null when OwnerAvatarUri is null.
                if (OwnerUserId.HasValue && user == OwnerUserId.Value)
                {
                    return App.IxdetecService.ActiveAccount.AvatarUrl;
                }
                return OwnerAvatarUri == null ? null : OwnerAvatarUrl;
            }
        }

        /// <summary>
        /// Cached on the first read of AvatarSource and never reset, so later changes to the
        /// owner's avatar or name do not change the image.
        /// </summary>
        private ImageSource _avatarSource;

        public ImageSource AvatarSource
        {
            get
            {
                if (_avatarSource == null)
                {
                    if (!string.IsNullOrEmpty(CellOwnerAvatar))
                    {
                        // Assigning the string relies on the Xamarin.Forms implicit conversion
                        // from string to ImageSource. Without an avatar, the image is taken from
                        // the owner's display text instead.
                        _avatarSource = CellOwnerAvatar;
                    }
                    else
                    {
                        _avatarSource = Images.GetImageFromDisplayName(CellOwnerText);
                    }
                }
                return _avatarSource;
            }
        }
    

    public string CellOwnerText
    {
        get
        {
            var user = App.IxdetecService.ActiveAccount.UserId;
            if (OwnerUserId.HasValue && user == OwnerUserId.Value)
            {
                return App.IxdetecService.ActiveAccount.DisplayName;
            }
            return OwnerDisplayName;
        }
    }

    public bool IsSeatVisible
    {
        get
        {
            // Map-type details hide the seat row and every other DetailType shows it;
            // IsDateVisible applies the same rule to the date.
            switch (DetailType)
            {
                case (int)Style.DetailType.DetailMap:
                    return false;
                default:
                    return true;
            }
        }
    }

    public bool IsDateVisible
    {
        get
        {
            switch (DetailType)
            {
                case (int)Style.DetailType.DetailMap:
                    return false;
                default:
                    return true;
            }
        }
    }

    public string CellSeatsAccepted
    {
        get { return CalculatedSeatsAccepted.ToString(); }
    }

    public string CellSeatsAvailable
    {
        get { return CalculatedSeatsAvailable.ToString(); }
    }

    public bool CellUnlimitedHidden
    {
        get { return Seats != 0; }
    }

    public Action LeftAction
    {
        get
        {
            // Each action getter first makes sure the actions are built, so reading any one of
            // them fills all five.
            InitialiseActions();
            return _leftAction;
        }
    }

    public Action RightAction
    {
        get
        {
            InitialiseActions();
            return _rightAction;
        }
    }

    public string RightActionText
    {
        get
        {
            InitialiseActions();
            return _rightActionText;
        }
    }

    public string LeftActionText
    {
        get
        {
            InitialiseActions();
            return _leftActionText;
        }
    }

    public Action SelectAction
    {
        get
        {
            InitialiseActions();
            return _selectAction;
        }
    }


        private void InitialiseActions()
        {
            if (_actionsInitialised)
            {
                return;
            }
            // Accept and decline are offered only for current items that the active account does
            // not own; an item with no owner counts as not owned. In every other case the left and
            // right actions and their texts stay null, and only the select action exists.
            if (IsCurrent)
            {
                if (!OwnerUserId.HasValue || OwnerUserId != App.IxdetecService.ActiveAccount.UserId)
                {
                    // only top accept or decline a ixdetec if it is in the future. Otherwise, it is too late!
                    if (VirtualInviteStatus == (int)InviteStatus.Invited || // a simple invite within the future
                        VirtualInviteStatus == (int)InviteStatus.Accepted) // previously accepted but change their mind
                    {
                        _leftActionText = DeclineButtonText;
                        _leftAction = () => OnChangeIxdetecStatus((int)InviteStatus.Declined);
                    }
                    // A Seats value of 0 means unlimited, so accepting is always possible there;
                    // with a limit, at least one free seat is needed.
                    var hasSeatsRemaining = Seats == 0 || SeatsAvailable > 0;
                    // can't accept a ixdetec if you are the ixdetec owner.
                    if (VirtualInviteStatus == (int) InviteStatus.Invited || // a simple invite
                        VirtualInviteStatus == (int)InviteStatus.Declined) // previously declined, changes their mind
                        
                    {
                        if (hasSeatsRemaining)
                        {
                            _rightActionText = AcceptButtonText;
                            _rightAction = () => OnChangeIxdetecStatus((int)InviteStatus.Accepted);
                        }
                    }
                }
            }

            // Built for every item. It returns early while App.IsLoading is set, and it sets that
            // flag itself before publishing, so repeated taps publish only one detail request.
            _selectAction = () =>
            {
                if (App.IsLoading)
                {
                    return;
                }
                App.IsLoading = true;
                IxdetecDetail.Publish(this, IxdetecId, null);
            };
            _actionsInitialised = true;
        }

        private async void OnChangeIxdetecStatus(int status)
        {
            // Publishes the requested status for this item's id; the cell changes nothing locally.
            ChangeIxdetecStatus.Publish(this, IxdetecId, status, true);
        }

    }
}
