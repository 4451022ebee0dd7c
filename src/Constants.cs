/*
 * Holds the JSON property names used when serializing device command parameters.
 */
namespace Ixvevo.Bridge.Client.SDKs.DeviceSDK
{
    internal class Constants
    {
        public const string DeviceIdJsonName = "deviceId";
        public const string DeviceClassJsonName = "deviceClass";
    }
}
