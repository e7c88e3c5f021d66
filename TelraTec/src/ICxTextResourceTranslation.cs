/*
 * Contract for one language's text of a text resource, linked by TextResourceId.
 */
using System;

namespace TelraTec
{
	public interface ICxTextResourceTranslation
	{
		Guid Id { get; set; }

		string LanguageCode { get; set; }

		string Text { get; set; }

		Guid TextResourceId { get; set; }
	}
}
