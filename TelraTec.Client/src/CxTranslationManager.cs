using System;
using System.Collections.Generic;
using System.Linq;

namespace TelraTec.Client
{
    /// <summary>
    /// Holds the texts of the app's resource class per language. A key without a loaded
    /// translation in the asked language gives the default text the caller passes, or without one
    /// the built-in text of the resource class, so the app reads its own texts until translations arrive.
    /// </summary>
    public static class CxTranslationManager
    {
        /// <summary>
        /// The language of the resource class's built-in texts, known before any is loaded.
        /// </summary>
        public const string DefaultLanguageId = "en";

        private static readonly object Lock = new object();
        private static readonly Dictionary<string, Dictionary<string, string>> Texts = new Dictionary<string, Dictionary<string, string>>();
        private static List<CxTranslationLanguage> _languages = new List<CxTranslationLanguage>();

        private static Type _resourceType;

        public static string CurrentLanguageId { get; set; }

        /// <summary>
        /// A copy of the known languages.
        /// </summary>
        public static List<CxTranslationLanguage> AvailableLanguages
        {
            get
            {
                lock (Lock)
                {
                    return _languages.ToList();
                }
            }
        }

        /// <summary>
        /// Starts the manager for the resource class: the known languages are its built-in one, and
        /// no translation is loaded.
        /// </summary>
        public static void Init(Type resourceType)
        {
            lock (Lock)
            {
                _resourceType = resourceType;
                Texts.Clear();
                _languages = new List<CxTranslationLanguage> { new CxTranslationLanguage { Id = DefaultLanguageId } };
            }
        }

        /// <summary>
        /// Adds the languages not known yet and takes the version of those already known.
        /// </summary>
        public static void UpdateLanguage(List<CxTranslationLanguage> languages)
        {
            lock (Lock)
            {
                var updated = _languages.ToList();
                foreach (var language in languages)
                {
                    var index = updated.FindIndex(l => l.Id == language.Id);
                    if (index < 0)
                        updated.Add(language);
                    else
                        updated[index] = language;
                }
                _languages = updated;
            }
        }

        /// <summary>
        /// Loads translations for a language; a key loaded before takes the new text.
        /// </summary>
        public static void UpdateLanguageItems(string languageId, List<CxTranslation> items)
        {
            lock (Lock)
            {
                Dictionary<string, string> texts;
                if (!Texts.TryGetValue(languageId, out texts))
                {
                    texts = new Dictionary<string, string>();
                    Texts.Add(languageId, texts);
                }
                foreach (var item in items)
                {
                    texts[item.Key] = item.Text;
                }
            }
        }

        public static string GetText(string key, string defaultText, string languageId)
        {
            lock (Lock)
            {
                Dictionary<string, string> texts;
                string text;
                if (languageId != null && Texts.TryGetValue(languageId, out texts) && texts.TryGetValue(key, out text))
                    return text;
            }
            // No default given: the resource class's own text, its nested class and method of the key's name
            // ("ServerErrorCodes.auth1"), with each format parameter left as its placeholder.
            var dot = key.LastIndexOf('.');
            var method = defaultText == null && dot > 0 ? _resourceType?.GetNestedType(key.Substring(0, dot))?.GetMethod(key.Substring(dot + 1)) : null;
            return method == null ? defaultText : (string)method.Invoke(null, method.GetParameters().Select(p => p.Name == "languageId" ? languageId : "{" + p.Position + "}").ToArray());
        }
    }
}
