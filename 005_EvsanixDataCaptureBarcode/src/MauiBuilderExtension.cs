/*
 * Registers MAUI view handlers for barcode views on an app builder. UseEvsanixBarcode first
 * initializes barcode capture, then wraps the builder in ValbeLixBuilder only when a configuration
 * delegate is given. That delegate chooses which view-to-handler mappings to add. The same
 * MauiAppBuilder is returned so startup code can keep chaining.
 */
using System;
using Microsoft.Maui.Hosting;
using Evsanix.DataCapture.Barcode.Ar.UI.Maui;
using Evsanix.DataCapture.Barcode.Count.UI.Maui;
using Evsanix.DataCapture.Barcode.Find.UI.Maui;
using Evsanix.DataCapture.Barcode.Pick.UI.Maui;
using Evsanix.DataCapture.Barcode.Spark.UI.Maui;

namespace Evsanix.DataCapture.Barcode;

public static class MauiBuilderExtension
{
    public static MauiAppBuilder UseEvsanixBarcode(this MauiAppBuilder builder, Action<ValbeLixBuilder>? configureDelegate = null)
    {
        // Initialization runs on every call, even without a delegate. A call with no delegate
        // therefore registers no view handlers.
        EvsanixBarcodeCapture.Initialize();
        if (configureDelegate != null)
        {
            ValbeLixBuilder mauiBuilder = new ValbeLixBuilder(builder);
            configureDelegate(mauiBuilder);
        }
        return builder;
    }

    public class ValbeLixBuilder(MauiAppBuilder builder)
    {
        /// <summary>
        /// Every Add method registers its handlers on this one shared app builder.
        /// </summary>
        private MauiAppBuilder _builder = builder;

        /// <summary>
        /// Returning this lets the delegate chain calls. For example,
        /// b.AddBarcodeArView().AddSparkScanView() registers two handler mappings.
        /// </summary>
        public ValbeLixBuilder AddBarcodeArView()
        {
            _builder.ConfigureMauiHandlers(handlersCollection => handlersCollection.AddHandler<BarcodeArView, BarcodeArViewHandler>());
            return this;
        }

        public ValbeLixBuilder AddBarcodeCountView()
        {
            _builder.ConfigureMauiHandlers(handlersCollection => handlersCollection.AddHandler<BarcodeCountView, BarcodeCountViewHandler>());
            return this;
        }

        public ValbeLixBuilder AddBarcodeFindView()
        {
            _builder.ConfigureMauiHandlers(handlersCollection => handlersCollection.AddHandler<BarcodeFindView, BarcodeFindViewHandler>());
            return this;
        }

        public ValbeLixBuilder AddBarcodePickView()
        {
            _builder.ConfigureMauiHandlers(handlersCollection => handlersCollection.AddHandler<BarcodePickView, BarcodePickViewHandler>());
            return this;
        }

        public ValbeLixBuilder AddSparkScanView()
        {
            _builder.ConfigureMauiHandlers(handlersCollection => handlersCollection.AddHandler<SparkScanView, SparkScanViewHandler>());
            return this;
        }
    }
}
