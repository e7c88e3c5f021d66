/*
 * A latitude/longitude pair; Default and Simulator build a fresh instance on every read, so
 * changing one never affects later reads.
 */
namespace TelraTec
{
	public class CxLocation
	{
		public static CxLocation Default
		{
			get
			{
				return new CxLocation
					{
						Latitude = 0.0F,
						Longitude = 0.0F
					};
			}
		}

		public static CxLocation Simulator
		{
			get
			{
				return new CxLocation
					{
						Latitude = 51.219734F,
						Longitude = 4.409445F
					};
			}
		}

		public float Latitude { get; set; }

		public float Longitude { get; set; }
	}
}
