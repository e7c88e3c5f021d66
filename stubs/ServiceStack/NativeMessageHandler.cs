// Stand-in for ModernHttpClient's NativeMessageHandler (the ModernHttpClient package, which hands HTTP to the
// phone's native network stack). Here it is the plain .NET HttpClientHandler, with only the constructor the
// project calls.
using System.Net.Http;

namespace ModernHttpClient
{
    public class NativeMessageHandler : HttpClientHandler
    {
    }
}
