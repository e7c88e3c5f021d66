/*
 * Takes a typed mobile number through validation and parsing with the account's country code,
 * posts it as a mobile UserKey, and on success reloads the user keys, shows an information message
 * and runs the inherited NextCommand to advance the wizard. The whole attempt is gated by
 * SetLoading and always ends by clearing App.IsLoading, so a failed validation or a rejected post
 * leaves the user on this step with the loading flag released. The nested Validator checks that
 * the number is present before applying the phone-number check, and the same country code feeds
 * both the validator and the parser so they judge the number the same way. Texts and the picture
 * are set in the constructor and again on each language change.
 */
using System;
using FluentValidation;
using PhoneNumbers;
using Xamarin.Forms;
using Ixdetec.Client.ClientService.Model;
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.Views;

namespace Ixdetec.Client.ClientService.ViewModels.Setup
{
  /// <summary>
  /// Setup step adding the user's mobile number as a user key. The number is checked (mandatory,
  /// a valid number in international form unless the account's own country is known), sent as a
  /// mobile user key, and the wizard moves on; the server sends the confirmation text message.
  /// </summary>
  public class SetupMobileNumberViewModel : SetupBaseViewModel
  {
    /// <summary>
    /// The name constants below match their properties and are passed to SetProperty when a value
    /// changes.
    /// </summary>
    public const string MobileNumberPropertyName = "MobileNumber";
    private string _mobileNumber;

    public const string TextMobileFieldPlaceholderPropertyName = "TextMobileFieldPlaceholder";
    private string _textMobileFieldPlaceholder;

    public const string TextMobileNumberFormatDescriptionPropertyName = "TextMobileNumberFormatDescription";
    private string _textMobileNumberFormatDescription;

    public const string TextConfirmMobilePropertyName = "TextConfirmMobile";
    private string _textConfirmMobile;

    /// <summary>
    /// Texts are filled right away, so the step shows its captions before any language change
    /// occurs.
    /// </summary>
    public SetupMobileNumberViewModel(INavigation navigation, Action backAction, Action nextAction)
      : base(navigation, PageType.MobileNumber, backAction, nextAction)
    {
      CustomOnLanguageChanged();
    }

    private void CustomOnLanguageChanged()
    {
      Image = Images.SetupMobile;
      TextHeader = Resources.Setup.MobileNumberTitle();
      TextDetail = Resources.Setup.MobileNumberHelptext();
      TextMobileFieldPlaceholder = Resources.Screens.MobileField();
      TextMobileNumberFormatDescription = Resources.Screens.MobileNumberFormatDescription();
      TextConfirmMobile = Resources.Screens.ConfirmMobile();
    }

    public override void OnLanguageChanged()
    {
      CustomOnLanguageChanged();
    }

    #region AddMobileNumberCommand
    /// <summary>
    /// The binding name of AddMobileNumberCommand; the command itself is created on first read and
    /// then kept.
    /// </summary>
    public const string AddMobileNumberCommandPropertyName = "AddMobileNumberCommand";
    private Command _addMobileNumberCommand;

    public Command AddMobileNumberCommand
    {
      get { return _addMobileNumberCommand ?? (_addMobileNumberCommand = new Command(ExecuteAddMobileNumberCommand)); }
    }

    /// <summary>
    /// Runs only when SetLoading() returns true; the finally then clears App.IsLoading however the
    /// try ends, whether validation fails, the post is refused or an exception is thrown.
    /// </summary>
    private async void ExecuteAddMobileNumberCommand()
    {
      if (SetLoading())
      {
        try
        {
          // Read once and used for both validation and parsing, so a number the validator accepted
          // is parsed under the same country.
          var countryCode = App.IxdetecService.ActiveAccount.CountryCode;
          // Only IsValid is read here, so a number that fails validation posts nothing and the
          // step stays open.
          if (new Validator(countryCode).Validate(this).IsValid)
          {
            // Sent in international form (E.164), whatever way the number was typed.
            var number = App.PhoneNumberUtil.Format(App.PhoneNumberUtil.Parse(MobileNumber, countryCode), PhoneNumberFormat.E164);
            // Created and Modified are both set to the same moment in UTC; the key is tied to the
            // active account's user id.
            var userKey = new UserKey
            {
              UserId = App.IxdetecService.ActiveAccount.UserId,
              Key = number,
              KeyType = KeyTypeExtensions.ToStringValue(KeyType.Mobile),
              Created = DateTime.UtcNow,
              Modified = DateTime.UtcNow
            };

            // The follow-up steps run only when the post reports success; NextCommand comes last
            // so the keys are reloaded and the message published before the wizard moves on.
            if (await App.IxdetecService.PostUserKey(userKey))
            {
              MessengerHub.ReloadUserKeys.Publish(this);
              MessengerHub.ShowInformation.Publish(this, Resources.Messages.MobileMessageSent());
              NextCommand.Execute(null);
            }
          }
        }
        finally
        {
          App.IsLoading = false;
        }
      }
    }
    #endregion

    #region public properties

    public string MobileNumber
    {
      get { return _mobileNumber; }
      set { SetProperty(ref _mobileNumber, value, MobileNumberPropertyName); }
    }

    public string TextMobileFieldPlaceholder
    {
      get { return _textMobileFieldPlaceholder; }
      set { SetProperty(ref _textMobileFieldPlaceholder, value, TextMobileFieldPlaceholderPropertyName); }
    }

    public string TextMobileNumberFormatDescription
    {
      get { return _textMobileNumberFormatDescription; }
      set { SetProperty(ref _textMobileNumberFormatDescription, value, TextMobileNumberFormatDescriptionPropertyName); }
    }

    public string TextConfirmMobile
    {
      get { return _textConfirmMobile; }
      set { SetProperty(ref _textConfirmMobile, value, TextConfirmMobilePropertyName); }
    }

    #endregion

    /// <summary>
    /// StopOnFirstFailure means an empty number reports only the mandatory message and never
    /// reaches the phone-number check.
    /// </summary>
    public class Validator : BaseValidator<SetupMobileNumberViewModel>
    {
      /// <summary>
      /// With no country code the phone-number validator gets null, which is also the default when
      /// the validator is built without arguments.
      /// </summary>
      public Validator(string countryCode = null)
      {
        RuleFor(x => x.MobileNumber).Cascade(CascadeMode.StopOnFirstFailure)
          .NotEmpty().WithMessage(Resources.Messages.ValidationMandatory(Resources.Screens.MobileField()))
          .SetValidator(new MobileNumberValidator<string>(countryCode)).WithMessage(Resources.Messages.InvalidPhoneNumber());
      }
    }
  }
}
