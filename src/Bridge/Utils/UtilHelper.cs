using System;
using System.Collections.Generic;
using System.Diagnostics.Tracing;
using Ixvevo.Bridge.Client.Error;
using Ixvevo.Bridge.Logging;

namespace Ixvevo.Bridge.Client.Utils
{
    public sealed class UtilHelper
    {
        private readonly SystemInformationEventSource logger;

        /// <summary>
        /// The service's error messages, keyed by the SDK's error codes.
        /// </summary>
        public Dictionary<int, string> ErrorMessages { get; }

        public UtilHelper(SystemInformationEventSource logger, Dictionary<int, string> errorMessages)
        {
            this.logger = logger;
            this.ErrorMessages = errorMessages;
        }

        /// <summary>
        /// Logs the failure at the given level and returns the SDK error for the caller to throw.
        /// </summary>
        public SdkException GenerateException(string methodName, string message, Exception innerException,
            int errorCode, EventLevel level)
        {
            logger.Failure(level, methodName, message, errorCode);
            return new SdkException(message, innerException, errorCode, level);
        }
    }
}
