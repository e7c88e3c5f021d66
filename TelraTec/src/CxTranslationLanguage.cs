/*
 * Names a translation language by culture Id; Name builds a new CultureInfo on each read, so a
 * null Id throws there.
 */
using System.Globalization;

namespace TelraTec
{
	public class CxTranslationLanguage
	{
		public string Id { get; set; }

		public string Name
		{
			get
			{
				return new CultureInfo(this.Id).NativeName;
			}
		}

		public int Version { get; set; }
	}
}
