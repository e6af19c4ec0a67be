/*
 * Defines the managed side of the carousel's Java Listener. It holds a delegate for the one
 * callback that returns a value, four read-only event-argument classes for the void callbacks, and
 * the IListener interface. The interface's Register attributes bind each method to its Java name
 * and JNI signature. A Java call such as onCardTapped reaches a static entry point in
 * IListenerInvoker, which rebuilds managed arguments and calls IListener. IListenerImplementor
 * then packs those arguments into the matching EventArgs class and raises its handler with its
 * stored sender. IconResForTextChange returns a value, so it uses this delegate instead of an
 * EventHandler.
 */
using Android.Runtime;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel
{
    public partial class CardsCarouselView
    {
        /// <summary>
        /// Shape of the handler that IListenerImplementor calls for iconResForTextChange. Its
        /// result goes back to Java as the method's Integer return. When no handler is set, the
        /// implementor returns default, which is null for this reference type.
        /// </summary>
        public delegate global::Java.Lang.Integer? IconResForTextChangeHandler (string oldText, string newText);

        /// <summary>
        /// Carries the three arguments of onCardIconTapped unchanged, in the order Java passes
        /// them. They are fixed at construction and exposed only through getters, so handlers
        /// cannot change what other handlers see.
        /// </summary>
        public class CardIconTappedEventArgs : global::System.EventArgs
        {
            private ICardData cardData;
            private Java.Lang.Integer p1;
            private string extraData;

            public CardIconTappedEventArgs (ICardData cardData, global::Java.Lang.Integer p1, string extraData)
            {
                this.cardData = cardData;
                this.p1 = p1;
                this.extraData = extraData;
            }

            public ICardData CardData {
                get { return this.cardData; }
            }

            /// <summary>
            /// Exposes the second callback argument as received. It may be null, because the
            /// listener method declares that parameter as Integer? and the implementor passes it
            /// through without checking.
            /// </summary>
            public global::Java.Lang.Integer P1 {
                get { return p1; }
            }

            public string ExtraData {
                get { return this.extraData; }
            }
        }

        /// <summary>
        /// Single-argument counterpart for onCardTapped. A new instance is built for each callback,
        /// so a handler can keep it without it changing later.
        /// </summary>
        public class CardTappedEventArgs : global::System.EventArgs
        {
            private ICardData cardData;

            public CardTappedEventArgs (ICardData cardData)
            {
                this.cardData = cardData;
            }

            public ICardData CardData {
                get { return this.cardData; }
            }
        }

        /// <summary>
        /// Argument type for onEditableFieldFinishedEditing. It pairs the card with the EditText
        /// passed by the same callback.
        /// </summary>
        public class EditableFieldFinishedEditingEventArgs : global::System.EventArgs
        {
            private ICardData cardData;
            /// <summary>
            /// Holds the widget's peer, not a snapshot of its text. Reading EditText later queries
            /// the live Java widget, so the value can differ from what it was when the callback
            /// fired.
            /// </summary>
            private global::Android.Widget.EditText editText;

            public EditableFieldFinishedEditingEventArgs (ICardData cardData, global::Android.Widget.EditText editText)
            {
                this.cardData = cardData;
                this.editText = editText;
            }

            public ICardData CardData {
                get { return this.cardData; }
            }

            public global::Android.Widget.EditText EditText {
                get { return this.editText; }
            }
        }

        /// <summary>
        /// Same shape as EditableFieldFinishedEditingEventArgs, but built for
        /// onEditableFieldTapped. Keeping the two classes separate gives each event its own
        /// EventHandler&lt;T&gt; type.
        /// </summary>
        public class EditableFieldTappedEventArgs : global::System.EventArgs
        {
            private ICardData cardData;
            private global::Android.Widget.EditText editText;

            public EditableFieldTappedEventArgs (ICardData cardData, global::Android.Widget.EditText editText)
            {
                this.cardData = cardData;
                this.editText = editText;
            }

            public ICardData CardData {
                get { return this.cardData; }
            }

            public global::Android.Widget.EditText EditText {
                get { return this.editText; }
            }
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/interface[@name='CardsCarouselView.Listener']"
        [Register ("com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardsCarouselView$Listener", "", "Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView/IListenerInvoker")]
        
        public interface IListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/interface[@name='CardsCarouselView.Listener']/method[@name='iconResForTextChange' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
            [Register ("iconResForTextChange", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/Integer;", "GetIconResForTextChange_Ljava_lang_String_Ljava_lang_String_Handler:Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView/IListenerInvoker, SellaTra")]
            global::Java.Lang.Integer? IconResForTextChange (string oldText, string newText);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/interface[@name='CardsCarouselView.Listener']/method[@name='onCardIconTapped' and count(parameter)=3 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel.CardData'] and parameter[2][@type='java.lang.Integer'] and parameter[3][@type='java.lang.String']]"
            [Register ("onCardIconTapped", "(Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardData;Ljava/lang/Integer;Ljava/lang/String;)V", "GetOnCardIconTapped_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_Ljava_lang_Integer_Ljava_lang_String_Handler:Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView/IListenerInvoker, SellaTra")]
            void OnCardIconTapped (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardData cardData, global::Java.Lang.Integer? p1, string extraData);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/interface[@name='CardsCarouselView.Listener']/method[@name='onCardTapped' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel.CardData']]"
            [Register ("onCardTapped", "(Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardData;)V", "GetOnCardTapped_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_Handler:Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView/IListenerInvoker, SellaTra")]
            void OnCardTapped (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardData cardData);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/interface[@name='CardsCarouselView.Listener']/method[@name='onEditableFieldFinishedEditing' and count(parameter)=2 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel.CardData'] and parameter[2][@type='android.widget.EditText']]"
            [Register ("onEditableFieldFinishedEditing", "(Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardData;Landroid/widget/EditText;)V", "GetOnEditableFieldFinishedEditing_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_Landroid_widget_EditText_Handler:Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView/IListenerInvoker, SellaTra")]
            void OnEditableFieldFinishedEditing (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardData cardData, global::Android.Widget.EditText editText);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/interface[@name='CardsCarouselView.Listener']/method[@name='onEditableFieldTapped' and count(parameter)=2 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel.CardData'] and parameter[2][@type='android.widget.EditText']]"
            [Register ("onEditableFieldTapped", "(Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardData;Landroid/widget/EditText;)V", "GetOnEditableFieldTapped_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_Landroid_widget_EditText_Handler:Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView/IListenerInvoker, SellaTra")]
            void OnEditableFieldTapped (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardData cardData, global::Android.Widget.EditText editText);
        }
    }
}
