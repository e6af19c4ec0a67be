/*
 * Handles closing the phone sheet: it clears the global QR flag and runs the sheet's CloseCommand.
 * When the sheet was opened from a CouponsPage, it then has that page reset its bottom sheet and
 * reload the user's coupon data.
 */
using CommunityToolkit.Maui.Alerts;
using ObdeVio.CustomControls;
using ObdeVio.Helpers;
using ObdeVio.Models;
using ObdeVio.Repository;
using ObdeVio.Services;
using ObdeVio.ViewModels;
using Mopups.Services;
using Plugin.Maui.BottomSheet;
using System.Text.Json;
using ZXing.Net.Maui;

namespace ObdeVio.SheetsAndPopUps;

public partial class LorvitixCouponsUserListPage 
{

    public LorvitixCouponsUserListPage()
	{
		InitializeComponent();
    }

    protected override async void Close(object? sender, CloseActionType e)
    {
      
        ApplicationGlobals.IsQRCodeVisible = false;
        CloseCommand.Execute(EventArgs.Empty);
        if (PageParent is CouponsPage ww)
        {
            ww.ResetBottomSheetCommand.Execute(EventArgs.Empty);
            ww.LoadCoupopnUserDataCommand.Execute(EventArgs.Empty);
        }
    }
}
