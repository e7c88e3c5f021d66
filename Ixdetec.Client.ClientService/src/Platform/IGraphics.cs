/*
 * Platform contract that measures how tall text gets in a given font and width.
 */
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Platform
{
    public interface IGraphics
    {
        float CalculatedTextHeight(string description, Font font, float width);
    }
}
