/*
 * Command numbers, cast to unsigned integers, that select the device service operation.
 */
namespace Ixvevo.Bridge.Client.SDKs.DeviceSDK.Enums
{
    enum DeviceServiceCommands
    {
        Disable = 2,
        Enable = 4,
        Status = 8,
    }
}
