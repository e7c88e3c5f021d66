/*
 * Holds one constant string key, named for language change messages.
 */
namespace TelraTec.Forms
{
    public static class CxMessages
    {

        public const string LanguageChange = "TelraTec.Forms.LanguageChange";

    }
}
