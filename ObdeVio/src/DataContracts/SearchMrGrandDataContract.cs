/*
 * Carries four search values as strings; none is required or checked, and each starts as null.
 */
namespace ObdeVio.DataContracts
{
    public class SearchMrGrandDataContract
    {
        public string SearchMrGrandID { get; set; }
        public string SearchTeam { get; set; }
        public string SearchTeamID { get; set; }
        public string SearchAll { get; set; }
    }
}
