/*
 * The state a data capture context reports through StatusChanged and OnStatusChanged: valid, or
 * an error code with its message (for instance a licence key that was refused).
 */
namespace Evsanix.DataCapture.Core.Common
{
    public sealed class ContextStatus
    {
        public ContextStatus(int code, string message, bool isValid)
        {
            Code = code;
            Message = message;
            IsValid = isValid;
        }

        public int Code { get; }

        public string Message { get; }

        public bool IsValid { get; }

        public override string ToString() => $"{Code}: {Message}";
    }
}
