/*
 * Keeps raw pointers to a status bar and a message logger, which needs an unsafe context. Both
 * start null; the status bar is set only by the first constructor, and the logger only by
 * setMessageLogger.
 */
using System;
using System.Xml;
using System.Xml.Schema;

unsafe class XMLSchemaValidator : IDisposable
{
    private CMFCStatusBar* m_pStatusBar;
    private IfcDB.MessageLogger* m_pMessageLogger;

    private XmlReader m_Reader;

    public XMLSchemaValidator(CMFCStatusBar* pStatusBar)
    {
        m_pStatusBar = pStatusBar;
        m_pMessageLogger = null;
    }

    public XMLSchemaValidator()
    {
        m_pStatusBar = null;
        m_pMessageLogger = null;
    }

    public void setMessageLogger(IfcDB.MessageLogger* pMessageLogger)
    {
        m_pMessageLogger = pMessageLogger;
    }

    protected virtual void Dispose(bool disposing)
    {
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
