/*
 * Wraps one int, PerimeterInMeters, which can be set directly or through the constructor and is 0
 * after the parameterless one.
 */
namespace Ixdetec.Shared.Model
{
    public class PerimeterActionParameters
    {
        public const string PerimeterInMetersPropertyName = "PerimeterInMeters";

        public PerimeterActionParameters()
        {
            
        }

        public PerimeterActionParameters(int perimeterInMeters)
        {
            PerimeterInMeters = perimeterInMeters;
        }

        /// <summary>
        /// No range check, so negative values are kept.
        /// </summary>
        public int PerimeterInMeters { get; set; }
    }
}
