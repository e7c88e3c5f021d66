/*
 * Turns a DescriptionHistory model into bindable display strings: description, location text, an
 * invitee summary and a count per invite status. SetProperties derives every value from the held
 * model and assigns it through SetProperty-backed setters, so bound views are notified. Refresh
 * reruns that derivation after the model has changed. Nothing is written back to the model.
 */
using System;
using System.Linq;
using Ixdetec.Client.ClientService.Model;
using static Ixdetec.Client.ClientService.Resources;
using Xamarin.Forms;
using System.Globalization;


namespace Ixdetec.Client.ClientService.ViewModels.Inbox
{
    public class DescriptionHistoryViewModel : BaseViewModel
    {

	public DescriptionHistoryViewModel( INavigation navigation, DescriptionHistory descriptionHistory ) : base( navigation )
	{

	    DescriptionHistory = descriptionHistory;
	    SetProperties();

	}

	void SetProperties()
	{
	    Description = DescriptionHistory.Description;
	    // Location and Invitees must be non-null here, or construction and Refresh throw a
	    // NullReferenceException.
	    Location = DescriptionHistory.Location.Description;
	    var inviteeCount = DescriptionHistory.Invitees.Count;
	    // Exactly one invitee uses the singular text. Any other count, including 0, goes to the
	    // plural text with the number formatted invariantly; for example, 3 invitees gives
	    // MultipleInvitees("3").
	    Invitees = inviteeCount == 1 ? Screens.SingleInvitee() : Screens.MultipleInvitees( inviteeCount.ToString( CultureInfo.InvariantCulture ) );
	    // Only the three listed statuses are counted, so the three counts need not add up to the
	    // invitee total.
	    NumberOfUnansweredInvitees = DescriptionHistory.Invitees.Count( i => i.InviteStatus == InviteeStatus.INVITED ).ToString();
	    NumberOfAcceptedInvitees = DescriptionHistory.Invitees.Count( i => i.InviteStatus == InviteeStatus.ACCEPTED ).ToString();
	    NumberOfDeclinedInvitees = DescriptionHistory.Invitees.Count( i => i.InviteStatus == InviteeStatus.DECLINED ).ToString();
	    // Reset to -1 on every SetProperties call, including Refresh, so any earlier selection is
	    // cleared.
	    SelectedInviteeType = -1;
	}

	/// <summary>
	/// Rebuilds every derived string from the current DescriptionHistory, for example after its
	/// invitees have changed.
	/// </summary>
	public void Refresh()
	{
	    SetProperties();
	}

	#region Properties

	public const string DescriptionHistoryPropertyName = "DescriptionHistory";
	/// <summary>
	/// Assigning a new model here does not call SetProperties. The derived strings keep describing
	/// the old model until Refresh is called.
	/// </summary>
	public DescriptionHistory DescriptionHistory
	{
	    get { return _descriptionHistory; }
	    set { SetProperty( ref _descriptionHistory, value, DescriptionHistoryPropertyName ); }
	}

	int _selectedInviteeType;
	public const string SelectedInviteeTypePropertyName = "SelectedInviteeType";
	public int SelectedInviteeType
	{
	    get { return _selectedInviteeType; }
	    set { SetProperty( ref _selectedInviteeType, value, SelectedInviteeTypePropertyName ); }
	}
			
	string _description;
	public const string DescriptionPropertyName = "Description";
	public string Description
	{
	    get { return _description; }
	    set { SetProperty( ref _description, value, DescriptionPropertyName ); }
	}

	string _location;
	public const string LocationPropertyName = "Location";
	public string Location
	{
	    get { return _location; }
	    set { SetProperty( ref _location, value, LocationPropertyName ); }
	}

	string _invitees;
	public const string InviteesPropertyName = "Invitees";
	public string Invitees
	{
	    get { return _invitees; }
	    set { SetProperty( ref _invitees, value, InviteesPropertyName ); }
	}

	string _numberOfUnansweredInvitees;
	public const string NumberOfUnansweredInviteesPropertyName = "NumberOfUnansweredInvitees";
	public string NumberOfUnansweredInvitees
	{
	    get { return _numberOfUnansweredInvitees; }
	    set { SetProperty( ref _numberOfUnansweredInvitees, value, NumberOfUnansweredInviteesPropertyName ); }
	}

	string _numberOfAcceptedInvitees;
	public const string NumberOfAcceptedInviteesPropertyName = "NumberOfAcceptedInvitees";
	public string NumberOfAcceptedInvitees
	{
	    get { return _numberOfAcceptedInvitees; }
	    set { SetProperty( ref _numberOfAcceptedInvitees, value, NumberOfAcceptedInviteesPropertyName ); }
	}

	string _numberOfDeclinedInvitees;
	public const string NumberOfDeclinedInviteesPropertyName = "NumberOfDeclinedInvitees";
	public string NumberOfDeclinedInvitees
	{
	    get { return _numberOfDeclinedInvitees; }
	    set { SetProperty( ref _numberOfDeclinedInvitees, value, NumberOfDeclinedInviteesPropertyName ); }
	}

	#endregion

	#region overrides

	/// <summary>
	/// This does nothing, so strings built from Screens keep their earlier language until Refresh
	/// rebuilds them.
	/// </summary>
	public override void OnLanguageChanged()
	{
	    
	}

	#endregion

	DescriptionHistory _descriptionHistory;
    }
}
