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
				// Builds a CultureInfo on every read. A null Id, or a culture name that is not
				// recognised, makes this getter throw.
				var result = new CultureInfo(this.Id).NativeName;

				return result;
			}
		}

		public int Version { get; set; }
	}
}
