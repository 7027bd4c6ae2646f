/*
 * Keeps a native TypeDefinitions pointer handed in at construction, plus XML reader state.
 * closeReader closes the reader when one is set, and disposing releases nothing.
 */
using System;
using System.Xml;

unsafe public class DefinitionReader : IDisposable
{
    TypeDefinitions* pTypeDefinitions = null;
    XmlTextReader reader = null;
    String pActElement = null;
    String pActAttrName = null;
    public DefinitionReader(TypeDefinitions* pTypeDefinitionsP)
    {
        // Only the address is kept; nothing in this class frees it.
        pTypeDefinitions = pTypeDefinitionsP;
    }

    public void closeReader()
    {
        if (reader != null) reader.Close();
    }


	#region IDisposable Member

	protected virtual void Dispose(bool disposing)
	{
		if (!disposing)
			return;
	}

	public void Dispose()
	{
        this.Dispose(true);
        GC.SuppressFinalize(this);
	}

	#endregion
}
