/*
 * Backs an add-contact form with the entered names, mobile and email, their two validation results
 * and the localized labels the view binds to. Saving runs the FluentValidation rule sets for names
 * and for mobile plus email. It then refuses the active account's own mobile or email, stores the
 * contact through App.IxdetecService, reads it back by its new Id and opens its detail screen.
 * Setting ContactAccessRequested to true marks the active account, saves it and asks the contact
 * manager for access. The two access callbacks publish contact sync messages.
 */
using System;
using Xamarin.Forms;
using Ixdetec.Client.ClientService.Model;
using Ixdetec.Client.ClientService.Views;
using Ixdetec.Client.ClientService.Style;
using FluentValidation;
using FluentValidation.Internal;
using FluentValidation.Results;
using System.Globalization;
using Ixdetec.Client.ClientService.Utilities;

namespace Ixdetec.Client.ClientService.ViewModels.Contact
{
	public class AddContactViewModel : BaseViewModel
	{
		#region Properties

		public const string EmailPropertyName = "Email";

		private string _email;

		public const string MobilePropertyName = "Mobile";

		private string _mobile;

		public const string FirstNamePropertyName = "FirstName";

		private string _firstName;

		public const string LastNamePropertyName = "LastName";

		private string _lastName;

		public const string ContactAccessRequestedPropertyName = "ContactAccessRequested";

		private Boolean _contactAccessRequested;

		public const string ShowContactRequestPropertyName = "ShowContactRequest";

		private Boolean _showContactRequest;

		public const string ContactIdPropertyName = "ContactId";

		private Guid _contactId;

		public const string NamesValidationResultPropertyName = "NamesValidationResult";

		private ValidationResult _namesValidationResult;

		public const string MobileAndMailValidationResultPropertyName = "MobileAndMailValidationResult";

		private ValidationResult _mobileAndMailValidationResult;

		public const string TextFirstNamePlaceholderPropertyName = "TextFirstNamePlaceholder";

		private string _textFirstNamePlaceholder;

		public const string TextLastNamePlaceholderPropertyName = "TextLastNamePlaceholder";

		private string _textLastNamePlaceholder;

		public const string TextEmailPlaceholderPropertyName = "TextEmailPlaceholder";

		private string _textEmailPlaceholder;

		public const string TextMobilePlaceholderPropertyName = "TextMobilePlaceholder";

		private string _textMobilePlaceholder;

		public const string TextOkButtonPropertyName = "TextOkButton";

		private string _textOkButton;

		public const string TextQuestionPropertyName = "TextQuestion";

		private string _textQuestion;

		public const string TextHelpPropertyName = "TextHelp";

		private string _textHelp;

		public string Email
		{
			get { return _email; }
			set { SetProperty(ref _email, value, EmailPropertyName); }
		}

		public string Mobile
		{
			get { return _mobile; }
			set { SetProperty(ref _mobile, value, MobilePropertyName); }
		}

		public string FirstName
		{
			get { return _firstName; }
			set { SetProperty(ref _firstName, value, FirstNamePropertyName); }
		}

		public string LastName
		{
			get { return _lastName; }
			set { SetProperty(ref _lastName, value, LastNamePropertyName); }
		}

		/// <summary>
		/// The side effect runs after every assignment whatever SetProperty does with the value,
		/// but ContactAccessRequestedPropertyChanged acts only when the value is true.
		/// </summary>
		public Boolean ContactAccessRequested
		{
			get { return _contactAccessRequested; }
			set 
			{ 
				SetProperty(ref _contactAccessRequested, value, ContactAccessRequestedPropertyName); 
				ContactAccessRequestedPropertyChanged();
			}
		}

		public Boolean ShowContactRequest
		{
			get { return _showContactRequest; }
			set { SetProperty(ref _showContactRequest, value, ShowContactRequestPropertyName); }
		}

		public Guid ContactId
		{
			get { return _contactId; }
			set { SetProperty(ref _contactId, value, ContactIdPropertyName); }
		}

		public ValidationResult NamesValidationResult
		{
			get { return _namesValidationResult; }
			set { SetProperty(ref _namesValidationResult, value, NamesValidationResultPropertyName); }
		}

		public ValidationResult MobileAndMailValidationResult
		{
			get { return _mobileAndMailValidationResult; }
			set { SetProperty(ref _mobileAndMailValidationResult, value, MobileAndMailValidationResultPropertyName); }
		}

		public string TextFirstNamePlaceholder
		{
			get { return _textFirstNamePlaceholder; }
			set { SetProperty(ref _textFirstNamePlaceholder, value, TextFirstNamePlaceholderPropertyName); }
		}

		public string TextLastNamePlaceholder
		{
			get { return _textLastNamePlaceholder; }
			set { SetProperty(ref _textLastNamePlaceholder, value, TextLastNamePlaceholderPropertyName); }
		}

		public string TextEmailPlaceholder
		{
			get { return _textEmailPlaceholder; }
			set { SetProperty(ref _textEmailPlaceholder, value, TextEmailPlaceholderPropertyName); }
		}

		public string TextMobilePlaceholder
		{
			get { return _textMobilePlaceholder; }
			set { SetProperty(ref _textMobilePlaceholder, value, TextMobilePlaceholderPropertyName); }
		}

		public string TextOkButton
		{
			get { return _textOkButton; }
			set { SetProperty(ref _textOkButton, value, TextOkButtonPropertyName); }
		}

		public string TextQuestion
		{
			get { return _textQuestion; }
			set { SetProperty(ref _textQuestion, value, TextQuestionPropertyName); }
		}

		public string TextHelp
		{
			get { return _textHelp; }
			set { SetProperty(ref _textHelp, value, TextHelpPropertyName); }
		}

		#endregion

		#region validators

		/// <summary>
		/// Rules are grouped into named rule sets, and a caller picks one through
		/// RulesetValidatorSelector so only that set runs. The country code goes to
		/// MobileNumberValidator, so it only matters for the sets that check Mobile.
		/// </summary>
		public class Validator : BaseValidator<AddContactViewModel>
		{
			public struct ValidatorRules
			{
				public static string Names = "Names";
				public static string Email = "Email";
				public static string Mobile = "Mobile";
				public static string MobileAndEmail = "MobileAndEmail";
			}

			public Validator(String countryCode = null)
			{
				// StopOnFirstFailure makes an empty email report only the mandatory message, not
				// the format or length errors as well. The length message shows only the lower
				// bound 4, although 255 is also enforced.
				RuleSet(ValidatorRules.Email, () =>
					{
						RuleFor(x => x.Email)
							.Cascade(CascadeMode.StopOnFirstFailure)
							.NotEmpty().WithMessage(Resources.Messages.ValidationMandatory(Resources.Screens.EmailField()))
							.EmailAddress().WithMessage(Resources.Messages.ValidationEmail())
							.Length(4, 255).WithMessage(Resources.Messages.ValidationLength(Resources.Screens.EmailField(), 4.ToString(CultureInfo.InvariantCulture)));
					}
				);

				RuleSet(ValidatorRules.Mobile, () =>
					{
						RuleFor(x => x.Mobile)
							.Cascade(CascadeMode.StopOnFirstFailure)
							.NotEmpty().WithMessage(Resources.Messages.ValidationMandatory(Resources.Screens.MobileField()))
							.SetValidator(new MobileNumberValidator<String>(countryCode)).WithMessage(Resources.Messages.InvalidPhoneNumber());
					}
				);

				// Repeats the Email and Mobile rules so that one Validate call reports both
				// fields. Edits to the separate Email or Mobile sets have to be mirrored here.
				RuleSet(ValidatorRules.MobileAndEmail, () =>
					{
						RuleFor(x => x.Email)
							.Cascade(CascadeMode.StopOnFirstFailure)
							.NotEmpty().WithMessage(Resources.Messages.ValidationMandatory(Resources.Screens.EmailField()))
							.EmailAddress().WithMessage(Resources.Messages.ValidationEmail())
							.Length(4, 255).WithMessage(Resources.Messages.ValidationLength(Resources.Screens.EmailField(),
								4.ToString(CultureInfo.InvariantCulture)));
						
						RuleFor(x => x.Mobile)
							.Cascade(CascadeMode.StopOnFirstFailure)
							.NotEmpty().WithMessage(Resources.Messages.ValidationMandatory(Resources.Screens.MobileField()))
							.SetValidator(new MobileNumberValidator<String>(countryCode)).WithMessage(Resources.Messages.InvalidPhoneNumber());
					}
				);

				// Each name is checked on its own, so an empty first name and an empty last name
				// both appear in the result.
				RuleSet(ValidatorRules.Names, () =>
					{
						RuleFor(x => x.FirstName)
							.Cascade(CascadeMode.StopOnFirstFailure)
							.NotEmpty().WithMessage(Resources.Messages.ValidationMandatory(Resources.Screens.FirstNameField()));

						RuleFor(x => x.LastName)
							.Cascade(CascadeMode.StopOnFirstFailure)
							.NotEmpty().WithMessage(Resources.Messages.ValidationMandatory(Resources.Screens.LastNameField()));
					}
				);
			}
		}

		#endregion

		#region constructor

		public AddContactViewModel(INavigation navigation) : base(navigation)
		{
			Initialize();
		}

		#endregion

		#region Commands

		/// <summary>
		/// The accept command and OKCommand both end in AddContact.
		/// </summary>
		override protected void ExecuteAcceptCommand()
		{
			AddContact();
		}

		/// <summary>
		/// Writes the backing fields directly so the ContactAccessRequested setter, and its access
		/// request, do not run during construction. The request prompt is shown only while access
		/// has not been requested for the active account.
		/// </summary>
		private void Initialize()
		{
			_showContactRequest = !App.IxdetecService.ActiveAccount.ContactAccessRequested;
			_contactAccessRequested = App.IxdetecService.ActiveAccount.ContactAccessRequested;
		}

		public const string OKCommandPropertyName = "OKCommand";

		private Command _oKCommand;

		public Command OKCommand
		{
			// Created on first read and reused afterwards, so bindings always see the same Command
			// instance.
			get { return _oKCommand ?? (_oKCommand = new Command(ExecuteOKCommand)); }
		}

		private void ExecuteOKCommand()
		{
			AddContact();
		}

		/// <summary>
		/// Both validations run before either result is checked, so the view receives the names
		/// errors and the mobile and email errors together.
		/// </summary>
		async private void AddContact()
		{
			ContactForList contactForList = null;
			// The Names set does not touch Mobile, so this validator is built without a country
			// code.
			var validationContext = new ValidationContext<AddContactViewModel>(this, null, new RulesetValidatorSelector(Validator.ValidatorRules.Names));
			var validator = new Validator();
			var validationResult = validator.Validate(validationContext);
			NamesValidationResult = validationResult;

			validationContext = new ValidationContext<AddContactViewModel>(this, null, new RulesetValidatorSelector(Validator.ValidatorRules.MobileAndEmail));
			// The active account's country code is passed in so the mobile number is validated
			// against it.
			var countryCode = App.IxdetecService.ActiveAccount.CountryCode;
			validator = new Validator(countryCode);
			validationResult = validator.Validate(validationContext);
			MobileAndMailValidationResult = validationResult;

			if (NamesValidationResult.IsValid && MobileAndMailValidationResult.IsValid)
			{
				// This is an exact string comparison with the account's values. Mobile is checked
				// first, so when both mobile and email match only the mobile message is shown.
				if (Mobile == App.IxdetecService.ActiveAccount.Mobile)
				{
					MessengerHub.ShowHUDError.Publish(this, Resources.Screens.NameField(), Resources.Messages.MessageNeedDifferentMobileNumber());
				}
				else if (Email == App.IxdetecService.ActiveAccount.Email)
				{
					MessengerHub.ShowHUDError.Publish(this, Resources.Screens.NameField(), Resources.Messages.MessageNeedDifferentEmail());
				}
				else
				{
					try
					{
						// AddContact stores the contact under the Id it is given and posts it to the server.
						var contact = new Model.Contact { Id = Guid.NewGuid(), Firstname = FirstName, Lastname = LastName, Mobile = Mobile, Email = Email };
						// The contact is read back under the Id generated just above. If
						// RetrieveContact returns null, nothing is navigated to and no error is
						// shown.
						await App.IxdetecService.AddContact(contact);
						contactForList = App.IxdetecService.RetrieveContact(contact.Id);

						if (contactForList != null)
						{
							ContactId = contactForList.Id;
							var contactViewModel = new ContactViewModel(Navigation, contactForList);
							var contactDetailPage = new Views.Contact.ContactDetailScreen(contactViewModel);
							await Navigation.PushAsync(contactDetailPage);
						}
					}
					catch (Exception ex)
					{
						// Any exception from storing, retrieving or navigating ends up here and is
						// shown as a HUD error carrying the exception message.
						MessengerHub.ShowHUDError.Publish(this, "Contact", ex.Message);
					}
				}
			}
		}

		#endregion

		#region Override methods

		/// <summary>
		/// Reassigns every label and placeholder from the resources so bound views pick up the
		/// current language through change notification.
		/// </summary>
		override public void OnLanguageChanged()
		{
			TextTitle = Resources.Screens.AddContact();
			TextFirstNamePlaceholder = Resources.Screens.FirstNameField();
			TextLastNamePlaceholder = Resources.Screens.LastNameField();
			TextEmailPlaceholder = Resources.Screens.EmailField();
			TextMobilePlaceholder = Resources.Screens.MobileField();
			TextOkButton = Resources.Screens.Save();
			TextQuestion = Resources.Setup.ContactQuestion();
			TextHelp = Resources.Setup.ContactHelptext();
		}

		#endregion

		#region Property Change methods

		/// <summary>
		/// Setting false does nothing, so the account flag is not cleared here. The flag is saved
		/// before access is requested. The first callback publishes a full contact sync and the
		/// second a sync from the server only.
		/// </summary>
		private void ContactAccessRequestedPropertyChanged()
		{
			if (ContactAccessRequested)
			{
				MessengerHub.ShowHUD.Publish(this);
				App.IxdetecService.ActiveAccount.ContactAccessRequested = true;
				App.IxdetecService.SaveActiveAccount();
				App.IxdetecService.ContactManager.RequestAccess(() => 
				{ MessengerHub.SyncAllContacts.Publish(this, false, false, false); }, 
				() => 
				{ MessengerHub.SyncContactsFromServer.Publish(this, false); });
			}
		}

		#endregion
	}
}
