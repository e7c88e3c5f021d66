/*
 * Builds platform-specific image file paths and caches each one by image name.
 */
using System.Collections.Generic;
using Ixdetec.Client.ClientService.Style;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Views
{
    public static class Helper
    {
        static Dictionary<string, string> _cacheList;
        static Dictionary<string, string> CacheList
        {
            get { return _cacheList ?? (_cacheList = new Dictionary<string, string>()); }
        }

        static ImageSource _defaultImageSource;
        public static string GetImage(string imageName, string extension = "png")
        {
            string imageSource;
            if (!CacheList.TryGetValue(imageName, out imageSource))
            {
                // The third value, with its Assets/ prefix, is used on Windows Phone. The cache
                // key ignores the extension, so GetImage("logo", "jpg") after GetImage("logo")
                // returns "logo.png".
                imageSource = Device.OnPlatform(imageName + "." + extension, imageName + "." + extension, "Assets/" + imageName + "." + extension);
                CacheList.Add(imageName, imageSource);
            }
            return imageSource;
        }
    }
}
