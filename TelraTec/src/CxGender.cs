/*
 * Maps gender values to upper-case codes, with NOT_SET for NotSet, and back; the two extension
 * methods are inverses for the three named members.
 */
namespace TelraTec
{
	public enum CxGender
	{
		NotSet = 0,
		Male = 1,
		Female = 2,
	}

	public static class CxGenderExtensions
	{
		public static CxGender ToCxGender(this string value)
		{
			switch (value)
			{
				case "NOT_SET":
					return CxGender.NotSet;
				case "MALE":
					return CxGender.Male;
				case "FEMALE":
					return CxGender.Female;	
			}

			// Unmatched input, including null or lower-case codes, throws rather than yielding
			// NotSet.
			throw new System.ArgumentException("[" + value + "] not known for CxGender");
		}

		public static string ToStringValue(this CxGender value)
		{
			switch (value)
			{
				case CxGender.NotSet:
					return "NOT_SET";
				case CxGender.Male:
					return "MALE";
				case CxGender.Female:
					return "FEMALE";	
			}

			return null;
		}
	}
}
