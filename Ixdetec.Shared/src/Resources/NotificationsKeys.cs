namespace Ixdetec.Shared.Resources
{
    /// <summary>
    /// Class Notifications.
    /// </summary>
    public struct NotificationsKeys
    {
        /// <summary>
        /// Constant CreateBigIxdetecForOwner.
        /// </summary>
        public const string CreateBigIxdetecForOwner = "Notifications.CreateBigIxdetecForOwner";
    
        /// <summary>
        /// Constant CreateIxdetecForOwner.
        /// </summary>
        public const string CreateIxdetecForOwner = "Notifications.CreateIxdetecForOwner";

        /// <summary>
        /// Constant CreateIxdetecForInvitee.
        /// </summary>
        public const string CreateIxdetecForInvitee = "Notifications.CreateIxdetecForInvitee";

        /// <summary>
        /// Constant CreateSystemIxdetecForInvitee.
        /// </summary>
        public const string CreateSystemIxdetecForInvitee = "Notifications.CreateSystemIxdetecForInvitee";

        /// <summary>
        /// Constant AcceptIxdetecForUser.
        /// </summary>
        public const string AcceptIxdetecForUser = "Notifications.AcceptIxdetecForUser";

        /// <summary>
        /// Constant AcceptYesNoIxdetecForUser.
        /// </summary>
        public const string AcceptYesNoIxdetecForUser = "Notifications.AcceptYesNoIxdetecForUser";

        /// <summary>
        /// Constant AcceptIxdetecForOther.
        /// </summary>
        public const string AcceptIxdetecForOther = "Notifications.AcceptIxdetecForOther";

        /// <summary>
        /// Constant DeclineIxdetecForUser.
        /// </summary>
        public const string DeclineIxdetecForUser = "Notifications.DeclineIxdetecForUser";

        /// <summary>
        /// Constant DeclineYesNoIxdetecForUser.
        /// </summary>
        public const string DeclineYesNoIxdetecForUser = "Notifications.DeclineYesNoIxdetecForUser";

        /// <summary>
        /// Constant DeclineIxdetecForOther.
        /// </summary>
        public const string DeclineIxdetecForOther = "Notifications.DeclineIxdetecForOther";

        /// <summary>
        /// Constant CancelIxdetecForOwner.
        /// </summary>
        public const string CancelIxdetecForOwner = "Notifications.CancelIxdetecForOwner";

        /// <summary>
        /// Constant CancelIxdetecForOther.
        /// </summary>
        public const string CancelIxdetecForOther = "Notifications.CancelIxdetecForOther";

        /// <summary>
        /// Constant InviteMoreBigForOwner.
        /// </summary>
        public const string InviteMoreBigForOwner = "Notifications.InviteMoreBigForOwner";

        /// <summary>
        /// Constant InviteMoreForOwner.
        /// </summary>
        public const string InviteMoreForOwner = "Notifications.InviteMoreForOwner";

        /// <summary>
        /// Constant InviteMoreForInvitee.
        /// </summary>
        public const string InviteMoreForInvitee = "Notifications.InviteMoreForInvitee";

        /// <summary>
        /// Constant InviteMoreForOther.
        /// </summary>
        public const string InviteMoreForOther = "Notifications.InviteMoreForOther";

        /// <summary>
        /// Constant ForwardIxdetecForOwner.
        /// </summary>
        public const string ForwardIxdetecForOwner = "Notifications.ForwardIxdetecForOwner";
                
        /// <summary>
        /// Constant ForwardIxdetecForUser.
        /// </summary>
        public const string ForwardIxdetecForUser = "Notifications.ForwardIxdetecForUser";
        
        /// <summary>
        /// Constant ForwardIxdetecForOther.
        /// </summary>
        public const string ForwardIxdetecForOther = "Notifications.ForwardIxdetecForOther";
                
        /// <summary>
        /// Constant ForwardIxdetecForInvitee.
        /// </summary>
        public const string ForwardIxdetecForInvitee = "Notifications.ForwardIxdetecForInvitee";
        
        /// <summary>
        /// Constant LastSeatTakenForOwner.
        /// </summary>
        public const string LastSeatTakenForOwner = "Notifications.LastSeatTakenForOwner";
        
        /// <summary>
        /// Constant LastSeatTakenForUser.
        /// </summary>
        public const string LastSeatTakenForUser = "Notifications.LastSeatTakenForUser";
        
        /// <summary>
        /// Constant LastSeatTakenForOther.
        /// </summary>
        public const string LastSeatTakenForOther = "Notifications.LastSeatTakenForOther";

        /// <summary>
        /// Constant LastSeatTakenForUndecided.
        /// </summary>
        public const string LastSeatTakenForUndecided = "Notifications.LastSeatTakenForUndecided";

        /// <summary>
        /// Constant SeatBackAvailableForOwner.
        /// </summary>
        public const string SeatBackAvailableForOwner = "Notifications.SeatBackAvailableForOwner";

        /// <summary>
        /// Constant SeatBackAvailableForUndecided.
        /// </summary>
        public const string SeatBackAvailableForUndecided = "Notifications.SeatBackAvailableForUndecided";

        /// <summary>
        /// Constant FreeSeatsAvailableForOwner.
        /// </summary>
        public const string FreeSeatsAvailableForOwner = "Notifications.FreeSeatsAvailableForOwner";
        
        /// <summary>
        /// Constant OneFreeSeatsAvailableForOwner.
        /// </summary>
        public const string OneFreeSeatsAvailableForOwner = "Notifications.OneFreeSeatsAvailableForOwner";
        
        /// <summary>
        /// Constant NewFacebookContact.
        /// </summary>
        public const string NewFacebookContact = "Notifications.NewFacebookContact";
        
        /// <summary>
        /// Constant NewContact.
        /// </summary>
        public const string NewContact = "Notifications.NewContact";
        

        /// <summary>
        /// Constant PasswordHasChanged.
        /// </summary>
        public const string PasswordHasChanged = "Notifications.PasswordHasChanged";
    }
}
