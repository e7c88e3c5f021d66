// Stand-in for Mono.Android's Android.Content.ContentResolver, ContentValues and CursorLoader, with the
// Android.Database.ICursor they answer with. The host keeps one table of rows per content URI: Insert adds a
// row (a test or the launcher fills contacts the same way the app adds calendar events), and a CursorLoader
// answers from the rows of its URI that match its selection ("column = ?" terms joined by AND).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Android.Database;
using Android.Host;
using Android.Runtime;

namespace Android.Content
{
    public sealed partial class ContentValues : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        public ContentValues()
        {
        }

        public void Put(string key, string value) => Values[key] = value;
        public void Put(string key, int value) => Values[key] = value;
        public void Put(string key, long value) => Values[key] = value;

        public object Get(string key) => Values.TryGetValue(key, out var value) ? value : null;

        public IEnumerable<string> KeySet() => Values.Keys;
    }

    public partial class ContentResolver : Java.Lang.Object
    {
        internal ContentResolver()
        {
        }

        protected ContentResolver(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Android.Net.Uri Insert(Android.Net.Uri url, ContentValues values)
        {
            lock (AndroidHost.Tables)
            {
                if (!AndroidHost.Tables.TryGetValue(url.ToString(), out var rows))
                    AndroidHost.Tables[url.ToString()] = rows = new List<ContentValues>();
                rows.Add(values);
                return Android.Net.Uri.Parse(url + "/" + rows.Count);
            }
        }

        public Stream OpenInputStream(Android.Net.Uri uri)
        {
            if (AndroidHost.Files.TryGetValue(uri.ToString(), out var data))
                return new MemoryStream(data, false);
            throw new FileNotFoundException("No content at " + uri);
        }

        internal List<ContentValues> Query(Android.Net.Uri uri, string selection, string[] selectionArgs)
        {
            List<ContentValues> rows;
            lock (AndroidHost.Tables)
                rows = AndroidHost.Tables.TryGetValue(uri.ToString(), out var table) ? table.ToList() : new List<ContentValues>();
            if (string.IsNullOrEmpty(selection))
                return rows;
            // Only equality terms joined by AND are understood here, whereas Android's providers
            // take a full SQL WHERE clause. Each term is split on '=', and '?' takes the next
            // selection argument in order. So "calendar_id = ? AND title = 'x'" with {"3"} keeps
            // the rows whose calendar_id reads "3" and whose title is x.
            var terms = selection.Split(new[] { " AND ", " and " }, StringSplitOptions.None);
            int arg = 0;
            foreach (var term in terms)
            {
                var parts = term.Split('=');
                var column = parts[0].Trim();
                var expected = parts[1].Trim() == "?" ? selectionArgs[arg++] : parts[1].Trim().Trim('\'');
                // Values compare as invariant-culture text, so an int value 3 matches "3", and a
                // missing column reads as an empty string; in SQL, a NULL column never equals ''.
                rows = rows.Where(r => Convert.ToString(r.Get(column), CultureInfo.InvariantCulture) == expected).ToList();
            }
            return rows;
        }
    }

    public partial class CursorLoader : Java.Lang.Object
    {
        protected CursorLoader(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        private readonly Context _context;
        private readonly Android.Net.Uri _uri;
        private readonly string[] _projection;
        private readonly string _selection;
        private readonly string[] _selectionArgs;

        /// <summary>
        /// sortOrder is ignored, so rows come back in insertion order; Android sorts them by it.
        /// </summary>
        public CursorLoader(Context context, Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            _context = context;
            _uri = uri;
            _projection = projection;
            _selection = selection;
            _selectionArgs = selectionArgs;
        }

        public Java.Lang.Object LoadInBackground()
        {
            var rows = _context.ContentResolver.Query(_uri, _selection, _selectionArgs);
            var columns = _projection ?? rows.SelectMany(r => r.Values.Keys).Distinct().ToArray();
            return new Cursor(columns, rows);
        }
    }

    internal sealed partial class Cursor : Java.Lang.Object, ICursor
    {
        private readonly string[] _columns;
        private readonly List<ContentValues> _rows;
        private int _position = -1;

        public Cursor(string[] columns, List<ContentValues> rows)
        {
            _columns = columns;
            _rows = rows;
        }

        public bool MoveToFirst()
        {
            _position = 0;
            return _rows.Count > 0;
        }

        public bool MoveToNext()
        {
            _position++;
            return _position < _rows.Count;
        }

        public int GetColumnIndex(string columnName) => Array.IndexOf(_columns, columnName);

        /// <summary>Null for a column the row has no value in, as on Android.</summary>
        public string GetString(int columnIndex)
        {
            var value = Value(columnIndex);
            return value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public int GetInt(int columnIndex) => Convert.ToInt32(Value(columnIndex) ?? 0, CultureInfo.InvariantCulture);

        public short GetShort(int columnIndex) => Convert.ToInt16(Value(columnIndex) ?? 0, CultureInfo.InvariantCulture);

        private object Value(int columnIndex)
        {
            if (columnIndex < 0 || columnIndex >= _columns.Length)
                throw new IndexOutOfRangeException("No column " + columnIndex);
            return _rows[_position].Get(_columns[columnIndex]);
        }
    }
}

namespace Android.Database
{
    public partial interface ICursor : IJavaObject
    {
        bool MoveToFirst();
        bool MoveToNext();
        int GetColumnIndex(string columnName);
        string GetString(int columnIndex);
        int GetInt(int columnIndex);
        short GetShort(int columnIndex);
    }
}
