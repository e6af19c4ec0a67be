#pragma warning disable

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.License
{
	/// <summary>
	/// Provides the identifier and the licence text of a module.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/license/ModuleLicenseTextProvider", "", "Com.Evsanix.Datacapture.Core.Internal.Sdk.License.IModuleLicenseTextProviderInvoker")]
	public interface IModuleLicenseTextProvider : IJavaObject, IDisposable, IJavaPeerable
	{
		string Id {
			[Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler:Com.Evsanix.Datacapture.Core.Internal.Sdk.License.IModuleLicenseTextProviderInvoker, SellaTra")] get;
		}

		string LicenseText {
			[Register ("getLicenseText", "()Ljava/lang/String;", "GetGetLicenseTextHandler:Com.Evsanix.Datacapture.Core.Internal.Sdk.License.IModuleLicenseTextProviderInvoker, SellaTra")] get;
		}

	}
}
