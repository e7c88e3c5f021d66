/*
 * Holds Twitter client settings, the callback URI and the consumer key and secret, as plain
 * properties, and opens profile pages through CxBrowser.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Newtonsoft.Json;

namespace TelraTec.Client
{
    public class CxTwitter : ICxTwitter
    {
        const string WEB_PROFILE_URL = "https://twitter.com/{0}";

        public Uri CallbackUri
        {
            get;
            set;
        }

        public string ConsumerKey
        {
            get;
            set;
        }

        public string ConsumerSecret
        {
            get;
            set;
        }

        public UserInterface<T> Authenticate<T>(Action<bool, CxTwitterAccount> completed)
            where T : new()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// A new empty list is returned on every call, so callers may add to it without affecting
        /// later results.
        /// </summary>
        public List<CxTwitterAccount> GetDeviceAccounts()
        {
            return new List<CxTwitterAccount>();
        }

        public void ShowProfile(string profileName)
        {
            // The name fills the {0} slot of the profile URL template, and the resulting string
            // goes to CxBrowser.Open.
            CxBrowser.Open(String.Format(WEB_PROFILE_URL, profileName));
        }
    }
}
