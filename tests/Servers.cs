using System.Net;
using System.Net.Sockets;

namespace Tests
{
  static class Servers
  {
    /// <summary>
    /// A port on the loopback address that nothing listens on right now.
    /// </summary>
    public static int FreePort()
    {
      var listener = new TcpListener(IPAddress.Loopback, 0);
      listener.Start();
      var port = ((IPEndPoint)listener.LocalEndpoint).Port;
      listener.Stop();
      return port;
    }
  }
}
