/*
 * Exposes text measurement to shared Xamarin.Forms code, which resolves this class by its
 * IGraphics interface through the assembly-level Dependency attribute.
 */
using System.Net.Http;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Content;
using Ixdetec.Client.ClientService.Platform;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(Ixdetec.Client.Native.Services.GraphicsService))]
namespace Ixdetec.Client.Native.Services
{
    public class GraphicsService : IGraphics
    {
        /// <summary>
        /// DependencyService needs this public parameterless constructor to create the instance.
        /// </summary>
        public GraphicsService()
        {
        }

        #region IGraphics implementation

        /// <summary>
        /// Always returns 0 whatever the text, font or width.
        /// </summary>
        public float CalculatedTextHeight (string text, Font font, float width)
        {
            return 0;
        }

        #endregion
    }
}
