using AlohaKit.Controls;
using ObdeVio.ViewModelsEshop;
using Microsoft.Maui.Layouts;

namespace ObdeVio.EshopViews
{
    public partial class ReserveTimeslotPage : ContentPage
    {
        public ReserveTimeslotPage()
        {
            InitializeComponent();
        }
    }
}
