/*
 * Six colour-named activity kinds with explicit values 0 to 5.
 */
namespace Ixdetec.Shared.Model
{
    public enum ActivityType
    {
        Red = 0,
        Orange = 1,
        Green = 2,
        Blue = 3,
        Purple = 4,
        Grey = 5,
    }
}
