/*
 * Exposes three async device commands, each of which builds a validated parameter object,
 * serializes it to JSON and hands it with a command number to a shared RPC helper. A static
 * constructor creates the client, error helper, logger and utility helper once, and every call
 * reuses them. Parameter validation throws before any RPC is made.
 */
using Ixvevo.Bridge.Client.Error;
using Ixvevo.Bridge.Client.SDKs.DeviceSDK.Enums;
using Ixvevo.Bridge.Client.Utils;
using Ixvevo.Bridge.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using Ixvevo.Bridge.Client.SDKs.DeviceSDK.JsonObjects;

namespace Ixvevo.Bridge.Client.SDKs.DeviceSDK
{
    public static class DeviceHelper
    {
        private const string DeviceServiceName = "DeviceService";
        internal const string RpcClientEndPointName = "HPSysInfoRpcEndpoint";
        private const int NotFilterBiosEvent = 0;

        private static RpcClient client;
        private static RpcErrorHelper errorHelper;
        private static SystemInformationEventSource logger;
        private static UtilHelper utilHelper;

        /// <summary>
        /// Runs once before the first call; the client is looked up by endpoint name here, so every
        /// command shares one client instance.
        /// </summary>
        static DeviceHelper()
        {
            errorHelper = new RpcErrorHelper(DeviceServiceErrors.ErrorMessages);
            logger = SystemInformationEventSource.Log;
            utilHelper = new UtilHelper(logger, DeviceServiceErrors.ErrorMessages);
            client = RpcClient.GetClientForEndpoint(RpcClientEndPointName);
        }

        public static async Task<JObject> DisableAsync(string deviceId, string deviceClass = null)
        {
            // The constructor throws when both arguments are null or empty, so no RPC is sent; for
            // DisableAsync("abc") the payload is {"deviceId":"abc","deviceClass":null}, because
            // Newtonsoft keeps null values by default.
            string jsonParams = JsonConvert.SerializeObject(new CommandParamsRequest(deviceId, deviceClass));

            return await RpcClientUtil.RunCustomCapabilityCommandAsync<JObject>(client, utilHelper, logger,
                DeviceServiceName,
                jsonParams,
                (uint)DeviceServiceCommands.Disable);
        }

        public static async Task<JObject> EnableAsync(string deviceId, string deviceClass = null)
        {
            string jsonParams = JsonConvert.SerializeObject(new CommandParamsRequest(deviceId, deviceClass));

            // Same payload as DisableAsync; only the command number differs.
            return await RpcClientUtil.RunCustomCapabilityCommandAsync<JObject>(client, utilHelper, logger,
                DeviceServiceName,
                jsonParams,
                (uint)DeviceServiceCommands.Enable);
        }

        public static async Task<JObject> GetStatusAsync(string deviceId, string deviceClass = null)
        {
            string jsonParams = JsonConvert.SerializeObject(new CommandParamsRequest(deviceId, deviceClass));

            // Same payload again, sent with the Status command number.
            return await RpcClientUtil.RunCustomCapabilityCommandAsync<JObject>(client, utilHelper, logger,
                DeviceServiceName,
                jsonParams,
                (uint)DeviceServiceCommands.Status);
        }

    }

}
