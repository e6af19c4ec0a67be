using Android.Runtime;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/interface[@name='BarcodeArAnnotationProvider']"
	[Register ("com/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArAnnotationProvider", "", typeof (global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android.IBarcodeArAnnotationProviderProxyInvoker))]
	public partial interface IBarcodeArAnnotationProviderProxy : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/interface[@name='BarcodeArAnnotationProvider']/method[@name='annotationForBarcode' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.evsanix.datacapture.barcode.data.Barcode'] and parameter[3][@type='com.evsanix.datacapture.barcode.ar.ui.annotations.BarcodeArAnnotationProvider.Callback']]"
		[global::Android.Runtime.Register ("annotationForBarcode", "(Landroid/content/Context;Lcom/evsanix/datacapture/barcode/data/Barcode;Lcom/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArAnnotationProvider$Callback;)V", "GetAnnotationForBarcode_Landroid_content_Context_Lcom_evsanix_datacapture_barcode_data_Barcode_Lcom_evsanix_datacapture_barcode_ar_ui_annotations_BarcodeArAnnotationProvider_Callback_Handler:Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android.IBarcodeArAnnotationProviderProxyInvoker, BraleNia")]
		void AnnotationForBarcode (global::Android.Content.Context? context, global::Evsanix.DataCapture.Barcode.Data.Platform.Android.BarcodeProxy? barcode, global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android.IBarcodeArAnnotationProviderProxy.ICallback? callback);
	}
}
