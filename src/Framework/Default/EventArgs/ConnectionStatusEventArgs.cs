using PELDEBEX.Client.Framework.Default.Types;
using PELDEBEX.Client.Global;

namespace PELDEBEX.Client.Framework.Default.EventArgs
{
    /// <summary>A new state of the connection, with a message and the progress dialog of the job that caused it, if any.</summary>
    public class ConnectionStatusEventArgs : System.EventArgs
    {
        public ConnectionStatusEventArgs(ConnectionStatus status, string message = null, IProgressDialog progressDialog = null)
        {
            Status = status;
            Message = message;
            ProgressDialog = progressDialog;
        }

        public ConnectionStatus Status { get; }

        public string Message { get; }

        public IProgressDialog ProgressDialog { get; }
    }
}
