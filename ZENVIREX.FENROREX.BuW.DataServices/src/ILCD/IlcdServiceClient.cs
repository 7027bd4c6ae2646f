/*
 * Fetches ILCD process searches and process overviews as XML over HTTP, each as a thread-pool task
 * kept in m_requests under a number handle. Connect sets the base URI that both Start methods
 * resolve against, so it must come first. StartRequest registers the task and returns its handle.
 * The caller polls IsRequestComplete, reads the result through a getter, then calls CloseRequest.
 * A request that faulted gives no result, and its getter returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using ZENVIREX.FENROREX.BuW.DataServiceInterfaces;
using ZENVIREX.FENROREX.BuW.DataServices.ILCD.Data;

namespace ZENVIREX.FENROREX.BuW.DataServices.ILCD
{
  /// <summary>
  /// Runs each request on the thread pool and keeps its task under a handle until CloseRequest.
  /// </summary>
  internal class IlcdServiceClient : IIlcdServiceClient
  {
    // Shared by all clients, so a handle never names requests of two clients.
    static long s_lastHandle;

    readonly Dictionary<IntPtr, Task<object>> m_requests = new Dictionary<IntPtr, Task<object>>();

    Uri m_serviceUri;

    public void Connect(string serviceUrl, Credentials credentials)
    {
      m_serviceUri = new Uri(serviceUrl.TrimEnd('/') + "/");
    }

    public IntPtr StartSearchProcesses(string filter)
    {
      // Escaping keeps the filter inside the name parameter: "a & b" becomes "a%20%26%20b" rather
      // than starting a new parameter.
      var uri = new Uri(m_serviceUri, "processes?search=true&name=" + Uri.EscapeDataString(filter));

      return StartRequest(() =>
      {
        var list = new IlcdProcessList();
        // An answer with no process elements deserializes to null, so a search without hits ends
        // with an empty list rather than a fault.
        var processes = Read<dataSetList>(uri).process ?? new process[0];

        list.AddRange(processes.Select(p => new IlcdProcessItem { Name = p.name?.Value, URI = p.href, UUID = p.uuid }));
        return list;
      });
    }

    public IntPtr StartGetProcessItemDetails(string uuid)
    {
      var uri = new Uri(m_serviceUri, "processes/" + Uri.EscapeDataString(uuid) + "?view=overview");

      return StartRequest(() =>
      {
        var p = Read<process>(uri);

        return new IlcdProcessDataSet { Version = p.dataSetVersion, Name = p.name?.Value, UUID = p.uuid };
      });
    }

    public bool IsRequestComplete(IntPtr handle)
    {
      lock (m_requests)
      {
        Task<object> request;
        // IsCompleted is also true for faulted tasks, so completion does not mean a result exists.
        return m_requests.TryGetValue(handle, out request) && request.IsCompleted;
      }
    }

    public void CloseRequest(IntPtr handle)
    {
      lock (m_requests)
      {
        // The task is not cancelled; it runs on, but its result can no longer be reached.
        m_requests.Remove(handle);
      }
    }

    public bool GetProcessList(IntPtr handle, out IlcdProcessList processList)
    {
      processList = GetResult(handle) as IlcdProcessList;
      if (processList != null)
        return true;

      processList = new IlcdProcessList();
      return false;
    }

    public bool GetProcessItemDetails(IntPtr handle, out IlcdProcessDataSet dataSet)
    {
      dataSet = GetResult(handle) as IlcdProcessDataSet;
      return dataSet != null;
    }

    IntPtr StartRequest(Func<object> request)
    {
      // The first handle is 1, so IntPtr.Zero is never issued.
      var handle = new IntPtr(Interlocked.Increment(ref s_lastHandle));

      lock (m_requests)
      {
        m_requests[handle] = Task.Run(request);
      }
      return handle;
    }

    /// <summary>
    /// The result of a request that completed without fault, else null.
    /// </summary>
    object GetResult(IntPtr handle)
    {
      Task<object> request;

      lock (m_requests)
      {
        if (!m_requests.TryGetValue(handle, out request))
          return null;
      }
      // The lock is released before Result is read. Checking the status first keeps a faulted task
      // from throwing and a running one from blocking.
      return request.Status == TaskStatus.RanToCompletion ? request.Result : null;
    }

    static T Read<T>(Uri uri)
    {
      using (var client = new WebClient())
      using (var stream = client.OpenRead(uri))
      {
        return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
      }
    }
  }
}
