#pragma warning disable

using System;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Core.Common.Buffer.Internals
{
    /// <summary>
    /// An internal interface for transferring information about available encodings and their indexes inside of a provided buffer.
    /// </summary>
    public interface IEncodingRange : IOwnedBy<EncodingRange>, IDisposable
    {
        string IanaName
        {
            get;
        }

        uint StartIndex
        {
            get;
        }

        uint EndIndex
        {
            get;
        }
    }
}
