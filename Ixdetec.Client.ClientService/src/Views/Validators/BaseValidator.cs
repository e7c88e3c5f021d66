/*
 * Runs FluentValidation as usual and, whenever validation fails, publishes one ShowError message
 * joining every error text with newlines; the result itself is returned unchanged.
 */
using Ixdetec.Client.ClientService.MessengerHub;
using Ixdetec.Client.ClientService.Style;
using FluentValidation;
using FluentValidation.Results;
using System;
using System.Linq;

namespace Ixdetec.Client.ClientService.Views
{
    public abstract class BaseValidator<T> : AbstractValidator<T>
    {
        protected BaseValidator()
        {

        }

        public override ValidationResult Validate(ValidationContext<T> context)
        {
            var result = base.Validate(context);

            if (!result.IsValid)
            {
                var errorMessage = string.Empty;
                foreach (var failure in result.Errors)
                {
                    errorMessage += failure.ErrorMessage;

                    // A separator goes only between messages, so failures "A" and "B" produce "A",
                    // a NewLine, then "B", with nothing trailing.
                    if (result.Errors.Last() != failure)
                        errorMessage += System.Environment.NewLine;
                }

                ShowError.Publish(this, errorMessage);
            }

            return result;

        }


    }
}
