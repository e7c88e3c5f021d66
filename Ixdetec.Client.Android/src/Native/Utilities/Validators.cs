using FluentValidation;

namespace Ixdetec.Client.Native.Utilities
{
    /// <summary>
    /// The e-mail check ContactManager applies to the address book: the rule the app's own forms use for an
    /// e-mail (FluentValidation's NotEmpty and EmailAddress).
    /// </summary>
    public static class Validators
    {
        private static readonly InlineValidator<string> Email = new InlineValidator<string>
        {
            v => v.RuleFor(email => email).NotEmpty().EmailAddress()
        };

        public static bool IsValidEmail(string email)
        {
            return email != null && Email.Validate(email).IsValid;
        }
    }
}
