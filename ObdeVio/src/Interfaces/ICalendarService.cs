/*
 * Adds calendar events, lists a title's events within a date range as strings, and deletes events
 * by id or by title and age.
 */
namespace ObdeVio.Interfaces;

public interface ICalendarService
{
    Task AddEventAsync(string title, string description, DateTime startDate, DateTime endDate, string location);
    Task DeletePastEventsAsync(string title, TimeSpan olderThan);
    Task DeleteEventAsync(string eventId);
    Task<List<string>> GetEventsAsync(string title, DateTime fromDate, DateTime toDate);
}
