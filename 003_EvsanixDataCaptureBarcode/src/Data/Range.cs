/*
 * Immutable triple of minimum, maximum and step; Empty holds all zeros, the same values as
 * default(Range).
 */
using System;

namespace Evsanix.DataCapture.Barcode.Data
{
    public struct Range
    {
        public Range(int minimum, int maximum, int step)
        {
            Minimum = minimum;
            Maximum = maximum;
            Step = step;
        }

        public int Minimum { get; }

        public int Maximum { get; }

        public int Step { get; }

        public static Range Empty = new Range(0, 0, 0);
    }
}
