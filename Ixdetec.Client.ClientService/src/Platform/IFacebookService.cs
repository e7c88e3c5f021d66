/*
 * Platform contract wrapping Facebook login. It holds the access token, app settings, permissions
 * and the last error code and message. It starts login, exposes a LoginCompleted event with an
 * OnLoginCompleted call, handles incoming URLs and app reactivation, and clears stored token
 * information.
 */
using System;

namespace Ixdetec.Client.ClientService.Platform
{
    public interface IFacebookService
    {
        //Get or sets the current access token
        string AccessToken { get; set; }
        string DefaultAppID { set; }
        string DefaultDisplayName { set; }
        string FacebookPermissions { get; set; }
        int ErrorCode { get; set; }
        string ErrorMessage { get; set; }
        string SdkVersion { get; }

        event EventHandler LoginCompleted;

        void CloseAndClearTokenInformation();
        void HandleDidBecomeActive();
        bool HandleOpenURL(Uri uri);
        void Login();
        void OnLoginCompleted();
    }
}
