/*
 * Lets the user set a new password for the active account. Password1 and Password2 are checked by
 * the nested Validator each time accept runs, and only a passing result sends Password1 to
 * App.IxdetecService.SaveActiveAccount and pops the screen. OnLanguageChanged fills the title and
 * placeholders from Resources. The Validator reads its messages from the same Resources when it is
 * constructed, so they follow the language current at accept time.
 */
using System;
using Xamarin.Forms;
using Ixdetec.Client.ClientService.Views;
using FluentValidation;
using FluentValidation.Results;
using Ixdetec.Client.ClientService.Style;
using System.Globalization;

namespace Ixdetec.Client.ClientService.ViewModels.User
{
    public class ChangePasswordViewModel : BaseViewModel
    {
        public ChangePasswordViewModel (INavigation navigation) : base (navigation)
        {

        }

        /// <summary>
        /// Stays on the screen when validation fails, so the view can show the errors stored in
        /// ValidationResult; only when every rule passes is the new password sent and the screen
        /// closed.
        /// </summary>
        protected async override void ExecuteAcceptCommand ()
        {
            // A new Validator is built on every accept, so its messages are read again from
            // Resources and reflect a language switch made since the last attempt.
            ValidationResult = new Validator().Validate(this);
            if (ValidationResult.IsValid)
            {
                // Only Password1 is saved; Password2 exists only to be compared with it by the
                // Equal rule.
                await App.IxdetecService.SaveActiveAccount(Password1, true);
                await PopViewModelAsync ();
            }
        }

        /// <summary>
        /// Goes back without validating the entries.
        /// </summary>
        protected async override void ExecuteCancelCommand ()
        {
            await PopViewModelAsync ();
        }

        #region Properties

        public const string Password1PropertyName = "Password1";
        private string _password1;

        public string Password1
        {
            get
            {
                return _password1;
            }
            set
            {
                SetProperty(ref _password1, value, Password1PropertyName);
            }
        }

        public const string Password2PropertyName = "Password2";
        private string _password2;

        public string Password2
        {
            get
            {
                return _password2;
            }
            set
            {
                SetProperty(ref _password2, value, Password2PropertyName);
            }
        }

        public const string ValidationResultPropertyName = "ValidationResult";
        private ValidationResult _validationResult;

        /// <summary>
        /// Stays null until the first accept, so a view bound to it must handle null before any
        /// validation has run.
        /// </summary>
        public ValidationResult ValidationResult
        {
            get { return _validationResult; }
            set
            {
                SetProperty(ref _validationResult, value, ValidationResultPropertyName);
            }
        }

        #region Texts/Labels

        public const string TextPassword1PlaceholderPropertyName = "TextPassword1Placeholder";
        private string _textPassword1Placeholder;

        public string TextPassword1Placeholder
        {
            get { return _textPassword1Placeholder; }
            set
            {
                SetProperty(ref _textPassword1Placeholder, value, TextPassword1PlaceholderPropertyName);
            }
        }

        public const string TextPassword2PlaceholderPropertyName = "TextPassword2Placeholder";
        private string _textPassword2Placeholder;

        public string TextPassword2Placeholder
        {
            get { return _textPassword2Placeholder; }
            set
            {
                SetProperty(ref _textPassword2Placeholder, value, TextPassword2PlaceholderPropertyName);
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// Only the screen texts change here; validation messages switch language at the next
        /// accept, when a new Validator is built.
        /// </summary>
        public override void OnLanguageChanged ()
        {
            TextTitle = Resources.Screens.ChangePassword();
            TextPassword1Placeholder = Resources.Screens.NewPasswordPlaceholder();
            TextPassword2Placeholder = Resources.Screens.RepeatPasswordPlaceholder();
        }

        public class Validator : BaseValidator<ChangePasswordViewModel>
        {
            public Validator()
            {
                // StopOnFirstFailure keeps one message per field: an empty entry gets only the
                // mandatory message, while "abc" passes NotEmpty and fails Length(4,255). The 4 in
                // the message is formatted with the invariant culture, so its digits do not depend
                // on the device language.
                RuleFor(x => x.Password1).
                        Cascade(CascadeMode.StopOnFirstFailure).
                        NotEmpty().WithMessage(Resources.Messages.ValidationMandatory(Resources.Screens.NewPasswordPlaceholder())).
                        Length(4,255).WithMessage(Resources.Messages.ValidationLength(Resources.Screens.NewPasswordPlaceholder(), 4.ToString( CultureInfo.InvariantCulture)));
                RuleFor(x => x.Password2).
                        Cascade(CascadeMode.StopOnFirstFailure).
                        NotEmpty().WithMessage(Resources.Messages.ValidationMandatory(Resources.Screens.RepeatPasswordPlaceholder())).
                        Length(4,255).WithMessage(Resources.Messages.ValidationLength(Resources.Screens.RepeatPasswordPlaceholder(), 4.ToString( CultureInfo.InvariantCulture)));
                // This is a separate rule chain, so it is not stopped by Password2's chain:
                // Password1 "abcd" with Password2 "ab" yields both the length message and the
                // compare message, and "abcd" with "abce" yields only the compare message.
                RuleFor(x => x.Password2).Equal (x => x.Password1).WithMessage(Resources.Screens.PasswordCompareError());
            }
        }
    }
}
