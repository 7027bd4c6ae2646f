using System;
using System.Threading;
using ZENVIREX.FENROREX.BuW.DataServiceInterfaces;
using ZENVIREX.FENROREX.BuW.DataServices;

namespace Example
{
  static class Program
  {
    static int Main(string[] args)
    {
      switch (args.Length > 0 ? args[0] : "")
      {
        case "ilcd" when args.Length == 3:
          return Ilcd(args[1], args[2]);
        default:
          Console.WriteLine("Usage: Example.exe ilcd <service URL> <filter>");
          return 1;
      }
    }

    /// <summary>
    /// Searches the service for processes whose name contains the filter and shows the details of
    /// the first, the way the ILCD window drives the client.
    /// </summary>
    static int Ilcd(string serviceUrl, string filter)
    {
      var client = DataServiceFactory.CreateIlcdService();
      client.Connect(serviceUrl, new Credentials());

      var search = Wait(client, client.StartSearchProcesses(filter));
      client.GetProcessList(search, out var processes);
      client.CloseRequest(search);
      foreach (var process in processes)
        Console.WriteLine("{0} (URI: {1} - UUID: {2})", process.Name, process.URI, process.UUID);

      if (processes.Count == 0)
      {
        Console.WriteLine("No process found.");
        return 1;
      }

      var details = Wait(client, client.StartGetProcessItemDetails(processes[0].UUID));
      if (!client.GetProcessItemDetails(details, out var dataSet))
        return 1;
      client.CloseRequest(details);
      Console.WriteLine("Process Data Set");
      Console.WriteLine("Data Set Version: {0}", dataSet.Version);
      Console.WriteLine("Name: {0}", dataSet.Name);
      Console.WriteLine("UUID: {0}", dataSet.UUID);
      return 0;
    }

    static IntPtr Wait(IIlcdServiceClient client, IntPtr handle)
    {
      while (!client.IsRequestComplete(handle))
        Thread.Sleep(250);
      return handle;
    }
  }
}
