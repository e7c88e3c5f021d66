/*
 * Holds one translated text under a key, with a version number.
 */
namespace TelraTec
{
	public class CxTranslation
	{
		public virtual string Key { get; set; }

		public virtual string Text { get; set; }

		public int Version { get; set; }
	}
}
