using System;
using System.Diagnostics;
using System.IO;
using Stubs.Ilcd;
using Xunit;
using ZENVIREX.FENROREX.BuW.DataServiceInterfaces;
using ZENVIREX.FENROREX.BuW.DataServices;

namespace Tests
{
  public class IlcdServiceClientTests : IDisposable
  {
    const string CementUuid = "0a1b4c11-6c2d-4b6e-9c1a-1f0e2d3c4b5a";

    /// <summary>
    /// Given to the client without a trailing '/'; the server gets one added, since HttpListener
    /// prefixes must end in '/'.
    /// </summary>
    readonly string m_serviceUrl = "http://localhost:" + Servers.FreePort() + "/resource";
    readonly IlcdServer m_server;

    public IlcdServiceClientTests()
    {
      m_server = new IlcdServer(m_serviceUrl + "/", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"));
      m_server.Start();
    }

    public void Dispose()
    {
      m_server.Dispose();
    }

    // Connects and waits for the request the way the window's timer does.
    static IntPtr Run(IIlcdServiceClient client, string serviceUrl, Func<IIlcdServiceClient, IntPtr> start)
    {
      client.Connect(serviceUrl, new Credentials());
      var handle = start(client);
      var watch = Stopwatch.StartNew();
      while (!client.IsRequestComplete(handle))
      {
        Assert.True(watch.Elapsed < TimeSpan.FromSeconds(20), "request never completed");
        System.Threading.Thread.Sleep(20);
      }
      return handle;
    }

    [Fact]
    public void SearchListsTheMatchingProcesses()
    {
      var client = DataServiceFactory.CreateIlcdService();
      var handle = Run(client, m_serviceUrl, c => c.StartSearchProcesses("CEMENT"));

      Assert.True(client.GetProcessList(handle, out var list));
      var item = Assert.Single(list);
      Assert.Equal("Portland cement (CEM I); at plant", item.Name);
      Assert.Equal(CementUuid, item.UUID);
      // The item's URI points at the process under /processes/ by its uuid.
      Assert.EndsWith("/processes/" + CementUuid, item.URI);
    }

    [Fact]
    public void DetailsOfTheChosenProcess()
    {
      var client = DataServiceFactory.CreateIlcdService();
      var handle = Run(client, m_serviceUrl, c => c.StartGetProcessItemDetails(CementUuid));

      Assert.True(client.GetProcessItemDetails(handle, out var dataSet));
      // The details carry the data set's version as written in its file.
      Assert.Equal("03.00.000", dataSet.Version);
      Assert.Equal("Portland cement (CEM I); at plant", dataSet.Name);
      Assert.Equal(CementUuid, dataSet.UUID);
    }

    [Fact]
    public void UnknownUuidCompletesWithoutDetails()
    {
      var client = DataServiceFactory.CreateIlcdService();
      var handle = Run(client, m_serviceUrl, c => c.StartGetProcessItemDetails("no-such-uuid"));

      Assert.False(client.GetProcessItemDetails(handle, out var dataSet));
      Assert.Null(dataSet);
    }

    [Fact]
    public void UnreachableServiceCompletesWithAnEmptyList()
    {
      var client = DataServiceFactory.CreateIlcdService();
      // Nothing listens on a fresh free port, yet the request completes: false, with a non-null
      // empty list.
      var handle = Run(client, "http://localhost:" + Servers.FreePort() + "/resource", c => c.StartSearchProcesses("steel"));

      Assert.False(client.GetProcessList(handle, out var list));
      Assert.NotNull(list);
      Assert.Empty(list);
    }

    [Fact]
    public void ClosedHandleIsNeverCompleteAndHandlesAreUniqueAcrossClients()
    {
      var first = DataServiceFactory.CreateIlcdService();
      var second = DataServiceFactory.CreateIlcdService();
      var handle = Run(first, m_serviceUrl, c => c.StartSearchProcesses("steel"));
      var other = Run(second, m_serviceUrl, c => c.StartSearchProcesses("steel"));

      // Two clients never hand out the same handle.
      Assert.NotEqual(handle, other);
      first.CloseRequest(handle);
      // After CloseRequest the handle is never complete again, and its result is false with an
      // empty list.
      Assert.False(first.IsRequestComplete(handle));
      Assert.False(first.GetProcessList(handle, out var list));
      Assert.Empty(list);
      // The first client does not know the second client's handle.
      Assert.False(first.IsRequestComplete(other));
    }
  }
}
