using ZENVIREX.FENROREX.BuW.DataServices.ILCD.Data;
using ZENVIREX.FENROREX.BuW.DataServices.UI;
using ZENVIREX.FENROREX.BuW.DataServiceInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using System.IO;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Threading;

namespace ZENVIREX.FENROREX.BuW.DataServices
{
  /// <summary>
  /// Interaction logic for ILCDMainWindow.xaml
  /// </summary>
  public partial class ILCDMainWindow : WindowWithStatusBar
  {
    /// <summary>
    /// Polls the active requests on the UI thread, so completion handlers can touch controls
    /// directly without marshalling.
    /// </summary>
    DispatcherTimer m_dispatcherTimer = new DispatcherTimer();

    private enum EnumRequestType
    {
      reqProcesses, reqProcessDetails
    }

    // Class for managing active requests. Each handle represents a request that was started
    // with the specified client. The type selects how the result is processed.
    class RequestManager : Dictionary<IntPtr, Tuple<IIlcdServiceClient, EnumRequestType>>
    {
      /// <summary>
      /// Uses the indexer rather than Dictionary.Add, so a handle that is already present is
      /// replaced instead of throwing.
      /// </summary>
      public void Add(IntPtr handle, IIlcdServiceClient client, EnumRequestType reqType)
      {
        this[handle] = Tuple.Create(client, reqType);
      }
    }

    RequestManager m_activeRequests = new RequestManager();

    string m_sSelectedMaterial;

    public ILCDMainWindow()
    {
      InitializeComponent();
      InitWindow(txtPaneStatus);
    }

    public string SelectedMaterialUri
    {
      get { return m_sSelectedMaterial; }
    }

    /// <summary>
    /// The timer starts only after the combo boxes are filled, so no request can complete before
    /// the window has its saved lists.
    /// </summary>
    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
      FillComboBoxItems(cbServices, Properties.Settings.Default.ILCDServices);
      FillComboBoxItems(cbDataSets, Properties.Settings.Default.ILCDDataSets);
      SelectFirstItem(cbServices);
      SelectFirstItem(cbDataSets);

      m_dispatcherTimer.Tick += new EventHandler(OnTimer);
      m_dispatcherTimer.Interval = new TimeSpan(0, 0, 0, 0, 250);
      m_dispatcherTimer.Start();
    }

    /// <summary>
    /// Writes both lists back before the settings are saved, so services typed in during this
    /// session are kept for the next one.
    /// </summary>
    private void Window_Closing(object sender, CancelEventArgs e)
    {
      Properties.Settings.Default.ILCDDataSets = RetrieveComboBoxItems(cbDataSets);
      Properties.Settings.Default.ILCDServices = RetrieveComboBoxItems(cbServices);
      Properties.Settings.Default.Save();
    }

    private void Window_Closed(object sender, EventArgs e)
    {
      // A closed window polls no more requests.
      m_dispatcherTimer.Stop();

      // cbDataItems is filled through ItemsSource with process list entries; its selected value
      // is the UUID of the chosen entry.
      if (cbServices.SelectedItem == null || cbDataSets.SelectedItem == null || cbDataItems.SelectedValue == null)
        return;

      var serviceUri = cbServices.SelectedItem.ToString();
      var dataSet = cbDataSets.SelectedItem.ToString();
      var dataItem = cbDataItems.SelectedValue as string;

      m_sSelectedMaterial = String.Format("{0}/{1}/{2}?format=html", serviceUri, dataSet, dataItem);
    }

    private void OnTimer(object sender, EventArgs e)
    {
      // A copy of the keys is enumerated, so completed handles can be removed from the dictionary.
      foreach (var handle in m_activeRequests.Keys.ToList())
      {
        var client = m_activeRequests[handle].Item1;

        if (client.IsRequestComplete(handle))
        {
          switch (m_activeRequests[handle].Item2)
          {
            case EnumRequestType.reqProcesses: OnRequestCompleteProcesses(handle, client); break;
            case EnumRequestType.reqProcessDetails: OnRequestCompleteProcessDetails(handle, client); break;
          }

          // The request is closed only after its result has been read in the handler above.
          client.CloseRequest(handle);
          m_activeRequests.Remove(handle);
          ShowProgressText("Request completed");
        }
      }
    }

    private void btnSearch_Click(object sender, RoutedEventArgs e)
    {
      // Adds the text typed into the editable box to the list and selects it, so it is saved with
      // the others on close.
      AddAndSelectUniqueItem(cbServices, cbServices.Text);

      // Don't use default selection.
      if (cbServices.SelectedIndex == -1)
      {
        ShowProgressText("No service selected!");

        return;
      }

      using (new WaitCursor())
      {
        txtResult.Clear();

        var dataset = cbDataSets.SelectedIndex;

        // Index 0 is taken as the process data set, so the order of the saved data set list
        // decides which type is queried.
        if (dataset == 0)
        {
          QueryProcesses();
        }
        else
        {
          ShowProgressText("Selected Data Set not yet supported!");
        }
      }
    }

    private void QueryProcesses()
    {
      try
      {
        // Create instance
        // We're most likely talking to an ILCD based service and are agnostic
        // to the specific service (ELCD/DLR,Ecoinvent,...)
        IIlcdServiceClient client = DataServiceFactory.CreateIlcdService();

        // Set the connection string from the combo box
        Credentials credentials = new Credentials();
        // SelectedValue is used as the connection string, so a service must be selected, which the
        // index check in the caller ensures.
        client.Connect(cbServices.SelectedValue.ToString(), credentials);

        // Start asynchronous call
        var handle = client.StartSearchProcesses(txtFilter.Text);

        // Store the handle of the running request. 'IsRequestComplete' is called
        // by the dispatcher timer.
        m_activeRequests.Add(handle, client, EnumRequestType.reqProcesses);
        ShowProgressText("Start Request");
      }
      catch (Exception ex)
      {
        // Any failure while connecting or starting the search is shown in the result box, and no
        // handle is then registered.
        txtResult.Text = ex.Message;
      }
    }

    private void OnRequestCompleteProcesses(IntPtr handle, IIlcdServiceClient client)
    {
      IlcdProcessList pl = null;
      // The return value is ignored: a failed request gives an empty list, never null, so the
      // items are then cleared.
      client.GetProcessList(handle, out pl);
      StringBuilder sb = new StringBuilder();

      foreach (var pi in pl)
      {
        sb.AppendFormat("{0} (URI: {1} - UUID: {2})", pi.Name, pi.URI, pi.UUID);
        sb.AppendLine();
      }

      // The combo box binds to the list itself; the value path UUID is what QueryProcessDetails
      // later receives.
      cbDataItems.ItemsSource = pl;
      cbDataItems.SelectedValuePath = "UUID";
      cbDataItems.DisplayMemberPath = "Name";

      // Show result in txtResult
      txtResult.Text += sb.ToString();
    }

    private void btnDetails_Click(object sender, RoutedEventArgs e)
    {
      // All three selections are required because the details query needs the service, the data
      // set type and the chosen item's UUID.
      if (cbServices.SelectedIndex == -1 || cbDataSets.SelectedIndex == -1 || cbDataItems.SelectedIndex == -1)
      {
        ShowProgressText("Incomplete selection: Select a Serivce, a Data Set and a Data Item");

        return;
      }

      using (new WaitCursor())
      {
        // Clear txtResult
        txtResult.Clear();

        var dataset = cbDataSets.SelectedIndex;

        // Switch depending on selection. 
        if (dataset == 0)
        {
          // Dataset Processes: Order of index is important.
          #region Process_Data_Set_Info
          QueryProcessDetails(cbDataItems.SelectedValue.ToString());
          #endregion
        }
        else
        {
          ShowProgressText("Selected Data Set not yet supported!");
        }
      }
    }

    private void QueryProcessDetails(string uuid)
    {
      try
      {
        // Create instance
        // We're most likely talking to an ILCD based service and are agnostic
        // to the specific service (ELCD/DLR,Ecoinvent,...)
        IIlcdServiceClient client = DataServiceFactory.CreateIlcdService();

        // Set the connection string from the combo box
        Credentials credentials = new Credentials();
        client.Connect(cbServices.SelectedValue.ToString(), credentials);

        // Start asynchronous call
        var handle = client.StartGetProcessItemDetails(uuid);

        // Store the handle of the running request. 'IsRequestComplete' is called
        // by the dispatcher timer.
        m_activeRequests.Add(handle, client, EnumRequestType.reqProcessDetails);
        ShowProgressText("Start Request");
      }
      catch (Exception ex)
      {
        txtResult.Text = ex.Message;
      }
    }

    private void OnRequestCompleteProcessDetails(IntPtr handle, IIlcdServiceClient client)
    {
      IlcdProcessDataSet ds = null;

      // Text is appended only when the details call reports success; otherwise the result box
      // stays cleared.
      if (client.GetProcessItemDetails(handle, out ds))
      {
        StringBuilder sb = new StringBuilder();

        sb.AppendLine("Process Data Set");
        sb.AppendFormat("Data Set Version: {0}\n", ds.Version);
        sb.AppendFormat("Name: {0}\n", ds.Name);
        sb.AppendFormat("UUID: {0}\n", ds.UUID);

        txtResult.AppendText(sb.ToString());
      }
    }
  }
}
