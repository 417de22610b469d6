namespace PELDEBEX.Client.Global
{
    /// <summary>The server the client talks to (as set by the host program) and the URLs of the connection made to it.</summary>
    public class ServerConnection
    {
        public string ServerIP { get; set; }

        public string ServerPortTcp { get; set; }

        public string ServerPortHttp { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public string ConnectionUrl { get; set; }

        public string ConnectionPort { get; set; }

        public string ConnectionBaseUrl { get; set; }
    }
}
