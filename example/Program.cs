/*
 * Runs one device command from the command line and prints either the service's answer or the SDK
 * error's code and message. The first argument picks disable or enable, the second is the device
 * id and the third is an optional setup class.
 */
using System;
using System.Threading.Tasks;
using Ixvevo.Bridge.Client.Error;

namespace Ixvevo.Bridge.Client.SDKs.DeviceSDK.Example
{
    /// <summary>
    /// disable|enable|status deviceId [deviceClass]: prints the service's answer or the SDK error.
    /// </summary>
    public static class Program
    {
        public static async Task Main(string[] args)
        {
            // Without a third argument the class is null.
            string deviceClass = args.Length > 2 ? args[2] : null;
            try
            {
                // Any first argument other than disable or enable falls through to the status
                // request.
                Console.WriteLine(args[0] == "disable" ? await DeviceHelper.DisableAsync(args[1], deviceClass)
                    : args[0] == "enable" ? await DeviceHelper.EnableAsync(args[1], deviceClass)
                    : await DeviceHelper.GetStatusAsync(args[1], deviceClass));
            }
            catch (SdkException error)
            {
                Console.WriteLine($"error {error.ErrorCode}: {error.Message}");
            }
        }
    }
}
