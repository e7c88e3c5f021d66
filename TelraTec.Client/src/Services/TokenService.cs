/*
 * Empty init request routed by its type name; reply carries Sync.
 */
using System;


namespace TelraTec.Client.Services
{
    public class TokenInitRequest : IReturn<TokenInitResponse>
    {
    }

    public class TokenInitResponse
    {
        public Int64 Sync { get; set; }
    }
}
