using System.Diagnostics.Tracing;
using System.Threading.Tasks;
using Ixvevo.Bridge.Client.Error;
using Ixvevo.Bridge.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Ixvevo.Bridge.Client.Utils
{
    public static class RpcClientUtil
    {
        /// <summary>
        /// Sends a command to a service and returns its result; a service-local error code other
        /// than 0 becomes the SDK error with that service's message.
        /// </summary>
        public static async Task<T> RunCustomCapabilityCommandAsync<T>(RpcClient client, UtilHelper utilHelper,
            SystemInformationEventSource logger, string serviceName, string jsonParams, uint commandCode)
        {
            logger.CommandSent(serviceName, commandCode);
            string request = JsonConvert.SerializeObject(new { service = serviceName, command = commandCode, @params = jsonParams });
            JObject reply = JObject.Parse(await client.SendAsync(request));

            int serviceCode = (int)reply["errorCode"];
            if (serviceCode != 0)
            {
                int errorCode = ErrorParser.ServiceApplicationErrorCode(serviceCode);
                throw utilHelper.GenerateException(nameof(RunCustomCapabilityCommandAsync), utilHelper.ErrorMessages[errorCode],
                    null, errorCode, EventLevel.Error);
            }

            return reply["result"].ToObject<T>();
        }
    }
}
