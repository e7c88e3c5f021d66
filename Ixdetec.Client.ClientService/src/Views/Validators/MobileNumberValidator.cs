using FluentValidation.Validators;
using PhoneNumbers;

namespace Ixdetec.Client.ClientService.Views
{
    /// <summary>
    /// Passes a mobile number that libphonenumber reads as a valid number, in the given region
    /// (a two-letter country code) or, without one, written in international form ("+45...").
    /// An empty value is left to NotEmpty.
    /// </summary>
    public class MobileNumberValidator<T> : PropertyValidator
    {
        readonly string _countryCode;

        public MobileNumberValidator(string countryCode)
        {
            _countryCode = countryCode;
        }

        protected override bool IsValid(PropertyValidatorContext context)
        {
            var text = context.PropertyValue as string;
            if (string.IsNullOrEmpty(text))
                return true;

            var util = PhoneNumberUtil.GetInstance();
            try
            {
                return util.IsValidNumber(util.Parse(text, _countryCode));
            }
            catch (NumberParseException)
            {
                return false;
            }
        }

        protected override string GetDefaultMessageTemplate()
        {
            return "'{PropertyName}' is not a valid mobile number.";
        }
    }
}
