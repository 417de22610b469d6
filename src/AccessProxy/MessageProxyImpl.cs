/*
 * Sends one message event to the server's message proxy over .NET Remoting. The server-side call
 * is named for delivery to clients via MSMQ.
 */
using System;
using PELDEBEX.ServerCluster.Core;
using message = PELDEBEX.ServerCluster.Message;

namespace PELDEBEX.Client.Access.Proxy
{
   public class MessageProxyImpl : IMessageProxy
   {
      #region Constructors

      public MessageProxyImpl(string baseUrl)
      {
         var remotingUrl = baseUrl + "ls/IMessageProxy";
         // Bound once here; every send reuses this proxy.
         fServer = (message.IMessageProxy)Activator.GetObject(typeof(message.IMessageProxy), remotingUrl);
      }

      #endregion

      #region Public Methods
      public void SendMessageToClientMSMQ(MessageEventArgs message)
      {
         fServer.SendMessageToClientMSMQ(message);
      }
      #endregion

      #region Private Variables

      private readonly message.IMessageProxy fServer = null;
      #endregion
   }
}
