using Android.Runtime;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel
{
    public partial class CardsCarouselView
    {
        // Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/interface[@name='CardsCarouselView.UiListener']"
        [Register ("com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardsCarouselView$UiListener", "", "Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView/IUiListenerInvoker")]
        
        public interface IUiListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/interface[@name='CardsCarouselView.UiListener']/method[@name='onAcceptScanButtonTapped' and count(parameter)=0]"
            [Register ("onAcceptScanButtonTapped", "()V", "GetOnAcceptScanButtonTappedHandler:Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView/IUiListenerInvoker, SellaTra")]
            void OnAcceptScanButtonTapped ();

            // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/interface[@name='CardsCarouselView.UiListener']/method[@name='onCancelScanButtonTapped' and count(parameter)=0]"
            [Register ("onCancelScanButtonTapped", "()V", "GetOnCancelScanButtonTappedHandler:Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView/IUiListenerInvoker, SellaTra")]
            void OnCancelScanButtonTapped ();

            // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/interface[@name='CardsCarouselView.UiListener']/method[@name='onRestartScanButtonTapped' and count(parameter)=0]"
            [Register ("onRestartScanButtonTapped", "()V", "GetOnRestartScanButtonTappedHandler:Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView/IUiListenerInvoker, SellaTra")]
            void OnRestartScanButtonTapped ();

            // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/interface[@name='CardsCarouselView.UiListener']/method[@name='onSwipedDownWhileExpanded' and count(parameter)=0]"
            [Register ("onSwipedDownWhileExpanded", "()V", "GetOnSwipedDownWhileExpandedHandler:Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView/IUiListenerInvoker, SellaTra")]
            void OnSwipedDownWhileExpanded ();

            // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/interface[@name='CardsCarouselView.UiListener']/method[@name='onSwipedUpWhileCollapsed' and count(parameter)=0]"
            [Register ("onSwipedUpWhileCollapsed", "()V", "GetOnSwipedUpWhileCollapsedHandler:Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView/IUiListenerInvoker, SellaTra")]
            void OnSwipedUpWhileCollapsed ();

            // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/interface[@name='CardsCarouselView.UiListener']/method[@name='onTappedWhileCollapsed' and count(parameter)=0]"
            [Register ("onTappedWhileCollapsed", "()V", "GetOnTappedWhileCollapsedHandler:Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView/IUiListenerInvoker, SellaTra")]
            void OnTappedWhileCollapsed ();
        }
    }
}
