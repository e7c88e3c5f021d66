/*
 * Base request type, marked IReturn<CxResponse> to declare CxResponse as its reply.
 */
namespace TelraTec.Client.Services
{
  public class CxRequest : IReturn<CxResponse>
  {

  }
}
