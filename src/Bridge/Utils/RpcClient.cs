using System.IO;
using System.IO.Pipes;
using System.Threading.Tasks;

namespace Ixvevo.Bridge.Client.Utils
{
    /// <summary>
    /// A client for one RPC endpoint, a local named pipe; it connects anew for each request.
    /// </summary>
    public sealed class RpcClient
    {
        private const int ConnectTimeoutMilliseconds = 3000;

        private readonly string endpointName;

        private RpcClient(string endpointName)
        {
            this.endpointName = endpointName;
        }

        /// <summary>
        /// Does not connect: the first request does.
        /// </summary>
        public static RpcClient GetClientForEndpoint(string endpointName)
        {
            return new RpcClient(endpointName);
        }

        /// <summary>
        /// Writes one line of JSON and returns the line that the service answers; throws a
        /// TimeoutException when no service takes the connection in time.
        /// </summary>
        public async Task<string> SendAsync(string request)
        {
            using (var pipe = new NamedPipeClientStream(".", endpointName, PipeDirection.InOut, PipeOptions.Asynchronous))
            {
                await pipe.ConnectAsync(ConnectTimeoutMilliseconds);
                var writer = new StreamWriter(pipe) { AutoFlush = true };
                await writer.WriteLineAsync(request);
                return await new StreamReader(pipe).ReadLineAsync();
            }
        }
    }
}
