using System;
using System.Diagnostics.Tracing;

namespace Ixvevo.Bridge.Client.Error
{
    /// <summary>
    /// The error that the SDK throws: the SDK's error code and the level it was logged at.
    /// </summary>
    public sealed class SdkException : Exception
    {
        public int ErrorCode { get; }

        public EventLevel Level { get; }

        public SdkException(string message, Exception innerException, int errorCode, EventLevel level)
            : base(message, innerException)
        {
            this.ErrorCode = errorCode;
            this.Level = level;
        }
    }
}
