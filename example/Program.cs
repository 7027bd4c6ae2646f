using System;
using System.IO;
using System.Linq;
using System.Threading;
using garriren.BCF_REST_API.API.ProjectServices;
using garriren.BCF_REST_API.API.ProjectServices.BCF_Services;
using garriren.BCF_REST_API.API.ProjectServices.BCF_Services.Comment;
using garriren.BCF_REST_API.API.ProjectServices.BCF_Services.Viewpoint;
using garriren.BCF_REST_API.BCFServer;
using garriren.BCF_REST_API.REST;
using Newtonsoft.Json;
using Data = garriren.BCF_API.v1.Project_Services;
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
        case "energyplus" when args.Length == 2:
          return EnergyPlus(args[1]);
        case "bcf" when args.Length == 2 || args.Length == 5:
          return Bcf(args[1], args.Skip(2).ToArray());
        default:
          Console.WriteLine("Usage: Example.exe ilcd <service URL> <filter>");
          Console.WriteLine("       Example.exe energyplus <folder>");
          Console.WriteLine("       Example.exe bcf <server URL> [<client id> <client secret> <refresh token>]");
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

    /// <summary>
    /// Writes an EnergyPlus input file with the basic records and a gas boiler, and a weather file
    /// for Karlsruhe with one summer day of hourly values, into the folder.
    /// </summary>
    static int EnergyPlus(string folder)
    {
      Directory.CreateDirectory(folder);

      var idf = new EnergyPlusWriter(Path.Combine(folder, "model.idf"), new EnergyPlusParams());
      idf.writeBasicSimulationParams();
      idf.writeRunPeriodFullYear();
      idf.writeDefaultGroundTemperature();
      idf.writeDefaultGroundReflection();
      idf.writeWeatherFileDays();
      idf.writeGlobalGeometryRules();
      idf.writeBoiler(true, 0, 0.95, EnergyPlusWriter.BOILER_FUEL_TYPE.NaturalGas);
      idf.writeOutput("Output:Variable,*,Boiler Heating Rate,Hourly");
      idf.close();

      var epw = new EnergyPlusWeatherDataWriter(Path.Combine(folder, "site.epw"), 49.0069, 8.4037, 115, 1, "Karlsruhe", "BW", "DEU");
      for (int hour = 1; hour <= 24; hour++)
      {
        // A clear summer day: 15 to 29 degrees, radiation between 6 and 21 o'clock.
        double daylight = Math.Max(0, Math.Sin(Math.PI * (hour - 6) / 15));
        double temperature = 22 - 7 * Math.Cos(Math.PI * (hour - 3) / 12);
        epw.writeDataRecord(2026, 6, 21, hour, temperature, 2.5, 60, 2, 650 * daylight, 120 * daylight, 330);
      }
      epw.close();

      Console.WriteLine("Wrote " + Path.Combine(folder, "model.idf") + " and " + Path.Combine(folder, "site.epw"));
      return 0;
    }

    /// <summary>
    /// Signs in from the sign-in stored for the server, refreshes the tokens, lists the projects and
    /// creates a topic with a comment and a viewpoint with a snapshot in the first one. A client id,
    /// secret and refresh token given on the command line are stored first.
    /// </summary>
    static int Bcf(string url, string[] signIn)
    {
      if (signIn.Length == 3)
        StoreSignIn(url, signIn[0], signIn[1], signIn[2]);

      var api = API.LoadAPIFromSettings(url.TrimEnd('/')) ?? new API(url);
      api.Startup();
      var oauth = api.OAuth2Information;
      oauth.RefreshTokens();

      var projects = projects_GET.Get(oauth, out var error);
      if (projects == null)
      {
        Console.WriteLine(error);
        return 1;
      }
      foreach (var p in projects)
        Console.WriteLine("Project {0}: {1}", p.project_id, p.name);

      var project = projects.FirstOrDefault() ?? project_POST.Get(api, new Data.project_POST { name = "Example project" });
      var topic = topic_POST.Get(oauth, project, new Data.BCF_Services.topic_POST { title = "Door too narrow" });
      comment_POST.Get(oauth, project, topic, new Data.BCF_Services.Comment.comment_POST { status = "Open", comment = "Widen to 1.01 m" });
      var viewpoint = viewpoint_POST.Get(oauth, project, topic, new Data.BCF_Services.Viewpoint.viewpoint_POST());
      snapshot_PUT.Get(oauth, project, topic, viewpoint, new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, "png");

      foreach (var t in topics_GET.Get(oauth, project))
      {
        Console.WriteLine("Topic {0}: {1} ({2}, {3})", t.guid, t.title, t.creation_author, t.creation_date);
        foreach (var c in comments_GET.Get(oauth, project, t))
          Console.WriteLine("  Comment {0}: [{1}] {2}", c.guid, c.status, c.comment);
        foreach (var v in viewpoints_GET.Get(oauth, project, t))
          Console.WriteLine("  Viewpoint {0}: snapshot of {1} bytes", v.guid, v.snapshot == null ? 0 : snapshot_GET.Get(oauth, v).Length);
      }
      return 0;
    }

    /// <summary>
    /// Stores a sign-in issued before (client and refresh token) the way the library keeps its
    /// sign-ins: as a saved server whose OAuth2 information holds them.
    /// </summary>
    static void StoreSignIn(string url, string clientId, string clientSecret, string refreshToken)
    {
      var oauth = JsonConvert.DeserializeObject<OAuth2>(JsonConvert.SerializeObject(new { _ServerURL = url.TrimEnd('/'), _ClientIdentifier = clientId, _ClientSecret = clientSecret, _RefreshToken = refreshToken }));
      oauth.RefreshTokens();
      var api = new API(url);
      api.OAuth2Information = oauth;
      api.Save();
    }

    static IntPtr Wait(IIlcdServiceClient client, IntPtr handle)
    {
      while (!client.IsRequestComplete(handle))
        Thread.Sleep(250);
      return handle;
    }
  }
}
