/*
 * Describes one promotion through plain and En-suffixed descriptions and types, file names, photo
 * data and dates, all stored as strings.
 */
namespace ObdeVio.DataContractsLorvitix
{
    public class DravolioPromoDataContract
    {
        public string PromoID { get; set; }
        public string Descr { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// FromDate and ToDate are text, so comparing them orders characters, not dates.
        /// </summary>
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public string PromoType { get; set; }
        public string DescrEn { get; set; }
        public string PhotoData { get; set; }
        public string PromoTypeEn { get; set; }
        public string FileNameMobileApp { get; set; }

    }
}
