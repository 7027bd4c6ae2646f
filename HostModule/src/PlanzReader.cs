/*
 * Stores raw pointers to a document and a list structure handed in by the caller and starts with
 * no reader open. Disposal frees neither pointer nor any reader.
 */
using System;
using System.Windows.Forms;
using System.Xml;

public class PlanzReader :IDisposable
{
    private unsafe CMasterDoc* m_pDoc;
    private unsafe PlanzListe* pPlanzListe;
    private XmlTextReader pReader;
    private string pActElement;

    public unsafe PlanzReader(PlanzListe* pPlanzListeP, CMasterDoc* pDoc)
    {
        m_pDoc = pDoc;
        pPlanzListe = pPlanzListeP;
        pReader = null;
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
