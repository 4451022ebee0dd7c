// Stand-in for the device service, which enables and disables real devices on a host this machine
// lacks: it keeps a table of simulated devices and answers the SDK's commands on the SDK's pipe.
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Threading.Tasks;
using Ixvevo.Bridge.Client.SDKs.DeviceSDK.Enums;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Ixvevo.Bridge.Client.SDKs.DeviceSDK.Stubs
{
    public static class DeviceService
    {
        // Service-local codes of DeviceServiceErrors.
        private const int NoClassGuidWasFound = 5;
        private const int CannotGetInformationAssociatedWithDeviceInformationSet = 7;

        public static Task Main()
        {
            return ServeAsync();
        }

        /// <summary>
        /// Serves one request a connection until the process ends, over a new table of enabled devices.
        /// </summary>
        public static async Task ServeAsync()
        {
            var devices = new List<JObject>
            {
                Device("NET-01", "Net"), Device("NET-02", "Net"), Device("KBD-01", "Keyboard"), Device("MOU-01", "Mouse")
            };
            while (true)
            {
                using (var pipe = new NamedPipeServerStream(DeviceHelper.RpcClientEndPointName, PipeDirection.InOut, 1,
                    PipeTransmissionMode.Byte, PipeOptions.Asynchronous))
                {
                    await pipe.WaitForConnectionAsync();
                    JObject request = JObject.Parse(await new StreamReader(pipe).ReadLineAsync());
                    var writer = new StreamWriter(pipe) { AutoFlush = true };
                    await writer.WriteLineAsync(Answer(devices, request).ToString(Formatting.None));
                }
            }
        }

        private static JObject Device(string deviceId, string deviceClass)
        {
            return new JObject
            {
                [Constants.DeviceIdJsonName] = deviceId, [Constants.DeviceClassJsonName] = deviceClass, ["enabled"] = true
            };
        }

        /// <summary>
        /// A device id picks that device, a setup class every device of it, both the device with that id in that class.
        /// </summary>
        private static JObject Answer(List<JObject> devices, JObject request)
        {
            JObject parameters = JObject.Parse((string)request["params"]);
            string deviceId = (string)parameters[Constants.DeviceIdJsonName];
            string deviceClass = (string)parameters[Constants.DeviceClassJsonName];
            if (deviceClass != null && !devices.Any(d => (string)d[Constants.DeviceClassJsonName] == deviceClass))
            {
                return new JObject { ["errorCode"] = NoClassGuidWasFound };
            }

            List<JObject> picked = devices.Where(d => (deviceId == null || (string)d[Constants.DeviceIdJsonName] == deviceId)
                && (deviceClass == null || (string)d[Constants.DeviceClassJsonName] == deviceClass)).ToList();
            if (picked.Count == 0)
            {
                return new JObject { ["errorCode"] = CannotGetInformationAssociatedWithDeviceInformationSet };
            }

            var command = (DeviceServiceCommands)(uint)request["command"];
            if (command == DeviceServiceCommands.Disable || command == DeviceServiceCommands.Enable)
            {
                picked.ForEach(d => d["enabled"] = command == DeviceServiceCommands.Enable);
            }

            return new JObject { ["errorCode"] = 0, ["result"] = new JObject { ["devices"] = new JArray(picked) } };
        }
    }
}
