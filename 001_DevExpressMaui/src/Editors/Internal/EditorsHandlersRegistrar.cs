using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Editors.Internal
{
	// The registrar of the handlers that are in the build (the full list is in Utils.cs, which is not yet in the build).
	static class EditorsHandlersRegistrar
	{
		static EditorsHandlersRegistrar()
		{
			DevExpressHandlers.TryAddHandler<CheckEdit, CheckEditHandler>();
			DevExpressHandlers.TryAddHandler<Chip, ChipHandler>();
			DevExpressHandlers.TryAddHandler<ChipGroup, ChipGroupHandler<ChipGroup>>();
			DevExpressHandlers.TryAddHandler<ChoiceChipGroup, ChipGroupHandler<ChoiceChipGroup>>();
			DevExpressHandlers.TryAddHandler<FilterChipGroup, ChipGroupHandler<FilterChipGroup>>();
			DevExpressHandlers.TryAddHandler<InputChipGroup, InputChipGroupHandler>();
			DevExpressHandlers.TryAddHandler<ComboBoxEdit, ComboBoxEditHandler>();
			DevExpressHandlers.TryAddHandler<DateEdit, DateEditHandler>();
			DevExpressHandlers.TryAddHandler<MultilineEdit, MultilineEditHandler>();
			DevExpressHandlers.TryAddHandler<NumericEdit, NumericEditHandler>();
			DevExpressHandlers.TryAddHandler<PasswordEdit, PasswordEditHandler>();
			DevExpressHandlers.TryAddHandler<TextEdit, TextEditHandler>();
			DevExpressHandlers.TryAddHandler<TimeEdit, TimeEditHandler>();
			DevExpressHandlers.TryAddHandler<TokenEdit, TokenEditHandler>();
		}

		public static void Init() { }
	}
}
