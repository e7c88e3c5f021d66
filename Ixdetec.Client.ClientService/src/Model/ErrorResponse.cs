/*
 * ErrorResponse wraps a single ErrorCode string, set through the constructor or the property, and
 * a constant holds that property's name.
 */
namespace Ixdetec.Client.ClientService.Model
{
    public class ErrorResponse
    {
        #region Construction

        public ErrorResponse() { }
        public ErrorResponse(string errorCode) 
        { 
            ErrorCode = errorCode;
        }

        #endregion
        #region Properties

        public string ErrorCode { get; set; }
        #endregion
        #region Property Names

        public const string ErrorCodePropertyName = "ErrorCode";
        #endregion
    }

}
