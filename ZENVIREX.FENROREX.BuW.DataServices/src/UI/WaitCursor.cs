using System;
using System.Windows.Input;

namespace ZENVIREX.FENROREX.BuW.DataServices.UI
{
  /// <summary>
  /// Shows the wait cursor while it lives; Dispose brings back the cursor that was there before.
  /// </summary>
  public sealed class WaitCursor : IDisposable
  {
    readonly Cursor m_previousCursor;

    public WaitCursor()
    {
      m_previousCursor = Mouse.OverrideCursor;
      Mouse.OverrideCursor = Cursors.Wait;
    }

    public void Dispose()
    {
      Mouse.OverrideCursor = m_previousCursor;
    }
  }
}
