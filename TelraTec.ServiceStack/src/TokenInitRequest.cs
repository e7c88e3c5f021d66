/*
 * An empty request whose reply, TokenInitResponse, carries a single long Sync value.
 */
using ServiceStack;

namespace TelraTec.ServiceStack
{
    public class TokenInitRequest : IReturn<TokenInitResponse>
    {
    }

    public class TokenInitResponse
    {
        #region Properties

        public long Sync { get; set; }

        #endregion
    }
}
