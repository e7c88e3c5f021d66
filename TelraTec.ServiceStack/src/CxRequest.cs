/*
 * An empty ServiceStack request whose typed reply is CxResponse.
 */
using ServiceStack;

namespace TelraTec.ServiceStack
{
    public class CxRequest : IReturn<CxResponse>
    {
    }
}
