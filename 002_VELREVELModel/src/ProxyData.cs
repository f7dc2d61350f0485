/*
 * Carries proxy settings: the enabled flag, server, port and credentials. All properties are
 * get-only, so a ProxyData cannot change after construction.
 */
namespace BI.Model
{
    public class ProxyData
    {
        public ProxyData(bool enabled, string password, int port, string server, string userName)
        {
            Enabled = enabled;
            Password = password;
            Port = port;
            Server = server;
            UserName = userName;
        }

        public bool Enabled { get; }
        public string Password { get; }
        public int Port { get; }
        public string Server { get; }
        public string UserName { get; }
    }
}
