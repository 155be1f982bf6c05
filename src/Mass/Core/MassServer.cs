namespace Mass.Core
{
    /// <summary>
    /// A server address: host is an IP literal.
    /// </summary>
    public class MassServer
    {
        public string host;
        public int port;
    }
}
