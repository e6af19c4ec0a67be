#pragma warning disable

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel
{
	/// <summary>
	/// Data of a card in the carousel. Contains all the required information for displaying and managing a card
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardData", "", "Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardDataInvoker")]
	public interface ICardData : IJavaObject, IDisposable, IJavaPeerable
	{
		int BackgroundColor {
			[Register ("getBackgroundColor", "()I", "GetGetBackgroundColorHandler:Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardDataInvoker, SellaTra")] get;
		}

		int CardHeight {
			[Register ("getCardHeight", "()I", "GetGetCardHeightHandler:Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardDataInvoker, SellaTra")] get;
		}

		string? ContentDescription {
			[Register ("getContentDescription", "()Ljava/lang/String;", "GetGetContentDescriptionHandler:Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardDataInvoker, SellaTra")] get;
		}

		int ErrorColor {
			[Register ("getErrorColor", "()I", "GetGetErrorColorHandler:Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardDataInvoker, SellaTra")] get;
		}

		Java.Lang.Integer? IconRes {
			[Register ("getIconRes", "()Ljava/lang/Integer;", "GetGetIconResHandler:Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardDataInvoker, SellaTra")] get;
		}

		string? ItemId {
			[Register ("getItemId", "()Ljava/lang/String;", "GetGetItemIdHandler:Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardDataInvoker, SellaTra")] get;
		}

		bool ShowError {
			[Register ("getShowError", "()Z", "GetGetShowErrorHandler:Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardDataInvoker, SellaTra")] get;
		}

		string? Title {
			[Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler:Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardDataInvoker, SellaTra")] get;
		}

	}
}
