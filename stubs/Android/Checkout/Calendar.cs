// Stand-in for Android's calendar provider as the app's CalendarService reaches it: Uri, ContentValues,
// ContentResolver.Insert/Query/Delete over an in-memory table per content URI, and the cursor the query returns.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Android.Net
{
    public partial class Uri : Java.Lang.Object
    {
        readonly string text;
        Uri(string text) { this.text = text; }
        public static Uri Parse(string text) => new Uri(text);
        public static Uri WithAppendedPath(Uri baseUri, string pathSegment) => new Uri(baseUri + "/" + pathSegment);
        public string LastPathSegment => text[(text.LastIndexOf('/') + 1)..];
        public override string ToString() => text;
    }
}

namespace Android.Provider
{
    public static partial class CalendarContract
    {
        public static partial class Events
        {
            public static readonly Android.Net.Uri ContentUri = Android.Net.Uri.Parse("content://com.android.calendar/events");
        }

        public static partial class EventsColumns
        {
            public const string Title = "title", Description = "description", EventLocation = "eventLocation",
                CalendarId = "calendar_id", EventTimezone = "eventTimezone";
            public const string Dtstart = "dtstart", Dtend = "dtend";
        }
    }

    public static partial class BaseColumns
    {
        public const string Id = "_id";
    }
}

namespace Android.Database
{
    public interface ICursor : IDisposable
    {
        bool MoveToNext();
        int GetColumnIndex(string columnName);
        string GetString(int columnIndex);
        long GetLong(int columnIndex);
        void Close();
    }
}

namespace Android.Content
{
    public partial class ContentValues : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Values = new();
        public void Put(string key, string value) => Values[key] = value;
        public void Put(string key, long value) => Values[key] = value;
    }

    public partial class ContentResolver
    {
        static readonly Dictionary<string, List<Dictionary<string, object>>> tables = new();
        static long lastId;

        List<Dictionary<string, object>> Table(Android.Net.Uri uri)
        {
            lock (tables)
                return tables.TryGetValue(uri.ToString(), out var t) ? t : tables[uri.ToString()] = new();
        }

        public Android.Net.Uri Insert(Android.Net.Uri uri, ContentValues values)
        {
            var row = new Dictionary<string, object>(values.Values) { [Android.Provider.BaseColumns.Id] = System.Threading.Interlocked.Increment(ref lastId) };
            lock (tables) Table(uri).Add(row);
            return Android.Net.Uri.WithAppendedPath(uri, row[Android.Provider.BaseColumns.Id].ToString());
        }

        /// <summary>The rows of the table, each with the projection's columns; this stand-in takes no selection.</summary>
        public Android.Database.ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            // Android applies selection, selectionArgs and sortOrder; this stub ignores them and
            // returns every row in insert order. A null projection, which Android reads as all
            // columns, makes GetColumnIndex throw here.
            lock (tables) return new Cursor(projection, Table(uri).ToList());
        }

        /// <summary>Deletes a row addressed by its URI (table URI + "/" + id); returns how many went.</summary>
        public int Delete(Android.Net.Uri uri, string where, string[] selectionArgs)
        {
            var text = uri.ToString();
            var table = Table(Android.Net.Uri.Parse(text[..text.LastIndexOf('/')]));
            // where and selectionArgs are ignored. A table URI without an id deletes nothing here,
            // while Android would delete the rows that match where.
            lock (tables) return table.RemoveAll(r => r[Android.Provider.BaseColumns.Id].ToString() == uri.LastPathSegment);
        }

        sealed class Cursor : Java.Lang.Object, Android.Database.ICursor
        {
            readonly string[] columns;
            readonly List<Dictionary<string, object>> rows;
            int position = -1;
            public Cursor(string[] columns, List<Dictionary<string, object>> rows) { this.columns = columns; this.rows = rows; }
            public bool MoveToNext() => ++position < rows.Count;
            public int GetColumnIndex(string columnName) => Array.IndexOf(columns, columnName);
            public string GetString(int columnIndex) => rows[position].GetValueOrDefault(columns[columnIndex])?.ToString();
            public long GetLong(int columnIndex) => Convert.ToInt64(rows[position].GetValueOrDefault(columns[columnIndex]) ?? 0L);
            /// <summary>
            /// Does nothing, unlike Android's Close, which releases the cursor.
            /// </summary>
            public void Close() { }
        }
    }
}
