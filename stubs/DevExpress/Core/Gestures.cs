// Stand-in for the suite's gesture event args (DevExpress.Maui.Core: DXTapEventArgs, DXPanEventArgs): where a tap or pan
// is, and how far a pan has got.
using Microsoft.Maui;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Core;

public class DXPositionEventArgs : System.EventArgs
{
    public DXPositionEventArgs(Point position) { Position = position; }
    public Point Position { get; }
}

public class DXTapEventArgs : DXPositionEventArgs
{
    public DXTapEventArgs(Point position) : base(position) { }
}

public class DXPanEventArgs : DXPositionEventArgs
{
    public DXPanEventArgs(Point position, GestureStatus statusType) : base(position) { StatusType = statusType; }
    public GestureStatus StatusType { get; }
}
