/*
 * Adapts a managed barcode-data transformer to the Java-facing transformer interface. Each string
 * is passed straight to the wrapped transformer and its result is returned unchanged. The
 * constructor checks the transformer with RequireNotNull.
 */
using Android.Runtime;
using Java.Interop;
using Evsanix.DataCapture.Barcode.Extensions.Android;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android
{
	public class BarcodeFindTransformerRedirector : Java.Lang.Object, IBarcodeFindTransformerProxy, IJavaObject {
    	private readonly IBarcodeFindTransformer redirector;

    	public BarcodeFindTransformerRedirector(IBarcodeFindTransformer redirector) 
    	{
    		this.redirector = ArgumentValidation.RequireNotNull(redirector, nameof(redirector));
    	}

    	public string TransformBarcodeDataProxy(string data)
    	{
	    	return this.redirector.TransformBarcodeData(data);
    	}
	}
}
