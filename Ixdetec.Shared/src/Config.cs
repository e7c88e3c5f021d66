/*
 * Exposes ServiceSecret as one static, mutable string shared across the whole process.
 */
namespace Ixdetec.Shared
{
    public static class Config
    {
        public static string ServiceSecret = "YOUR_SERVICE_SECRET";
    }
}
