// Stand-in for the Belikov Genuine Channels remoting library (Belikov.GenuineChannels), which no registry serves.
using System;
using System.Collections;
using System.IO;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;
using System.Threading;

namespace Belikov.GenuineChannels.DotNetRemotingLayer
{
    /// <summary>
    /// Passes calls on to the formatter; refuses them while requests are rejected, and reports broken and re-established
    /// connections: a broken one is re-established for a while (IncomingConnectionBroken, then ConnectionEstablished when
    /// the host answers again), and given up when it does not (OutgoingConnectionBroken).
    /// </summary>
    internal class GenuineClientChannelSink : IMessageSink, IClientChannelSink
    {
        private static readonly TimeSpan ReestablishTime = TimeSpan.FromSeconds(10);
        private readonly IClientChannelSink _next;
        private readonly string _urlHead;

        public GenuineClientChannelSink(IClientChannelSink next, string url)
        {
            _next = next;
            _urlHead = SessionInfo.GetUrlHead(url);
        }

        public IMessageSink NextSink => (IMessageSink)_next;

        public IClientChannelSink NextChannelSink => _next;

        public IDictionary Properties => _next.Properties;

        public IMessage SyncProcessMessage(IMessage msg)
        {
            if (SessionManager.Instance.IfRejectRequests)
            {
                return Refused(msg);
            }

            IMessage reply;
            try
            {
                reply = NextSink.SyncProcessMessage(msg);
            }
            catch (Exception ex)
            {
                reply = new ReturnMessage(ex, (IMethodCallMessage)msg);
            }

            var exception = (reply as IMethodReturnMessage)?.Exception;
            // A broken connection, not an error that the server sent back (such as a FileNotFoundException).
            if (exception is SocketException || exception?.GetType() == typeof(IOException) || exception?.GetType() == typeof(RemotingException))
            {
                if (SessionManager.Instance.ReportBroken(_urlHead))
                {
                    GenuineGlobalEventProvider.Fire(new GenuineEventArgs(GenuineEventType.IncomingConnectionBroken, new HostInformation(_urlHead), exception));
                    new Thread(() => Reestablish(exception)) { IsBackground = true }.Start();
                }
            }
            else if (SessionManager.Instance.ReportWorking(_urlHead))
            {
                GenuineGlobalEventProvider.Fire(new GenuineEventArgs(GenuineEventType.ConnectionEstablished, new HostInformation(_urlHead), null));
            }

            return reply;
        }

        public IMessageCtrl AsyncProcessMessage(IMessage msg, IMessageSink replySink)
        {
            if (SessionManager.Instance.IfRejectRequests)
            {
                replySink?.SyncProcessMessage(Refused(msg));
                return null;
            }

            return NextSink.AsyncProcessMessage(msg, replySink);
        }

        public void ProcessMessage(IMessage msg, ITransportHeaders requestHeaders, Stream requestStream, out ITransportHeaders responseHeaders, out Stream responseStream)
        {
            _next.ProcessMessage(msg, requestHeaders, requestStream, out responseHeaders, out responseStream);
        }

        public void AsyncProcessRequest(IClientChannelSinkStack sinkStack, IMessage msg, ITransportHeaders headers, Stream stream)
        {
            _next.AsyncProcessRequest(sinkStack, msg, headers, stream);
        }

        public void AsyncProcessResponse(IClientResponseChannelSinkStack sinkStack, object state, ITransportHeaders headers, Stream stream)
        {
            _next.AsyncProcessResponse(sinkStack, state, headers, stream);
        }

        public Stream GetRequestStream(IMessage msg, ITransportHeaders headers)
        {
            return _next.GetRequestStream(msg, headers);
        }

        private void Reestablish(Exception exception)
        {
            var host = new Uri(_urlHead);
            for (var giveUp = DateTime.UtcNow + ReestablishTime; DateTime.UtcNow < giveUp; Thread.Sleep(500))
            {
                try
                {
                    new TcpClient(host.Host, host.Port).Close();
                }
                catch (SocketException)
                {
                    continue;
                }

                if (SessionManager.Instance.ReportWorking(_urlHead))
                {
                    GenuineGlobalEventProvider.Fire(new GenuineEventArgs(GenuineEventType.ConnectionEstablished, new HostInformation(_urlHead), null));
                }

                return;
            }

            GenuineGlobalEventProvider.Fire(new GenuineEventArgs(GenuineEventType.OutgoingConnectionBroken, new HostInformation(_urlHead), exception));
        }

        private IMessage Refused(IMessage msg)
        {
            return new ReturnMessage(new RemotingException("Calls to " + _urlHead + " are refused while the connection is re-established."), (IMethodCallMessage)msg);
        }
    }
}
