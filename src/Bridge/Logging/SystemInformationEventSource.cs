using System.Diagnostics.Tracing;

namespace Ixvevo.Bridge.Logging
{
    /// <summary>
    /// The client's event source: the commands that it sends and the failures that it reports.
    /// </summary>
    [EventSource(Name = "Ixvevo-Bridge-SystemInformation")]
    public sealed class SystemInformationEventSource : EventSource
    {
        public static readonly SystemInformationEventSource Log = new SystemInformationEventSource();

        private SystemInformationEventSource()
            : base(EventSourceSettings.EtwSelfDescribingEventFormat)
        {
        }

        [NonEvent]
        public void CommandSent(string serviceName, uint commandCode)
        {
            Write("CommandSent", new EventSourceOptions { Level = EventLevel.Informational },
                new { ServiceName = serviceName, CommandCode = commandCode });
        }

        /// <summary>
        /// Logged at the level that the caller gives.
        /// </summary>
        [NonEvent]
        public void Failure(EventLevel level, string methodName, string message, int errorCode)
        {
            Write("Failure", new EventSourceOptions { Level = level },
                new { MethodName = methodName, Message = message, ErrorCode = errorCode });
        }
    }
}
