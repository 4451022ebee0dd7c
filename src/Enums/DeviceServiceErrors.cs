/*
 * Defines the device service's error codes, each derived by ErrorParser from a small index, and a
 * table that maps those codes to messages. The table is passed to the helpers that build
 * exceptions, and the parameter class reads one message from it directly.
 */
using Ixvevo.Bridge.Client.Error;
using System.Collections.Generic;

namespace Ixvevo.Bridge.Client.SDKs.DeviceSDK.Enums
{
    public sealed class DeviceServiceErrors
    {

        /// <summary>
        /// The success code has no entry in ErrorMessages, so indexing the table with it would
        /// throw KeyNotFoundException.
        /// </summary>
        public static int HpHsaSuccess = ErrorParser.ServiceApplicationErrorCode(0);
        public static int FunctionNotFoundError = ErrorParser.ServiceApplicationErrorCode(1);
        public static int InternalError = ErrorParser.ServiceApplicationErrorCode(2);
        public static int ParameterMissingError = ErrorParser.ServiceApplicationErrorCode(3);
        public static int InvalidDeviceClassError = ErrorParser.ServiceApplicationErrorCode(4);
        public static int NoClassGuidWasFoundError = ErrorParser.ServiceApplicationErrorCode(5);
        public static int InvalidHandleToDeviceInformationSetError = ErrorParser.ServiceApplicationErrorCode(6);
        public static int CannotGetInformationAssociatedWithDeviceInformationSetError = ErrorParser.ServiceApplicationErrorCode(7);

        /// <summary>
        /// Static initializers run in textual order, so this must stay below the codes; moved above
        /// them, every key would still be 0, and the indexer form would keep only the last message.
        /// </summary>
        public static Dictionary<int, string> ErrorMessages = new Dictionary<int, string>()
        {
            [FunctionNotFoundError] = "function is not supported",
            [InternalError] = "internal service error",
            [ParameterMissingError] = "device id or device setup class must be specified",
            [InvalidDeviceClassError] = "invalid device setup class was specified",
            [NoClassGuidWasFoundError] = "device setup class GUID was not found",
            [InvalidHandleToDeviceInformationSetError] = "invalid handle to a device information set was returned",
            [CannotGetInformationAssociatedWithDeviceInformationSetError] = "Cannot get information associated with device information set"
        };

    }
}
