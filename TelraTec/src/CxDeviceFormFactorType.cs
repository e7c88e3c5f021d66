/*
 * Maps device form factors to upper-case string codes and back; the two extension methods are
 * inverses for the three named values.
 */
namespace TelraTec
{
	public enum CxDeviceFormFactorType
	{
		Phone = 0,
		Tablet = 1,
		PC = 2,
	}

	public static class CxDeviceFormFactorTypeExtensions
	{
		public static CxDeviceFormFactorType ToCxDeviceFormFactorType(this string value)
		{
			switch (value)
			{
				case "PHONE":
					return CxDeviceFormFactorType.Phone;
				case "TABLET":
					return CxDeviceFormFactorType.Tablet;
				case "PC":
					return CxDeviceFormFactorType.PC;	
			}

			// Matching is exact and case-sensitive, so "phone" or null reach this throw.
			throw new System.ArgumentException("[" + value + "] not known for CxDeviceFormFactorType");
		}

		public static string ToStringValue(this CxDeviceFormFactorType value)
		{
			switch (value)
			{
				case CxDeviceFormFactorType.Phone:
					return "PHONE";
				case CxDeviceFormFactorType.Tablet:
					return "TABLET";
				case CxDeviceFormFactorType.PC:
					return "PC";	
			}

			// An out-of-range cast value returns null instead of throwing.
			return null;
		}
	}
}
