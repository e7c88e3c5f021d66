/*
 * Stores string values in Android SharedPreferences, using service as the preferences file name
 * and label as the key, with each file opened in private mode. Set and Remove write through
 * Commit, which saves synchronously, and CreateOrGet combines Get and Set to seed a default value.
 */
using System;
using Android.Content;
using Android.App;

namespace TelraTec.Client
{
    public class CxSystemSettings : ICxSystemSettings
    {
        #region Constants

        #endregion

        #region Fields

        #endregion

        #region Events

        #endregion

        #region Properties

        #endregion

        #region Methods

        public string CreateOrGet(string service, string label, string defaultResult)
        {
            var result = Get(service, label);

            // An empty stored string counts as missing, so CreateOrGet("app", "id", "x") stores
            // and returns "x" both when nothing is stored and when "" is.
            if (String.IsNullOrEmpty(result))
            {
                Set(service, label, defaultResult);
                return defaultResult;
            }
            else
                return result;
        }

        public string Get(string service, string label)
        {
            var prefs = Application.Context.GetSharedPreferences(service, FileCreationMode.Private);

            // Null is returned when the key is absent.
            return prefs.GetString(label, null);
        }

        public void Remove(string service, string label)
        {
            var prefs = Application.Context.GetSharedPreferences(service, FileCreationMode.Private);

            var prefEditor = prefs.Edit();

            prefEditor.Remove(label);

            prefEditor.Commit();
        }

        public void Set(string service, string label, string value)
        {
            var prefs = Application.Context.GetSharedPreferences(service, FileCreationMode.Private);

            var prefEditor = prefs.Edit();

            prefEditor.PutString(label, value);

            prefEditor.Commit();
        }	
        #endregion
    }
}
