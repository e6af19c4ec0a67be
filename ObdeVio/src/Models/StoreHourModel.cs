namespace ObdeVio.Models;

/// <summary>A store's opening hours on one date; StoreHoursPageViewModel groups them by Date1.</summary>
public class StoreHourModel
{
    public string Date1 { get; set; }
}
