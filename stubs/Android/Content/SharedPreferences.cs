// Stand-in for Mono.Android's Android.Content.ISharedPreferences and ISharedPreferencesEditor: a named
// preferences file kept in memory for the life of the host; an editor's changes apply on Commit.
using System;
using System.Collections.Generic;

namespace Android.Content
{
    public partial interface ISharedPreferences
    {
        /// <summary>
        /// Edits queue on the editor and apply in call order, under the owner's lock, only at
        /// Commit.
        /// </summary>
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public partial interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor Remove(string key);
        bool Commit();
    }

    internal sealed partial class SharedPreferences : ISharedPreferences
    {
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        public string GetString(string key, string defValue)
        {
            lock (_values)
                return _values.TryGetValue(key, out var value) ? value : defValue;
        }

        public ISharedPreferencesEditor Edit() => new Editor(this);

        private sealed class Editor : ISharedPreferencesEditor
        {
            private readonly SharedPreferences _owner;
            private readonly List<Action<Dictionary<string, string>>> _changes = new List<Action<Dictionary<string, string>>>();

            public Editor(SharedPreferences owner)
            {
                _owner = owner;
            }

            public ISharedPreferencesEditor PutString(string key, string value)
            {
                _changes.Add(values => values[key] = value);
                return this;
            }

            public ISharedPreferencesEditor Remove(string key)
            {
                _changes.Add(values => values.Remove(key));
                return this;
            }

            public bool Commit()
            {
                lock (_owner._values)
                {
                    foreach (var change in _changes)
                        change(_owner._values);
                }
                _changes.Clear();
                // Always true, whereas Android returns false if writing to storage fails.
                return true;
            }
        }
    }
}
