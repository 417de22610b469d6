// Part of the stand-in PELDEBEX server: the one server channel sink that answers every remoting call.
using System;
using System.Collections;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Serialization.Formatters.Binary;

namespace StandInServer
{
    /// <summary>Puts a <see cref="DispatchSink"/> as the whole sink chain of the server channel (no formatter sink).</summary>
    public class DispatchSinkProvider : IServerChannelSinkProvider
    {
        private readonly StandInServices _services;

        public DispatchSinkProvider(StandInServices services)
        {
            _services = services;
        }

        public IServerChannelSinkProvider Next { get; set; }

        public IServerChannelSink CreateSink(IChannelReceiver channel)
        {
            return new DispatchSink(_services);
        }

        public void GetChannelData(IChannelDataStore channelData)
        {
        }
    }

    /// <summary>
    /// Reads the call with BinaryFormatter (a HeaderHandler that returns null makes Mono resolve the method from the
    /// interface's type name, so no URI needs to be registered), has <see cref="StandInServices"/> answer it, and writes
    /// the ReturnMessage back with BinaryFormatter; a throw goes back as the exception.
    /// </summary>
    public class DispatchSink : IServerChannelSink
    {
        private readonly StandInServices _services;

        public DispatchSink(StandInServices services)
        {
            _services = services;
        }

        public IServerChannelSink NextChannelSink => null;

        public IDictionary Properties => null;

        public ServerProcessing ProcessMessage(IServerChannelSinkStack sinkStack, IMessage requestMsg, ITransportHeaders requestHeaders,
            Stream requestStream, out IMessage responseMsg, out ITransportHeaders responseHeaders, out Stream responseStream)
        {
            var formatter = new BinaryFormatter();
            var call = (IMethodCallMessage)formatter.Deserialize(requestStream, headers => null);
            IMessage reply;
            try
            {
                var args = (object[])call.Args.Clone();
                var result = _services.Invoke(call, args);
                reply = new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
            }
            catch (Exception ex)
            {
                Console.WriteLine($"  -> {ex.GetType().Name}: {ex.Message}");
                reply = new ReturnMessage(ex, call);
            }

            responseMsg = null;
            responseHeaders = new TransportHeaders();
            responseStream = new MemoryStream();
            formatter.Serialize(responseStream, reply, null);
            responseStream.Position = 0;
            return ServerProcessing.Complete;
        }

        public void AsyncProcessResponse(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers, Stream stream)
        {
            throw new NotSupportedException();
        }

        public Stream GetResponseStream(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers)
        {
            return null;
        }
    }
}
