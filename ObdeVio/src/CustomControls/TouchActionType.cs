/*
 * Classifies a touch report as a press, release, move or cancellation.
 */
namespace ObdeVio.CustomControls;

public enum TouchActionType
{
	Pressed,
	Released,
	Moved,
	Cancelled
}
