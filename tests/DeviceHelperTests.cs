using System;
using System.Diagnostics.Tracing;
using System.Threading.Tasks;
using Ixvevo.Bridge.Client.Error;
using Ixvevo.Bridge.Client.SDKs.DeviceSDK.Enums;
using Xunit;

namespace Ixvevo.Bridge.Client.SDKs.DeviceSDK.Tests
{
    public class DeviceHelperTests
    {
        [Fact]
        public async Task NoDeviceIdNorClassIsRefusedBeforeSending()
        {
            var calls = new Func<Task>[]
            {
                () => DeviceHelper.DisableAsync(null), () => DeviceHelper.EnableAsync("", ""), () => DeviceHelper.GetStatusAsync(null, "")
            };
            foreach (Func<Task> call in calls)
            {
                SdkException error = await Assert.ThrowsAsync<SdkException>(call);
                Assert.Equal(DeviceServiceErrors.ParameterMissingError, error.ErrorCode);
                Assert.Equal(DeviceServiceErrors.ErrorMessages[DeviceServiceErrors.ParameterMissingError], error.Message);
                Assert.Equal(EventLevel.Warning, error.Level);
            }
        }
    }
}
