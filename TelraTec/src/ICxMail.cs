/*
 * Contract for composing mail on the device; subject and body are optional.
 */
namespace TelraTec
{
	public interface ICxMail
	{
		void SendOnDevice(string to, string subject = null, string body = null);
	}
}
