/*
 * The character encoding of a range of a barcode's raw data.
 */
namespace Evsanix.DataCapture.Core.Common.Buffer
{
    public sealed class EncodingRange
    {
        public EncodingRange(string ianaName, uint startIndex, uint endIndex)
        {
            IanaName = ianaName;
            StartIndex = startIndex;
            EndIndex = endIndex;
        }

        public string IanaName { get; }

        public uint StartIndex { get; }

        public uint EndIndex { get; }
    }
}
