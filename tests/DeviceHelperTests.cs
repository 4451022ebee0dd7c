using System;
using System.Linq;
using System.Diagnostics.Tracing;
using System.Threading.Tasks;
using Ixvevo.Bridge.Client.Error;
using Ixvevo.Bridge.Client.SDKs.DeviceSDK.Enums;
using Ixvevo.Bridge.Client.SDKs.DeviceSDK.Stubs;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Ixvevo.Bridge.Client.SDKs.DeviceSDK.Tests
{
    /// <summary>
    /// One stand-in service for the class; each test works on devices that no other test changes.
    /// </summary>
    public class DeviceHelperTests
    {
        static DeviceHelperTests()
        {
            // ServeAsync loops for as long as the process runs, so its task is dropped rather than
            // awaited, and the pipe server answers in the background.
            _ = DeviceService.ServeAsync();
        }

        [Fact]
        public async Task DisableBySetupClassDisablesEveryDeviceOfIt()
        {
            JToken disabled = (await DeviceHelper.DisableAsync(null, "Net"))["devices"];
            Assert.Equal(new[] { "NET-01", "NET-02" }, disabled.Select(d => (string)d["deviceId"]));
            Assert.All(disabled, d => Assert.False((bool)d["enabled"]));
            Assert.All((await DeviceHelper.GetStatusAsync("", "Net"))["devices"], d => Assert.False((bool)d["enabled"]));
        }

        [Fact]
        public async Task EnableByDeviceIdEnablesThatDevice()
        {
            // Every device starts enabled, so disabling first makes the enable really change the
            // state.
            await DeviceHelper.DisableAsync("KBD-01");
            JToken device = (await DeviceHelper.EnableAsync("KBD-01"))["devices"].Single();
            Assert.Equal("KBD-01", (string)device["deviceId"]);
            Assert.True((bool)device["enabled"]);
        }

        [Fact]
        public async Task StatusOfDeviceIdReportsIt()
        {
            JToken device = (await DeviceHelper.GetStatusAsync("MOU-01"))["devices"].Single();
            // Comparing the strings also checks property order and that MOU-01 is still enabled as
            // the table starts it.
            Assert.Equal(new JObject { ["deviceId"] = "MOU-01", ["deviceClass"] = "Mouse", ["enabled"] = true }.ToString(), device.ToString());
        }

        [Fact]
        public async Task ServiceErrorArrivesWithItsCodeAndMessage()
        {
            SdkException error = await Assert.ThrowsAsync<SdkException>(() => DeviceHelper.DisableAsync(null, "Unknown"));
            Assert.Equal(DeviceServiceErrors.NoClassGuidWasFoundError, error.ErrorCode);
            Assert.Equal(DeviceServiceErrors.ErrorMessages[DeviceServiceErrors.NoClassGuidWasFoundError], error.Message);
        }

        [Fact]
        public async Task NoDeviceIdNorClassIsRefusedBeforeSending()
        {
            // Empty strings must count as missing just as null does, whether alone or paired.
            var calls = new Func<Task>[]
            {
                () => DeviceHelper.DisableAsync(null), () => DeviceHelper.EnableAsync("", ""), () => DeviceHelper.GetStatusAsync(null, "")
            };
            foreach (Func<Task> call in calls)
            {
                SdkException error = await Assert.ThrowsAsync<SdkException>(call);
                Assert.Equal(DeviceServiceErrors.ParameterMissingError, error.ErrorCode);
                Assert.Equal(DeviceServiceErrors.ErrorMessages[DeviceServiceErrors.ParameterMissingError], error.Message);
                // This error is at Warning level, while RpcClientUtil raises service errors at
                // Error level.
                Assert.Equal(EventLevel.Warning, error.Level);
            }
        }
    }
}
