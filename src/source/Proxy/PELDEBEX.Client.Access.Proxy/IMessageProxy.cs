/*
 * Declares one call, SendMessageToClientMSMQ, that passes a MessageEventArgs on.
 */
using PELDEBEX.ServerCluster.Core;

namespace PELDEBEX.Client.Access.Proxy
{
		public interface IMessageProxy
		{
				/// <summary>
				/// SendMessageToClientMSMQ
				/// </summary>
				/// <param name="message"></param>
				void SendMessageToClientMSMQ(MessageEventArgs message);
		}
}
