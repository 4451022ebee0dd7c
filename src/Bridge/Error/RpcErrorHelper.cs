using System.Collections.Generic;

namespace Ixvevo.Bridge.Client.Error
{
    /// <summary>
    /// Keeps the error messages of a service, keyed by the SDK's error codes.
    /// </summary>
    public sealed class RpcErrorHelper
    {
        private readonly Dictionary<int, string> errorMessages;

        public RpcErrorHelper(Dictionary<int, string> errorMessages)
        {
            this.errorMessages = errorMessages;
        }
    }
}
