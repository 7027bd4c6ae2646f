/*
 * Stores the caller's document and visualisation parameter pointers for later use. Disposal is an
 * empty pattern that frees neither pointer, so their owner must free them.
 */
using System;
using System.Windows.Forms;
using System.Xml;

public class PlanzListeGeneration : IDisposable
{
    private unsafe CMasterDoc* m_pDoc;
    private unsafe SvgVisualisierung* pSvgParams;
    private XmlTextWriter writer;

    public unsafe PlanzListeGeneration(SvgVisualisierung* pSvgParamsP, CMasterDoc* pDoc)
    {
        m_pDoc = pDoc;
        pSvgParams = pSvgParamsP;
    }

  public void Dispose()
  {
    this.Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool bDisposing)
  {
  }
}
