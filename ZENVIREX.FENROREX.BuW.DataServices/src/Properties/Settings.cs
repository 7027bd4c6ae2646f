/*
 * Keeps the list of ILCD services and the list of data set names as user-scoped string
 * collections, behind one synchronized shared instance.
 */
using System.Collections.Specialized;
using System.Configuration;

namespace ZENVIREX.FENROREX.BuW.DataServices.Properties
{
  /// <summary>
  /// User settings of the data service windows. The data set order matters: the window takes
  /// index 0 for processes.
  /// </summary>
  internal sealed class Settings : ApplicationSettingsBase
  {
    /// <summary>
    /// Synchronized serializes access to the shared instance across threads.
    /// </summary>
    static readonly Settings s_default = (Settings)Synchronized(new Settings());

    public static Settings Default
    {
      get { return s_default; }
    }

    [UserScopedSetting]
    public StringCollection ILCDServices
    {
      get { return (StringCollection)this["ILCDServices"]; }
      set { this["ILCDServices"] = value; }
    }

    /// <summary>
    /// The default is an XML-serialized array of seven names, with processes first. It applies only
    /// while the user has no saved value.
    /// </summary>
    [UserScopedSetting]
    [DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?><ArrayOfString xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"><string>processes</string><string>flows</string><string>flowproperties</string><string>unitgroups</string><string>sources</string><string>contacts</string><string>lciamethods</string></ArrayOfString>")]
    public StringCollection ILCDDataSets
    {
      get { return (StringCollection)this["ILCDDataSets"]; }
      set { this["ILCDDataSets"] = value; }
    }
  }
}
