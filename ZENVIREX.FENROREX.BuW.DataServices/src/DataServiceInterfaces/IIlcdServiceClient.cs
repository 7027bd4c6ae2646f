using System;
using System.Collections.Generic;

namespace ZENVIREX.FENROREX.BuW.DataServiceInterfaces
{
  /// <summary>
  /// Client of an ILCD based data service. Requests run in the background: a Start method returns
  /// a handle at once, IsRequestComplete tells when its result can be read, and CloseRequest
  /// releases it.
  /// </summary>
  public interface IIlcdServiceClient
  {
    void Connect(string serviceUrl, Credentials credentials);

    IntPtr StartSearchProcesses(string filter);

    IntPtr StartGetProcessItemDetails(string uuid);

    bool IsRequestComplete(IntPtr handle);

    void CloseRequest(IntPtr handle);

    /// <summary>
    /// False when the request failed; the list is then empty, never null.
    /// </summary>
    bool GetProcessList(IntPtr handle, out IlcdProcessList processList);

    bool GetProcessItemDetails(IntPtr handle, out IlcdProcessDataSet dataSet);
  }

  /// <summary>
  /// Sign-in data for a service; the public ILCD services need none.
  /// </summary>
  public class Credentials
  {
  }

  public class IlcdProcessItem
  {
    public string Name { get; set; }

    public string URI { get; set; }

    public string UUID { get; set; }
  }

  public class IlcdProcessList : List<IlcdProcessItem>
  {
  }

  public class IlcdProcessDataSet
  {
    public string Version { get; set; }

    public string Name { get; set; }

    public string UUID { get; set; }
  }
}
