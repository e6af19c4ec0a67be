namespace Evsanix.DataCapture.Core.Common
{
    /// <summary>
    /// Specifies a direction.
    /// </summary>
    public enum Direction : ulong
    {
        /// <summary>
        /// From left to right.
        /// </summary>
        LeftToRight = 0,

        /// <summary>
        /// From right to left.
        /// </summary>
        RightToLeft = 1,

        /// <summary>
        /// Horizontal.
        /// </summary>
        Horizontal = 2,

        /// <summary>
        /// From top to bottom.
        /// </summary>
        TopToBottom = 3,

        /// <summary>
        /// From bottom to top.
        /// </summary>
        BottomToTop = 4,

        /// <summary>
        /// Vertical.
        /// </summary>
        Vertical = 5,

        /// <summary>
        /// No direction.
        /// </summary>
        None = 6,
    }
}
