/*
 * Defines chip groups that keep a collection of chips, hook the Tap event of each chip added to it
 * and hand every tap to a virtual OnChipTapped. The choice group uses that hook for single
 * selection and the filter group for toggling. Each group builds an appearance object in its
 * constructor; that object reads the group's bindable properties and turns negative defaults into
 * concrete values. The input group adds an inner TextEdit and an appearance with editor minimum
 * sizes. After the tap hooks are updated, chip collection changes are also reported through an
 * internal event.
 */
using System;
using System.Collections.ObjectModel;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    /// <summary>
    /// Resolves the group's raw properties, where negative values mean unset. Spacing left at its
    /// -1 default reads as 8. A padding whose Left is negative, as the default Thickness(-1) is,
    /// reads as zero on every side. A null BackgroundColor reads as transparent.
    /// </summary>
    public class ChipGroupActualAppearance {
        protected readonly ChipGroup owner;
        internal ChipGroupActualAppearance(ChipGroup owner) { this.owner = owner; }
        public Color BackgroundColor => owner.BackgroundColor ?? Colors.Transparent;
        public bool IsMultiline => owner.IsMultiline;
        public Thickness Padding => owner.Padding.Left < 0 ? new Thickness(0) : owner.Padding;
        public double HorizontalSpacing => owner.HorizontalSpacing < 0 ? 8d : owner.HorizontalSpacing;
        public double VerticalSpacing => owner.VerticalSpacing < 0 ? 8d : owner.VerticalSpacing;
    }

    // A group of chips laid out in rows (or one scrolling row).
    public class ChipGroup : View {
        static readonly BPRegistrar<ChipGroup> register = new BPRegistrar<ChipGroup>();
        public static readonly BindableProperty IsMultilineProperty = register.Create(nameof(IsMultiline), true);
        public static readonly BindableProperty PaddingProperty = register.Create(nameof(Padding), new Thickness(-1));
        public static readonly BindableProperty HorizontalSpacingProperty = register.Create(nameof(HorizontalSpacing), -1d);
        public static readonly BindableProperty VerticalSpacingProperty = register.Create(nameof(VerticalSpacing), -1d);
        public static readonly BindableProperty IsScrollBarVisibleProperty = register.Create(nameof(IsScrollBarVisible), true);

        static ChipGroup() {
            EditorsHandlersRegistrar.Init();
        }
        public ChipGroup() {
            // CreateActualAppearance is virtual and called here, so a derived override runs before
            // the derived constructor body; InputChipGroup's override only wraps this and needs
            // nothing from its own constructor.
            ActualAppearance = CreateActualAppearance();
            Chips.CollectionChanged += OnChipsChanged;
        }
        public bool IsMultiline { get => (bool)GetValue(IsMultilineProperty); set => SetValue(IsMultilineProperty, value); }
        public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }
        public double HorizontalSpacing { get => (double)GetValue(HorizontalSpacingProperty); set => SetValue(HorizontalSpacingProperty, value); }
        public double VerticalSpacing { get => (double)GetValue(VerticalSpacingProperty); set => SetValue(VerticalSpacingProperty, value); }
        public bool IsScrollBarVisible { get => (bool)GetValue(IsScrollBarVisibleProperty); set => SetValue(IsScrollBarVisibleProperty, value); }
        public ObservableCollection<Chip> Chips { get; } = new ObservableCollection<Chip>();
        public ChipGroupActualAppearance ActualAppearance { get; }
        internal event EventHandler ChipsCollectionChanged;
        internal virtual ChipGroupActualAppearance CreateActualAppearance() => new ChipGroupActualAppearance(this);
        /// <summary>
        /// Unhooks chips listed as removed and hooks chips listed as added; when an event carries
        /// only one of the lists (an Add has no OldItems), the other loop runs over an empty array.
        /// A Replace lists both, so the outgoing chip is unhooked and the incoming one hooked.
        /// ChipsCollectionChanged is raised after the hooks are updated.
        /// </summary>
        void OnChipsChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
            foreach(Chip chip in e.OldItems ?? Array.Empty<Chip>())
                chip.Tap -= OnChipTap;
            foreach(Chip chip in e.NewItems ?? Array.Empty<Chip>())
                chip.Tap += OnChipTap;
            ChipsCollectionChanged?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// The sender is the chip whose Tap fired, since OnChipsChanged subscribes this handler on
        /// chips.
        /// </summary>
        void OnChipTap(object sender, EventArgs e) => OnChipTapped((Chip)sender);
        protected virtual void OnChipTapped(Chip chip) { }
    }

    // A group where one chip at a time is selected: a tap selects that chip.
    public class ChoiceChipGroup : ChipGroup {
        /// <summary>
        /// Sets IsSelected on every chip, true for the tapped one and false for the rest; tapping
        /// the chip that is already selected keeps it selected.
        /// </summary>
        protected override void OnChipTapped(Chip chip) {
            foreach(var c in Chips)
                c.IsSelected = c == chip;
        }
    }

    // A group where any of the chips may be selected: a tap selects or deselects the chip.
    public class FilterChipGroup : ChipGroup {
        protected override void OnChipTapped(Chip chip) => chip.IsSelected = !chip.IsSelected;
    }

    /// <summary>
    /// The cast of owner holds because the constructor takes an InputChipGroup. A minimum left at
    /// its -1 default, or any negative value, reads as 0.
    /// </summary>
    public class InputChipGroupActualAppearance : ChipGroupActualAppearance {
        internal InputChipGroupActualAppearance(InputChipGroup owner) : base(owner) { }
        public double EditorMinimumWidth => Math.Max(((InputChipGroup)owner).EditorMinimumWidth, 0d);
        public double EditorMinimumHeight => Math.Max(((InputChipGroup)owner).EditorMinimumHeight, 0d);
    }

    // The chips of a token editor, with the box where a new token is typed after them.
    public class InputChipGroup : ChipGroup {
        static readonly BPRegistrar<InputChipGroup> register = new BPRegistrar<InputChipGroup>();
        public static readonly BindableProperty EditorMinimumWidthProperty = register.Create(nameof(EditorMinimumWidth), -1d);
        public static readonly BindableProperty EditorMinimumHeightProperty = register.Create(nameof(EditorMinimumHeight), -1d);

        public double EditorMinimumWidth { get => (double)GetValue(EditorMinimumWidthProperty); set => SetValue(EditorMinimumWidthProperty, value); }
        public double EditorMinimumHeight { get => (double)GetValue(EditorMinimumHeightProperty); set => SetValue(EditorMinimumHeightProperty, value); }
        public TextEdit InnerEditor { get; } = new TextEdit();
        internal override ChipGroupActualAppearance CreateActualAppearance() => new InputChipGroupActualAppearance(this);
    }
}
