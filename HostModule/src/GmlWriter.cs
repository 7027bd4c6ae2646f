/*
 * Writes features to GML through an XmlTextWriter, wrapping each top-level feature in a
 * feature-member element. A Hashtable keyed by each feature's native address records what has been
 * written, so writeFeatureMember skips a feature it reaches again. createGmlFileName derives an
 * output name by inserting a schema-specific suffix before the extension. Disposing closes the
 * writer.
 */
using IfcDB;
using System;
using System.Collections;
using System.Xml;

unsafe internal partial class GMLWriter : IDisposable
{
    protected Populationi* pPopulation = null;
    protected GmlSchema* pSchema = null;
    protected SchemaTypeNames* pSchemaTypeNamesStandard = null;
    protected Boolean testOutput = false;
    protected Boolean usePosList = true;
    protected Boolean genWFSCollection = false;

    /// <summary>
    /// Incremented once per writeFeature call.
    /// </summary>
    protected int anzObjWrite = 0;
    protected int precision = 4;
    protected int srsDimension = 0;

    /// <summary>
    /// Created on the first writeFeature call; until then getIsWritten reports false for every
    /// feature.
    /// </summary>
    protected Hashtable featuresWritten = null;
    protected Hashtable geometryWritten = null;

    protected String FEATURE_MEMBER_NAME = "featureMember";
    protected String FEATURE_MEMBER_NAME_OUTPUT = "featureMember";

    protected String GENERIC_ATTRIBUT_VALUE = "genericAttribute";
    protected String GENERIC_ATTRIBUT_NAME = "genericAttribute";
    protected String SRS_NAME_OUTPUT = "srsName";

    protected String applicationSchemaLocation = "";
    protected String xmlns = "";
    protected XmlTextWriter writer = null;

    public void setUsePosList(Boolean useP)
    {
        usePosList = useP;
    }

    /// <summary>
    /// For example, "plan.gml" with XPLAN_GML_5_1 has its last dot at index 4, giving
    /// "plan_XPlanGML_5_1.gml". A name with no dot gets the suffix at the end.
    /// </summary>
    protected String createGmlFileName(String fileName, GML_SCHEMA_TYPE gmlSchemaType)
    {
        String gmlSchemaName;

        switch (gmlSchemaType)
        {
            case GML_SCHEMA_TYPE.CITY_GML_0_4_0:
                gmlSchemaName = "_CityML_0_4_0";
                break;
            case GML_SCHEMA_TYPE.CITY_GML_1_0:
                gmlSchemaName = "_CityML_1_0";
                break;
            case GML_SCHEMA_TYPE.CITY_GML_2_0:
                gmlSchemaName = "_CityML_2_0";
                break;
            case GML_SCHEMA_TYPE.XPLAN_GML_2_0:
                gmlSchemaName = "_XPlanGML_2_0";
                break;
            case GML_SCHEMA_TYPE.XPLAN_GML_3_0:
                gmlSchemaName = "_XPlanGML_3_0";
                break;
            case GML_SCHEMA_TYPE.XPLAN_GML_4_0:
                gmlSchemaName = "_XPlanGML_4_0";
                break;
            case GML_SCHEMA_TYPE.XPLAN_GML_4_1:
                gmlSchemaName = "_XPlanGML_4_1";
                break;
            case GML_SCHEMA_TYPE.XPLAN_GML_5_0:
                gmlSchemaName = "_XPlanGML_5_0";
                break;
            case GML_SCHEMA_TYPE.XPLAN_GML_5_1:
                gmlSchemaName = "_XPlanGML_5_1";
                break;
            case GML_SCHEMA_TYPE.XPLAN_GML_5_2:
                gmlSchemaName = "_XPlanGML_5_2";
                break;
            case GML_SCHEMA_TYPE.XPLAN_GML_5_3:
                gmlSchemaName = "_XPlanGML_5_3";
                break;
            case GML_SCHEMA_TYPE.XPLAN_GML_5_4:
                gmlSchemaName = "_XPlanGML_5_4";
                break;
            case GML_SCHEMA_TYPE.XPLAN_GML_6_0:
                gmlSchemaName = "_XPlanGML_6_0";
                break;
            case GML_SCHEMA_TYPE.GNDE_GML_1_0:
                gmlSchemaName = "_GNDE_1_0";
                break;
            case GML_SCHEMA_TYPE.GEO_SCI_ML_2_0:
                gmlSchemaName = "_GeoSciML_2_0";
                break;
            // These three share a suffix with no leading underscore, so "a.gml" becomes
            // "aNAS_6_0.gml".
            case GML_SCHEMA_TYPE.NAS_GML_6_0:
            case GML_SCHEMA_TYPE.ALKIS_GML_6_0:
            case GML_SCHEMA_TYPE.ATKIS_GML_6_0:
                gmlSchemaName = "NAS_6_0";
                break;
            // Other schema types insert an empty string, so the name is returned unchanged.
            default:
                gmlSchemaName = "";
                break;

        }

        int pos = fileName.LastIndexOf('.');
        String gmlFileName = null;
        // The pos > 0 test treats a dot at index 0 as no extension, so ".gml" gets the suffix
        // appended after it.
        if (pos > 0)
        {
            gmlFileName = fileName.Insert(pos, gmlSchemaName);
        }
        else
        {
            gmlFileName = fileName.Insert(fileName.Length, gmlSchemaName);
        }

        return gmlFileName;
    }

    /// <summary>
    /// Features already recorded are skipped. Otherwise the element named by
    /// FEATURE_MEMBER_NAME_OUTPUT encloses the feature, which is written at level 0.
    /// </summary>
    protected void writeFeatureMember(Feature* pFeatureP)
    {
        if (!getIsWritten(pFeatureP))
        {
            writer.WriteStartElement(this.FEATURE_MEMBER_NAME_OUTPUT);
            writeFeature(pFeatureP, 0);
            writer.WriteEndElement();
        }

    }

    /// <summary>
    /// True when writeFeature has written the feature already.
    /// </summary>
    protected Boolean getIsWritten(Feature* pFeatureP)
    {
        return featuresWritten != null && featuresWritten.ContainsKey((IntPtr)pFeatureP);
    }

    /// <summary>
    /// Writes the feature as an element named by its class, with its gml:id, and records it in
    /// featuresWritten, so that it is written once.
    /// </summary>
    protected void writeFeature(Feature* pFeatureP, int level)
    {
        if (featuresWritten == null)
            featuresWritten = new Hashtable();
        // The feature is recorded before any output, so the mark stands even if a write below
        // throws.
        featuresWritten[(IntPtr)pFeatureP] = true;

        writer.WriteStartElement(pFeatureP->getKlassenName());
        // Passing the GML namespace URI lets the writer use a prefix already bound to it or
        // declare one.
        writer.WriteAttributeString("id", "http://www.opengis.net/gml", pFeatureP->getGmlId());
        // The element is closed at once, so only its name and id are written.
        writer.WriteEndElement();
        anzObjWrite++;
    }

	#region IDisposable Member

	protected virtual void Dispose(bool disposing)
	{
		if (!disposing)
			return;

		// Setting the writer to null makes a second Dispose do nothing.
		if (writer != null)
		{
			writer.Close();
			writer = null;
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		System.GC.SuppressFinalize(this);
	}

	#endregion
}
