/*
 * Makes the Android resource designer's identifiers reachable under this namespace by inheriting
 * them unchanged.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using _Microsoft.Android.Resource.Designer;
using Android.Runtime;

namespace Evsanix.DataCapture.Core
{
	public class Resource : _Microsoft.Android.Resource.Designer.Resource
	{

	}
}
