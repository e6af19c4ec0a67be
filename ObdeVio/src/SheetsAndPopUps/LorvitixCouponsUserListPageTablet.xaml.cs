/*
 * Shows the user's coupons in a tablet popup. The constructor builds the markup, sets the list's
 * item template and starts loading coupons without waiting for them. Size changes keep the inner
 * border at half the page's width and height. A tap dims the background and passes the QR image to
 * LorvitixCouponsUserListPage.ShowListQr.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Mopups.Pages;
using System;

namespace ObdeVio.SheetsAndPopUps
{
    public partial class LorvitixCouponsUserListPageTablet
    {
        private double _lastWidth = 0;
        private double _lastHeight = 0;
        public LorvitixCouponsUserListPageTablet()
        {

            InitializeComponent();
            CloseWhenBackgroundIsClicked = true;
            this.SizeChanged += PopupPage_SizeChanged;
            CouponsList.ItemTemplate = CreateCouponItemTemplate();
            // The cast relies on InitializeComponent having set a CouponsPageViewModel as
            // BindingContext, and the discarded task lets the constructor return before loading
            // ends.
            _ = ((ViewModels.CouponsPageViewModel)BindingContext).LoadUserCoupons();
        }

        private void PopupPage_SizeChanged(object? sender, EventArgs e)
        {
            // Comparing with the stored size skips events where nothing changed; for example, a
            // 1200 by 800 page gives a 600 by 400 border.
            if (this.Width != _lastWidth || this.Height != _lastHeight)
            {
                _lastWidth = this.Width;
                _lastHeight = this.Height;

                var availableScreenW = this.Width * 0.5;
                var availableScreenH = this.Height * 0.5;

                customDisplay.BorderGrid.WidthRequest = availableScreenW;
                customDisplay.BorderGrid.HeightRequest = availableScreenH;
            }
        }
        private async void ShowQr(object sender, TappedEventArgs e)
        {
            BackgroundColor = new Color(0, 0, 0, 0.4f);
            LorvitixCouponsUserListPage.ShowListQr((ViewModels.CouponsPageViewModel)BindingContext, QRCodeImage);
        }
    }
}
