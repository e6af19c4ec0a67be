namespace ObdeVio.DataContracts
{
    /// <summary>A row of the e-shop's menu (E:GetScanNShopMenuAllLevelsAutoScheduler): a first-level header and one of its sub-categories.</summary>
    public class MenuItemsDataContract
    {
        public string HeaderMenuItem { get; set; }
        public string HeaderMenuItemDescr { get; set; }
        public string HeaderMenuItemLinkDescr { get; set; }
        public string HeaderMenuPhotoClass { get; set; }
        public string HeaderMenuPhotoClassColor { get; set; }
        public string MenuItemcode { get; set; }
        public string MenuItemDescr { get; set; }
        public int OrderByItem { get; set; }
        public bool IfLevelHasMore { get; set; }
    }
}
