/*
 * Forwards layout changes from the native chip group to the MAUI ChipGroup as a platform size
 * change. The call runs through a locker, so a nested notification isn't run again while one is in
 * progress.
 */
using System;
using System.Runtime.CompilerServices;
using DevExpress.Android.Editors;
using DevExpress.Maui.Core.Internal;
using Java.Lang;
namespace DevExpress.Maui.Editors.Internal {
	class ChipGroupActionImplementation : Java.Lang.Object, IChipGroupAction {
		readonly ChipGroup chipGroup;
		readonly Locker layoutLocker = new Locker();
		public ChipGroupActionImplementation(ChipGroup chipGroup) {
			this.chipGroup = chipGroup;
		}
		public void OnLayoutChanged() {
			layoutLocker.DoLockedActionIfNotLocked(() => {
				MauiReflection.VisualElement.PlatformSizeChanged(chipGroup);
			});
		}
	}
}
