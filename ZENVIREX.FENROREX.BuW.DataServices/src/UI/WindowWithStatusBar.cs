using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENVIREX.FENROREX.BuW.DataServices.UI
{
  /// <summary>
  /// Base of the data service windows: a status text in the status bar and helpers for combo boxes
  /// whose items are kept in the settings as string collections.
  /// </summary>
  public class WindowWithStatusBar : Window
  {
    TextBlock m_statusText;

    protected void InitWindow(TextBlock statusText)
    {
      m_statusText = statusText;
    }

    protected void ShowProgressText(string text)
    {
      m_statusText.Text = text;
    }

    protected static void FillComboBoxItems(ComboBox comboBox, StringCollection items)
    {
      comboBox.Items.Clear();
      if (items == null)
        return;

      foreach (var item in items)
        comboBox.Items.Add(item);
    }

    protected static StringCollection RetrieveComboBoxItems(ComboBox comboBox)
    {
      var items = new StringCollection();

      items.AddRange(comboBox.Items.Cast<object>().Select(item => item.ToString()).ToArray());
      return items;
    }

    protected static void SelectFirstItem(ComboBox comboBox)
    {
      if (comboBox.Items.Count > 0)
        comboBox.SelectedIndex = 0;
    }

    /// <summary>
    /// Adds the text unless the box holds it already, then selects it. Empty text changes nothing.
    /// </summary>
    protected static void AddAndSelectUniqueItem(ComboBox comboBox, string text)
    {
      if (string.IsNullOrWhiteSpace(text))
        return;

      if (!comboBox.Items.Contains(text))
        comboBox.Items.Add(text);

      comboBox.SelectedItem = text;
    }
  }
}
