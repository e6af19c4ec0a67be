/*
 * Writes, finds and deletes events in the Android calendar through the ContentResolver, with times
 * stored as Unix milliseconds via Millis. Find reads every event the provider returns and matches
 * title and time range in memory. The past-event cleanup passes the ids it gets from Find to
 * DeleteEventAsync one at a time. All methods run synchronously and return completed tasks.
 */
using Android.Content;
using Android.Provider;
using ObdeVio.Interfaces;

namespace ObdeVio.Platforms.Android;

/// <summary>Puts the app's events (an order's delivery) in the device's calendar through its calendar provider.</summary>
public class CalendarService : ICalendarService
{
    static readonly string[] Columns = { BaseColumns.Id, CalendarContract.EventsColumns.Title, CalendarContract.EventsColumns.Dtstart, CalendarContract.EventsColumns.Dtend };

    static ContentResolver Resolver => global::Android.App.Application.Context.ContentResolver;

    /// <summary>
    /// new DateTimeOffset(date) treats a Local or Unspecified DateTime as local time, so the value
    /// stored is the UTC instant in milliseconds.
    /// </summary>
    static long Millis(DateTime date) => new DateTimeOffset(date).ToUnixTimeMilliseconds();

    public Task AddEventAsync(string title, string description, DateTime startDate, DateTime endDate, string location)
    {
        var values = new ContentValues();
        // Calendar id 1 is written for every event, whichever calendars the device has.
        values.Put(CalendarContract.EventsColumns.CalendarId, 1L);
        values.Put(CalendarContract.EventsColumns.Title, title);
        values.Put(CalendarContract.EventsColumns.Description, description);
        values.Put(CalendarContract.EventsColumns.EventLocation, location ?? "");
        values.Put(CalendarContract.EventsColumns.Dtstart, Millis(startDate));
        values.Put(CalendarContract.EventsColumns.Dtend, Millis(endDate));
        values.Put(CalendarContract.EventsColumns.EventTimezone, TimeZoneInfo.Local.Id);
        Resolver.Insert(CalendarContract.Events.ContentUri, values);
        return Task.CompletedTask;
    }

    public async Task DeletePastEventsAsync(string title, TimeSpan olderThan)
    {
        // Passing DateTime.MinValue makes Find drop the lower bound. With olderThan of 2 days,
        // every event with this title that ended more than 2 days before now is deleted.
        foreach (var id in Find(title, DateTime.MinValue, DateTime.Now - olderThan, byEnd: true))
            await DeleteEventAsync(id);
    }

    public Task DeleteEventAsync(string eventId)
    {
        Resolver.Delete(global::Android.Net.Uri.WithAppendedPath(CalendarContract.Events.ContentUri, eventId), null, null);
        return Task.CompletedTask;
    }

    public Task<List<string>> GetEventsAsync(string title, DateTime fromDate, DateTime toDate) =>
        Task.FromResult(Find(title, fromDate, toDate, byEnd: false));

    /// <summary>The ids of the events with this title that start (or, byEnd, end) between the two dates.</summary>
    static List<string> Find(string title, DateTime from, DateTime to, bool byEnd)
    {
        var ids = new List<string>();
        // MinValue maps to long.MinValue without calling Millis, since turning that local time
        // into an offset would fall before year 1 in zones east of UTC and throw.
        long min = from == DateTime.MinValue ? long.MinValue : Millis(from), max = Millis(to);
        using var cursor = Resolver.Query(CalendarContract.Events.ContentUri, Columns, null, null, null);
        while (cursor != null && cursor.MoveToNext())
        {
            var when = cursor.GetLong(cursor.GetColumnIndex(byEnd ? CalendarContract.EventsColumns.Dtend : CalendarContract.EventsColumns.Dtstart));
            // The title match is exact and case-sensitive, and both time bounds are inclusive.
            if (cursor.GetString(cursor.GetColumnIndex(CalendarContract.EventsColumns.Title)) == title && when >= min && when <= max)
                ids.Add(cursor.GetString(cursor.GetColumnIndex(BaseColumns.Id)));
        }
        return ids;
    }
}
