// Stand-in for the Facebook Android SDK v3 binding (Xamarin.Facebook: Session, Request, Response,
// FacebookRequestError, Settings, Model.IGraphUser). There is no Facebook here: OpenActiveSession records the
// start of Facebook's login activity (Android.Host.AndroidHost.StartedActivities, action
// Session.LoginAction) and waits for the host to answer it, as the user would, with
// AndroidHost.AnswerFacebookLogin(accessToken) (null for a cancelled login). The "me" request answers with
// the signed-in user of an open session, and with an error otherwise.
using System;
using Android.Runtime;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Host;
using Xamarin.Facebook.Model;

namespace Xamarin.Facebook
{
    public enum SessionState
    {
        Created,
        Opening,
        Opened,
        ClosedLoginFailed,
        Closed,
    }

    public partial class Session : Java.Lang.Object
    {
        protected Session(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public const string LoginAction = "com.facebook.LoginActivity";

        private readonly IStatusCallback _callback;

        private Session(IStatusCallback callback)
        {
            _callback = callback;
        }

        public static Session ActiveSession { get; private set; }

        public SessionState State { get; private set; } = SessionState.Created;

        public IList<string> Permissions { get; private set; }

        public bool IsOpened => State == SessionState.Opened;

        public string AccessToken { get; private set; }

        public static Session OpenActiveSession(Activity activity, bool allowLoginUI, IList<string> permissions, IStatusCallback callback)
        {
            // The SDK's login flow does not run: the session stays Opening until
            // AndroidHost.AnswerFacebookLogin answers it, and without allowLoginUI no activity
            // starts at all.
            var session = new Session(callback) { State = SessionState.Opening, Permissions = permissions };
            ActiveSession = session;
            if (allowLoginUI)
                activity.StartActivity(new Intent(LoginAction));
            return session;
        }

        public void CloseAndClearTokenInformation()
        {
            AccessToken = null;
            State = SessionState.Closed;
        }

        /// <summary>
        /// Ignores all its arguments and only reports whether the session is open, whereas the SDK
        /// uses the result to finish a login.
        /// </summary>
        public bool OnActivityResult(Activity currentActivity, int requestCode, int resultCode, Intent data) => State == SessionState.Opened;

        internal void Answer(string accessToken)
        {
            AccessToken = accessToken;
            State = accessToken == null ? SessionState.ClosedLoginFailed : SessionState.Opened;
            // A null token fails the login with state ClosedLoginFailed, and the callback then
            // gets an exception.
            _callback?.Call(this, State, accessToken == null ? new Java.Lang.Exception("Log in attempt aborted.") : null);
        }

        public partial interface IStatusCallback
        {
            void Call(Session session, SessionState state, Java.Lang.Exception exception);
        }
    }

    public partial class Request : Java.Lang.Object
    {
        protected Request(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        private Request(Session session)
        {
            Session = session;
        }

        public Session Session { get; }

        public static RequestAsyncTask ExecuteMeRequestAsync(Session session, IGraphUserCallback callback)
        {
            var request = new Request(session);
            // Answers synchronously, before the task is returned, whereas the SDK runs the request
            // in the background; the user comes from AndroidHost, not from the token.
            if (session != null && session.IsOpened)
                callback.OnCompleted(new GraphUser(AndroidHost.FacebookUserId, AndroidHost.FacebookUserName), new Response(request, null));
            else
                callback.OnCompleted(null, new Response(request, new FacebookRequestError(190, "Error validating access token.", "The session is not open.")));
            return new RequestAsyncTask();
        }

        public partial interface IGraphUserCallback
        {
            void OnCompleted(IGraphUser user, Response response);
        }
    }

    public partial class RequestAsyncTask : Java.Lang.Object
    {
    }

    public partial class Response : Java.Lang.Object
    {
        protected Response(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        internal Response(Request request, FacebookRequestError error)
        {
            Request = request;
            Error = error;
        }

        public Request Request { get; }

        public FacebookRequestError Error { get; }
    }

    public partial class FacebookRequestError : Java.Lang.Object
    {
        protected FacebookRequestError(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public FacebookRequestError(int errorCode, string errorMessage, string errorUserMessage)
        {
            ErrorCode = errorCode;
            ErrorMessage = errorMessage;
            ErrorUserMessage = errorUserMessage;
        }

        public int ErrorCode { get; }

        public string ErrorMessage { get; }

        public string ErrorUserMessage { get; }
    }

    public sealed partial class Settings : Java.Lang.Object
    {
        public static string ApplicationId { get; set; }

        public static string SdkVersion => "3.23.1";
    }

    internal sealed partial class GraphUser : Java.Lang.Object, IGraphUser
    {
        public GraphUser(string id, string name)
        {
            Id = id;
            Name = name;
        }

        public string Id { get; }

        public string Name { get; }
    }
}

namespace Xamarin.Facebook.Model
{
    public partial interface IGraphUser
    {
        string Id { get; }
        string Name { get; }
    }
}

namespace Android.Host
{
    public static partial class AndroidHost
    {
        /// <summary>The Facebook user who signs in when the host answers a login.</summary>
        public static string FacebookUserId { get; set; } = "100000000000001";
        public static string FacebookUserName { get; set; } = "Facebook User";

        /// <summary>Answers Facebook's login activity: with an access token it signs in, with null it is cancelled.</summary>
        public static void AnswerFacebookLogin(string accessToken)
        {
            // Answers the most recently opened session, even one that was already answered.
            var session = Xamarin.Facebook.Session.ActiveSession ?? throw new InvalidOperationException("No Facebook login is open.");
            session.Answer(accessToken);
        }
    }
}
