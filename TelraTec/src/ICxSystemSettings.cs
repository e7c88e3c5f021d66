/*
 * Contract for string values stored under a service and label pair: create-or-get with a default,
 * get, set and remove.
 */
namespace TelraTec
{
	public interface ICxSystemSettings
	{
		string CreateOrGet(string service, string label, string defaultResult);

		string Get(string service, string label);

		void Remove(string service, string label);

		void Set(string service, string label, string value);
	}
}
