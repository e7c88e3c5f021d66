/*
 * Contract for a text resource identified by a Guid, with group, key and text.
 */
using System;

namespace TelraTec
{
	public interface ICxTextResource
	{
		string Group { get; set; }

		Guid Id { get; set; }

		string Key { get; set; }

		string Text { get; set; }
	}
}
