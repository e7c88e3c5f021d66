/*
 * Maps App.Environment to a short label and a backend URL. Description yields an empty string for
 * Production and a tag for Development or Staging. ServiceUrl lets a non-empty IXDETEC_SERVICE_URL
 * environment variable win; otherwise it logs and returns the URL for the current environment.
 */
using TelraTec.Client;

namespace Ixdetec.Client.ClientService
{
    /// <summary>
    /// This enumeration defines the current environment this app will be targeting.
    /// </summary>
    public enum Environment
    {
        Production,
        Development,
        Staging
    };

    public static class Server
    {
        public static string Description
        {
            get
            {
                switch (App.Environment)
                {
                    case Environment.Production:
                        // Empty rather than null, so Production stays distinct from an
                        // unrecognised environment value.
                        return string.Empty;

                    case Environment.Development:
                        return "DEV";

                    case Environment.Staging:
                        return "STA";
                }
                // Reached only if App.Environment holds an integer cast to the enum outside its
                // three members.
                return null;
            }
        }
        public static string ServiceUrl
        {
            get
            {
                // IXDETEC_SERVICE_URL, when set, points the app at another backend (the replacement in stubs/Server).
                var url = System.Environment.GetEnvironmentVariable("IXDETEC_SERVICE_URL");
                if (!string.IsNullOrEmpty(url)) return url;
                switch (App.Environment)
                {
                    case Environment.Production:
                        CxApp.Log.Debug("USING PRODUCTION");
                        return "https://api.example/service/";

                    case Environment.Development:
                        CxApp.Log.Debug("USING DEVELOPMENT");
                        return "https://api-dev.example/service/";

                    case Environment.Staging:
                        CxApp.Log.Debug("USING STAGING");
                        return "https://api-sta.example/service/";

                }
                // Same null fallback as Description, with nothing logged.
                return null;
            }
        }
    }
}
