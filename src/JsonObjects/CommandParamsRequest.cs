/*
 * Carries a device id and a device setup class as the JSON request for device commands. Empty
 * strings are turned into null, and construction is refused when neither value is given.
 */
using System.Diagnostics.Tracing;
using Ixvevo.Bridge.Client.Utils;
using Ixvevo.Bridge.Logging;
using Newtonsoft.Json;
using Ixvevo.Bridge.Client.SDKs.DeviceSDK.Enums;

namespace Ixvevo.Bridge.Client.SDKs.DeviceSDK.JsonObjects
{
    public sealed class CommandParamsRequest
    {
        [JsonProperty(PropertyName = Constants.DeviceIdJsonName)]
        public string DeviceId { get; set; }

        [JsonProperty(PropertyName = Constants.DeviceClassJsonName)]
        public string DeviceClass { get; set; }

        public CommandParamsRequest(string deviceId, string deviceClass)
        {
            string methodName = "CommandParamsRequest";
            UtilHelper utilHelper = new UtilHelper(SystemInformationEventSource.Log, DeviceServiceErrors.ErrorMessages);

            // Treating empty as absent means ("", "Net") yields DeviceId null and DeviceClass
            // "Net", which keeps the null check below consistent.
            if (string.IsNullOrEmpty(deviceId))
            {
                deviceId = null;
            }

            if (string.IsNullOrEmpty(deviceClass))
            {
                deviceClass = null;
            }
            // Throws with the ParameterMissingError code and its table message at warning level;
            // the public setters still let both values be cleared afterwards.
            if (deviceId == null && deviceClass == null)
            {
                throw utilHelper.GenerateException(methodName,
                    DeviceServiceErrors.ErrorMessages[DeviceServiceErrors.ParameterMissingError],
                    null,
                    DeviceServiceErrors.ParameterMissingError,
                    EventLevel.Warning);
            }

            this.DeviceId = deviceId;
            this.DeviceClass = deviceClass;
        }
    }
}
