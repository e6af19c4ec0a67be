/*
 * Lays out a form item as a ContentView whose real content is always a FormItemLayout. Text goes
 * to a label inside that layout, and the public Content property reads and writes the layout's
 * inline slot. Derived items hook in through virtual members: connectors are made in the
 * constructor, and ShowArrow and AllowTap are read through properties the derived class names. The
 * templated connector builds a view from a DataTemplate or a default control, hands it to its
 * owner through a callback, and keeps its binding context equal to Content.
 */
using System;
using System.Collections.Generic;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Editors {
    public class FormItemBaseActualAppearance {
        protected readonly FormItemBase owner;
        internal FormItemBaseActualAppearance(FormItemBase owner) { this.owner = owner; }
    }

    public class FormItemActualAppearance : FormItemBaseActualAppearance {
        internal FormItemActualAppearance(FormItemBase owner) : base(owner) { }
    }

    // An item of a form: its Text, inline Content and the views its connectors keep (laid out by FormItemLayout);
    // ShowArrow and AllowTap are the derived item's properties, named by ShowArrowVirtualProperty and AllowTapVirtualProperty.
    public abstract class FormItemBase : ContentView {
        static readonly BPRegistrar<FormItemBase> register = new BPRegistrar<FormItemBase>();
        /// <summary>
        /// The change callback writes the new text straight into the layout's label.
        /// </summary>
        public static readonly BindableProperty TextProperty = register.Create<string>(nameof(Text), null, (x, _, n) => x.textLabel.Text = n);
        readonly Label textLabel = new Label();
        FormItemBaseActualAppearance actualAppearance;

        protected FormItemBase() {
            FormItemLayout.TextLabel = textLabel;
            base.Content = FormItemLayout;
            // This is a virtual call from the base constructor. Overrides run before the derived
            // constructor's body, so they see only fields set by initializers. The list is not
            // kept here, so an override must hold any connector it needs.
            CreateConnectors(new List<IFormItemConnector>());
        }
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        /// <summary>
        /// Hides ContentView.Content. Through a ContentView reference, Content still means the base
        /// property, which holds the layout.
        /// </summary>
        public new View Content { get => FormItemLayout.InlineContent; set => FormItemLayout.InlineContent = value; }
        /// <summary>
        /// Null when the derived item names no AllowTap property.
        /// </summary>
        public bool? AllowTap => AllowTapVirtualProperty == null ? null : (bool?)GetValue(AllowTapVirtualProperty);
        /// <summary>
        /// Made once, on first read, by the derived factory.
        /// </summary>
        public FormItemBaseActualAppearance ActualAppearance => actualAppearance ??= CreateActualAppearance();
        internal FormItemLayout FormItemLayout { get; } = new FormItemLayout();
        protected virtual BindableProperty ShowArrowVirtualProperty => null;
        protected virtual BindableProperty AllowTapVirtualProperty => null;
        protected virtual FormItemBaseActualAppearance CreateActualAppearance() => new FormItemBaseActualAppearance(this);
        protected virtual void CreateConnectors(IList<IFormItemConnector> connectors) { }
        protected override void OnPropertyChanged(string propertyName = null) {
            base.OnPropertyChanged(propertyName);
            // Each change to true puts a new arrow label in the layout; a change to false removes
            // it.
            if(ShowArrowVirtualProperty != null && propertyName == ShowArrowVirtualProperty.PropertyName)
                FormItemLayout.ArrowContent = (bool)GetValue(ShowArrowVirtualProperty) ? new Label { Text = "›" } : null;
        }
    }
}

namespace DevExpress.Maui.Editors.Internal {
    // A part of a form item that the item makes and keeps in step.
    public interface IFormItemConnector { }

    // Makes the item's view from Template (else a default control), hands it to the item, and gives it Content as its binding context.
    internal class FormItemBaseContentTemplatedConnector<TDefaultControl, TOwner> : IFormItemConnector where TDefaultControl : View, new() where TOwner : FormItemBase {
        readonly TOwner owner;
        readonly Action<TOwner, View> setControl;
        readonly Action<TDefaultControl> initDefaultControl;
        DataTemplate template;
        object content;
        public FormItemBaseContentTemplatedConnector(TOwner owner, Action<TOwner, View> setControl, Action<TDefaultControl> initDefaultControl) {
            this.owner = owner;
            this.setControl = setControl;
            this.initDefaultControl = initDefaultControl;
        }
        public DataTemplate Template {
            get => template;
            // A null template gives a new default control each time, set up by the callback.
            // Otherwise SelectTemplate picks by the current content, so content set after the
            // template rebinds the view but does not pick again. The owner gets the view before
            // its binding context is set.
            set {
                template = value;
                if(template == null) {
                    var control = new TDefaultControl();
                    initDefaultControl?.Invoke(control);
                    TemplatedControl = control;
                } else
                    TemplatedControl = (View)template.SelectTemplate(content, owner).CreateContent();
                setControl(owner, TemplatedControl);
                UpdateBindingContextForTemplatedControl();
            }
        }
        public object Content {
            get => content;
            set {
                content = value;
                // Before any Template is set there is no view, and the content is only stored.
                if(TemplatedControl != null)
                    UpdateBindingContextForTemplatedControl();
            }
        }
        protected View TemplatedControl { get; private set; }
        /// <summary>
        /// Virtual so a derived connector can bind the view to something else.
        /// </summary>
        protected virtual void UpdateBindingContextForTemplatedControl() {
            TemplatedControl.BindingContext = Content;
        }
    }
}
