/*
 * Carries filter values as plain properties: brand and team text, optional item flags, a service
 * result and item, brand and team counts, with no logic of its own.
 */
namespace ObdeVio.DataContractsEshop
{
    public class FiltersDataContract
    {
        //Brand From DB    
        public string BrandNameDescr { get; set; }

        //Filters From SP_SFA_Items_SelectInData_BririLor_Team_From_DB (V2)      
        public string TeamDesc { get; set; }
        public string TeamId { get; set; }

        //Filters , // isVegan, isbio, isGlutenFree, IsLowPriceFromSupplier, isEthnic, IfNewItem, LactoseFree, IfTv, IfFil 
        public bool? IsVegan { get; set; }
        /// <summary>
        /// Every flag here is bool?, so each has three states; null stays apart from false, and a
        /// reader must handle null before taking Value.
        /// </summary>
        public bool? isbio { get; set; }
        public bool? isGlutenFree { get; set; }
        public bool? IsLowPriceFromSupplier { get; set; }
        public bool? isEthnic { get; set; }
        public bool? IfNewItem { get; set; }
        public bool? LactoseFree { get; set; }
        public bool? IfTv { get; set; }
        public bool? IfFil { get; set; }

        //Filters from SP_SFA_Items_SelectInData_BririLor_Others_From_DB (V2)
        public bool? IfOkFromService { get; set; }
        public string ServiceResponse { get; set; }
        public bool? IsActive { get; set; }
        /// <summary>
        /// The counts are int? and start as null rather than 0, so an unset count stays apart from
        /// a real count of 0.
        /// </summary>
        public int? CounterItems { get; set; }
        public int? AllBrandsCount { get; set; }
        public int? AllTeamsCount { get; set; }
    }
}
