using ServiceStack;

namespace Ixdetec.Client.ClientService
{
    /// <summary>
    /// JSON text of the values the app keeps as strings (activity resource parameters, log lines),
    /// in the same ServiceStack.Text form as the wire.
    /// </summary>
    public static class Converters
    {
        public static T FromJson<T>(string json)
        {
            return json.FromJson<T>();
        }

        public static string ToJson(object value)
        {
            return value.ToJson();
        }
    }
}
