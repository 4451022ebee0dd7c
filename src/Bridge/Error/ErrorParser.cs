namespace Ixvevo.Bridge.Client.Error
{
    public static class ErrorParser
    {
        /// <summary>
        /// Service application codes start here, apart from the client's other error codes.
        /// </summary>
        private const int ServiceApplicationErrorOffset = 10000;

        /// <summary>
        /// Turns a service-local code into the SDK's error code.
        /// </summary>
        public static int ServiceApplicationErrorCode(int serviceCode)
        {
            return ServiceApplicationErrorOffset + serviceCode;
        }
    }
}
