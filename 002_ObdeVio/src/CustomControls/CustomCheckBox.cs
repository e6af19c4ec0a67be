namespace ObdeVio.CustomControls;

/// <summary>A check box whose tick takes the theme's colour.</summary>
public class CustomCheckBox : CheckBox
{
}
