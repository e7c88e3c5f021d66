/*
 * A response type that carries a ServiceStack ResponseStatus for error details.
 */
using ServiceStack;
using TelraTec.Client.Services;

namespace TelraTec.ServiceStack
{
    public class CxResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }
}
