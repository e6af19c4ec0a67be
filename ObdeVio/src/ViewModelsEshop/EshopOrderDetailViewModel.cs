/*
 * Shows one order. LoadAsync stores the header, fetches the order's lines and then announces every
 * property at once, because the computed members (total, cancel flag, step colours) and the
 * replaced OrderDetail raise nothing themselves. A status maps to a step by its index in Steps,
 * and each step colour turns blue once the order has reached that step.
 */
using System.Collections.ObjectModel;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.DataContractsEshop;
using ObdeVio.Services;
using ObdeVio.ViewModels;

namespace ObdeVio.ViewModelsEshop
{
    /// <summary>One order's detail: its header, its lines and how far it has gone.</summary>
    public class EshopOrderDetailViewModel : BaseViewModel
    {
        /// <summary>
        /// The array order is the order of progress: a status's index is its step number.
        /// </summary>
        static readonly string[] Steps = { "Καταχωρήθηκε", "Σε επεξεργασία", "Προς Αποστολή", "Ολοκληρώθηκε" };

        public OrdersHeaderDataContract Header { get; set; } = new OrdersHeaderDataContract();
        public int OrderId => Header.Id;
        public ObservableCollection<OrdersDetailDataContract> OrderDetail { get; set; } = new ObservableCollection<OrdersDetailDataContract>();
        public decimal TotalValue => OrderDetail.Sum(x => x.PosPrice);
        // Only an order that nobody has started on yet can be cancelled.
        public bool CanBeDeleted => Step == 0;
        /// <summary>
        /// An unknown status gives index -1, which Max turns into step 0.
        /// </summary>
        int Step => Math.Max(0, Array.IndexOf(Steps, Header.Status));
        public Color IsApproved => StepColor(0);
        public Color IsInProgress => StepColor(1);
        public Color IsDelivered => StepColor(2);
        public Color IsCompleted => StepColor(3);
        /// <summary>
        /// For status "Προς Αποστολή" (step 2), steps 0 to 2 are blue and step 3 is silver.
        /// </summary>
        Color StepColor(int step) => Step >= step ? Color.FromArgb("#1C75BC") : Colors.Silver;

        /// <summary>Reads the order's lines (E:GetEshopOrderDetail).</summary>
        public async Task<bool> LoadAsync(OrdersHeaderDataContract header)
        {
            Header = header;
            IsBusy = true;
            try
            {
                var body = new OrdersCouponsDataContract { PassKey = AppConstants.PassKey, Token = AppConstants.token256, Id = header.Id };
                string answer = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "GetEshopOrderDetail", Singleton<JSonHandler>.Instance.Serialize(body));
                OrderDetail = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<OrdersDetailDataContract>>(answer);
                // True only when the order has at least one line.
                return OrderDetail.Count > 0;
            }
            catch (Exception ex)
            {
                AppConstants._firebaseCrashlyticsService.Log(ex);
                return false;
            }
            finally
            {
                IsBusy = false;
                // An empty name tells bindings that all properties changed.
                OnPropertyChanged(string.Empty);
            }
        }
    }
}
