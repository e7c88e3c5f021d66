/*
 * Contract for showing LinkedIn company or personal profiles by name or id.
 */
namespace TelraTec
{
	public interface ICxLinkedIn
	{
		void ShowCompanyProfile(string profileName);

		void ShowProfile(string profileName);

		void ShowProfileId(string profileId);
	}
}
