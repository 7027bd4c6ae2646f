/*
 * Reads parts of GML content from one forward-only XmlTextReader, m_validReader, which every read
 * method shares and moves along. Each method is called with the reader on a start element and
 * steps past it. It then scans nodes until an end element whose qualified name equals the end tag
 * it was given, so it returns with the reader on that end tag. Range readers match lower and upper
 * children by local name, create a native value object for each, and hand it to a value reader
 * with the child's qualified name as its end tag. Geometric complexes take the enclosing SRS
 * settings while their content is skipped.
 */
using IfcDB;
using IfcDB.GeoReference;
using System;
using System.Windows.Forms;
using System.Xml;

unsafe internal partial class GMLReader : IDisposable
{
    /// <summary>
    /// This is a shared cursor: where one read method leaves it is where the next caller's scan
    /// begins.
    /// </summary>
    protected XmlTextReader m_validReader = null;
    protected XmlReaderSettings m_ReaderSettings = null;
    protected CMasterDoc* m_pDoc = null;
    protected Populationi* m_pDB = null;
    protected GmlSchema* m_pGmlSchema = null;
    protected Appearances* m_pAppearances = null;
    protected Plaene* m_pPlaene = null;
    protected GmlNamespaces* m_pGmlNamespacesAct = null;
    protected GmlNamespaces* m_pGmlNamespacesStandard = null;
    protected SchemaTypeNames* m_pSchemaTypeNamesStandard = null;
    protected FeatureFilter* m_pFeatureFilter = null;

    protected UInt64 m_parentOid = 0;
    protected Feature* m_pCurrentFeature = null;
    protected Feature* m_pRootFeature = null;

    protected CMFCStatusBar* m_pStatusBar = null;

    protected string m_Filename = null;
    protected string m_gmlIdTag = null;

    protected GmlDictionaryBlackList* m_pDictionaryBlackList = null;
    protected GmlMapLibraryObjects* m_pMapLibraryObjects = null;
    protected int m_featureAnz = 0;
    public int getFeatureAnz()
    {
        return m_featureAnz;
    }

    protected static char[] m_delimiter = { ' ' };
    protected SrsInfo* m_pSrsInfo = null;
    protected static string INSPIRECodelistSuffix = "Value";

    public GmlSchema* getGmlSchema()
    {
        return m_pGmlSchema;
    }
    public SrsInfo* getSrsInfo()
    {
        return m_pSrsInfo;
    }

    /// <summary>
    /// Fills the range's lower and upper bounds from children of those names, creating each value
    /// before reading it. A bound whose child is absent is not set, and a repeated child calls the
    /// setter again with a new value.
    /// </summary>
    protected void readCGI_NumericRange(CGI_NumericRange* pObj, String endTag)
    {
        // This first Read leaves the range's own start element, so its name is never compared
        // below. If the input ends here, nothing is set.
        Boolean success = m_validReader.Read();

        if (success)
        {
            do
            {
                if (m_validReader.NodeType == XmlNodeType.Element)
                {
                    // Matching on LocalName accepts the child under any namespace prefix.
                    if (m_validReader.LocalName.CompareTo("lower") == 0)
                    {
                        // The child's qualified Name is passed as the end tag, e.g. x:lower, so
                        // the nested scan stops on </x:lower> and this loop resumes from there.
                        CGI_NumericValue* pNumVal = CGI_NumericValue.create();

                        // goto element and read
                        readCGI_NumericValue(pNumVal, m_validReader.Name);

                        pObj->setLower(pNumVal);
                    }
                    else if (m_validReader.LocalName.CompareTo("upper") == 0)
                    {
                        CGI_NumericValue* pNumVal = CGI_NumericValue.create();

                        // goto element and read
                        readCGI_NumericValue(pNumVal, m_validReader.Name);

                        pObj->setUpper(pNumVal);
                    }
                }
                else if (m_validReader.NodeType == XmlNodeType.EndElement)
                {
                    // The check uses Name, not LocalName, so endTag must carry the prefix exactly
                    // as written in the input.
                    if (m_validReader.Name.CompareTo(endTag) == 0)
                        break;
                }
            }
            while (m_validReader.Read());

        }

    }

    /// <summary>
    /// Term counterpart of readCGI_NumericRange: the same scan and the same lower/upper handling,
    /// with CGI_TermValue bounds.
    /// </summary>
    protected void readCGI_TermRange(CGI_TermRange* pObj, String endTag)
    {
        Boolean success = m_validReader.Read();
        if (success)
        {
            do
            {
                if (m_validReader.NodeType == XmlNodeType.Element)
                {
                    if( m_validReader.LocalName.CompareTo("lower") == 0){
                        CGI_TermValue* pTermVal = CGI_TermValue.create();

                        // goto element and read
                        readCGI_TermValue(pTermVal, m_validReader.Name);

                        pObj->setLower(pTermVal);
                    }
                    else if( m_validReader.LocalName.CompareTo("upper") == 0){
                        CGI_TermValue* pTermVal = CGI_TermValue.create();

                        // goto element and read
                        readCGI_TermValue(pTermVal, m_validReader.Name);

                        pObj->setUpper(pTermVal);
                    }
                }
                else if( m_validReader.NodeType == XmlNodeType.EndElement){
                    if( m_validReader.Name.CompareTo(endTag) == 0)
                        break;
                }
            }
            while( m_validReader.Read());

        }
    }

    /// <summary>
    /// Scans the content of the current element up to the end tag endTag, as readCGI_NumericRange
    /// does. The text of a principalValue child becomes the value's principal value.
    /// </summary>
    protected void readCGI_NumericValue(CGI_NumericValue* pObj, String endTag)
    {
        Boolean success = m_validReader.Read();
        if (success)
        {
            do
            {
                if (m_validReader.NodeType == XmlNodeType.Element)
                {
                    if (m_validReader.LocalName.CompareTo("principalValue") == 0)
                    {
                        // ReadString stops on the child's end tag, so the loop goes on after it.
                        pObj->setPrincipalValue(XmlConvert.ToDouble(m_validReader.ReadString().Trim()));
                    }
                }
                else if (m_validReader.NodeType == XmlNodeType.EndElement)
                {
                    if (m_validReader.Name.CompareTo(endTag) == 0)
                        break;
                }
            }
            while (m_validReader.Read());
        }
    }

    /// <summary>
    /// Same scan as readCGI_NumericValue; the text of a value child becomes the term.
    /// </summary>
    protected void readCGI_TermValue(CGI_TermValue* pObj, String endTag)
    {
        Boolean success = m_validReader.Read();
        if (success)
        {
            do
            {
                if (m_validReader.NodeType == XmlNodeType.Element)
                {
                    if (m_validReader.LocalName.CompareTo("value") == 0)
                    {
                        // Trim drops surrounding whitespace, and an empty value element gives an
                        // empty string.
                        pObj->setValue(m_validReader.ReadString().Trim());
                    }
                }
                else if (m_validReader.NodeType == XmlNodeType.EndElement)
                {
                    if (m_validReader.Name.CompareTo(endTag) == 0)
                        break;
                }
            }
            while (m_validReader.Read());
        }
    }

    /// <summary>
    /// Gives the complex the SRS name and dimension of the enclosing geometry and scans its content
    /// up to the end tag gmlTag. Its member geometries are passed over.
    /// </summary>
    protected void readElement(GeometricComplex* pGeometricComplex, String gmlTag, NativeLayouts.cw* srsNameP, int srsDimensionP)
    {
        // These are set from the caller's values before the scan; attributes on the complex
        // element itself are not read here.
        pGeometricComplex->setSrsName(srsNameP);
        pGeometricComplex->setSrsDimension(srsDimensionP);

        Boolean success = m_validReader.Read();
        if (success)
        {
            do
            {
                // A nested end tag with a different name does not stop the scan.
                if (m_validReader.NodeType == XmlNodeType.EndElement)
                {
                    if (m_validReader.Name.CompareTo(gmlTag) == 0)
                        break;
                }
            }
            while (m_validReader.Read());
        }
    }

    /// <summary>
    /// Creates the complex and returns it filled in, with the reader left on the gmlTag end tag.
    /// </summary>
    protected GeometricComplex* readGeometricComplex(String gmlTag, NativeLayouts.cw* srsNameP, int srsDimensionP)
    {
        GeometricComplex* pGeometricComplex = GeometricComplex.create();
        // goto element and read
        readElement(pGeometricComplex, gmlTag, srsNameP, srsDimensionP);

        return pGeometricComplex;
    }
	#region IDisposable Member

	/// <summary>
	/// No managed or native resources are released here; the native pointers held in fields stay as
	/// they are.
	/// </summary>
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
