/*
 * Maps ILCD Service API list responses onto classes for XmlSerializer, with dataSetList as the
 * root of one page of results. Each entry kind (process, flow, LCIA method, flow property, unit
 * group, source, contact) lives in its own namespace. The entry kinds reuse the shared name,
 * classification and reference types, whose elements sit in the common ServiceAPI namespace. An
 * element binds only when both its local name and its namespace match the attributes here.
 */
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace ZENVIREX.FENROREX.BuW.DataServices.ILCD.Data
{
  #region Data Set List Classes

  /// <summary>
  /// The arrays carry XmlElement rather than XmlArray, so entries appear as repeated siblings
  /// directly under the root with no wrapper element, and entry kinds may be mixed in one response.
  /// </summary>
  [XmlType(AnonymousType = true, Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
  [XmlRoot(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI", IsNullable = false)]
  public class dataSetList
  {
    /// <summary>
    /// The namespace is part of the match: a process element in the plain ServiceAPI namespace
    /// would not bind here and would be skipped as unknown.
    /// </summary>
    [XmlElement("process", Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI/Process")]
    public process[] process { get; set; }

    [XmlElement("flow", Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI/Flow")]
    public flow[] flow { get; set; }

    [XmlElement("LCIAMethod", Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI/LCIAMethod")]
    public LCIAMethod[] LCIAMethod { get; set; }

    [XmlElement("flowProperty", Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI/FlowProperty")]
    public flowProperty[] flowProperty { get; set; }

    [XmlElement("unitGroup", Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI/UnitGroup")]
    public unitGroup[] unitGroup { get; set; }

    [XmlElement("source", Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI/Source")]
    public source[] source { get; set; }

    [XmlElement("contact", Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI/Contact")]
    public contact[] contact { get; set; }

    /// <summary>
    /// Paging attributes are qualified with the ServiceAPI namespace.
    /// </summary>
    [XmlAttribute(Form = XmlSchemaForm.Qualified)]
    public ushort totalSize { get; set; }

    /// <summary>
    /// startIndex and pageSize are ushort like totalSize, so each takes 0 to 65535; a larger number
    /// in the response makes deserialization fail instead of wrapping.
    /// </summary>
    [XmlAttribute(Form = XmlSchemaForm.Qualified)]
    public ushort startIndex { get; set; }

    [XmlAttribute(Form = XmlSchemaForm.Qualified)]
    public ushort pageSize { get; set; }
  }

  #endregion

  #region Process

  /// <summary>
  /// The header elements (uuid through classification) are pinned to the ServiceAPI namespace,
  /// while the unattributed elements below take the Process namespace from this type's XmlType.
  /// </summary>
  [XmlType(AnonymousType = true, Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI/Process")]
  [XmlRoot(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI/Process", IsNullable = false)]
  public class process
  {
    [XmlElement(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
    public string uuid { get; set; }

    [XmlElement(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
    public string dataSetVersion { get; set; }

    [XmlElement(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
    public name name { get; set; }

    [XmlElement(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
    public classification classification { get; set; }

    /// <summary>
    /// With no XmlElement attribute, the element name is the property name and its namespace is the
    /// Process namespace.
    /// </summary>
    public string type { get; set; }

    public string location { get; set; }

    public processTime time { get; set; }

    /// <summary>
    /// Booleans are read as xs:boolean, so only "true", "false", "1" or "0" parse; other text fails
    /// deserialization.
    /// </summary>
    public bool parameterized { get; set; }

    public bool hasResults { get; set; }

    public bool containsProductModel { get; set; }

    /// <summary>
    /// Typed as object, the element's content is kept as raw XML nodes rather than mapped to
    /// fields, and the same holds for accessInformation.
    /// </summary>
    public object lciMethodInformation { get; set; }

    public processComplianceSystem complianceSystem { get; set; }

    public object accessInformation { get; set; }

    /// <summary>
    /// Qualified attributes carry a prefix: sourceId is in the ServiceAPI namespace and href is the
    /// xlink:href attribute.
    /// </summary>
    [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
    public string sourceId { get; set; }

    [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/1999/xlink")]
    public string href { get; set; }
  }

  [XmlType(AnonymousType = true, Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI/Process")]
  public class processTime
  {
    /// <summary>
    /// Unlike validUntil, referenceYear has no Specified flag, so an absent year reads as 0.
    /// </summary>
    public ushort referenceYear { get; set; }

    public ushort validUntil { get; set; }

    /// <summary>
    /// XmlSerializer pairs this flag with validUntil by name: on read it becomes true only when the
    /// element is present, and on write validUntil is emitted only when it is true; this separates
    /// a missing year from year 0.
    /// </summary>
    [XmlIgnore]
    public bool validUntilSpecified { get; set; }
  }

  [XmlType(AnonymousType = true, Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI/Process")]
  public class processComplianceSystem
  {
    /// <summary>
    /// Uses the shared reference type, also used by flowPropertyUnitGroup, so its element and
    /// children sit in the ServiceAPI namespace rather than the Process one.
    /// </summary>
    [XmlElement(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
    public reference reference { get; set; }

    public string overallCompliance { get; set; }

    public string nomenclatureCompliance { get; set; }

    public string methodologicalCompliance { get; set; }

    public string reviewCompliance { get; set; }

    public string documentationCompliance { get; set; }

    public string qualityCompliance { get; set; }

    /// <summary>
    /// A plain XmlAttribute is unqualified, so it matches name="..." with no prefix.
    /// </summary>
    [XmlAttribute]
    public string name { get; set; }
  }

  #endregion

  #region Common

  [XmlType(AnonymousType = true, Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
  [XmlRoot(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI", IsNullable = false)]
  public class name
  {
    /// <summary>
    /// Qualified with the XML namespace, this maps the standard xml:lang attribute; the same
    /// pattern is in referenceShortDescription.
    /// </summary>
    [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/XML/1998/namespace")]
    public string lang { get; set; }

    /// <summary>
    /// XmlText binds the element's character content, so the language and the text travel on one
    /// element.
    /// </summary>
    [XmlText]
    public string Value { get; set; }
  }

  [XmlType(AnonymousType = true, Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
  [XmlRoot(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI", IsNullable = false)]
  public class classification
  {
    /// <summary>
    /// The @ escapes the C# keyword; the element name stays "class", repeated once per level of the
    /// path.
    /// </summary>
    [XmlElement("class")]
    public classificationClass[] @class { get; set; }

    [XmlAttribute]
    public string name { get; set; }
  }

  [XmlType(AnonymousType = true, Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
  public class classificationClass
  {
    /// <summary>
    /// level is a byte, so 0 to 255; a deeper or negative value fails deserialization.
    /// </summary>
    [XmlAttribute]
    public byte level { get; set; }

    [XmlAttribute]
    public string classId { get; set; }

    [XmlText]
    public string Value { get; set; }
  }

  #endregion

  #region References

  [XmlType(AnonymousType = true, Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
  [XmlRoot(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI", IsNullable = false)]
  public class reference
  {
    /// <summary>
    /// With no XmlElement attribute, shortDescription takes this type's ServiceAPI namespace.
    /// </summary>
    public referenceShortDescription shortDescription { get; set; }

    [XmlAttribute]
    public string type { get; set; }

    [XmlAttribute]
    public string version { get; set; }

    [XmlAttribute]
    public string uri { get; set; }
  }

  [XmlType(AnonymousType = true, Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
  public class referenceShortDescription
  {
    [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/XML/1998/namespace")]
    public string lang { get; set; }

    [XmlText]
    public string Value { get; set; }
  }

  #endregion

  #region LCIA Method

  /// <summary>
  /// Carries the same uuid, version, name and classification header as process, with the same
  /// namespace split.
  /// </summary>
  [XmlType(AnonymousType = true, Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI/LCIAMethod")]
  [XmlRoot(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI/LCIAMethod", IsNullable = false)]
  public class LCIAMethod
  {
    [XmlElement(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
    public string uuid { get; set; }

    [XmlElement(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
    public string dataSetVersion { get; set; }

    [XmlElement(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
    public name name { get; set; }

    [XmlElement(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
    public classification classification { get; set; }

    /// <summary>
    /// Unlike process, time here is untyped, so its content stays as raw XML nodes.
    /// </summary>
    public object time { get; set; }

    [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
    public string sourceId { get; set; }

    [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/1999/xlink")]
    public string href { get; set; }
  }

  #endregion

  #region Flow Property

  [XmlType(AnonymousType = true, Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI/FlowProperty")]
  [XmlRoot(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI/FlowProperty", IsNullable = false)]
  public class flowProperty
  {
    [XmlElement(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
    public string uuid { get; set; }

    /// <summary>
    /// permanentUri appears only on flowProperty among the list entry types.
    /// </summary>
    [XmlElement(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
    public string permanentUri { get; set; }

    [XmlElement(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
    public string dataSetVersion { get; set; }

    [XmlElement(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
    public name name { get; set; }

    [XmlElement(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
    public classification classification { get; set; }

    /// <summary>
    /// This unitGroup element is in the FlowProperty namespace and binds to flowPropertyUnitGroup,
    /// not to the top-level unitGroup class.
    /// </summary>
    public flowPropertyUnitGroup unitGroup { get; set; }

    [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
    public string sourceId { get; set; }

    [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/1999/xlink")]
    public string href { get; set; }
  }

  /// <summary>
  /// The unit group of a flow property, named by its default unit.
  /// </summary>
  [XmlType(AnonymousType = true, Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI/FlowProperty")]
  public class flowPropertyUnitGroup
  {
    /// <summary>
    /// defaultUnit is read from the FlowProperty namespace, while the nested reference below is
    /// read from the ServiceAPI one.
    /// </summary>
    public string defaultUnit { get; set; }

    [XmlElement(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
    public reference reference { get; set; }
  }

  #endregion

  #region Flow

  /// <summary>
  /// Only the uuid, version and name are mapped; other child elements of a flow are skipped by
  /// XmlSerializer as unknown.
  /// </summary>
  [XmlType(AnonymousType = true, Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI/Flow")]
  [XmlRoot(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI/Flow", IsNullable = false)]
  public class flow
  {
    [XmlElement(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
    public string uuid { get; set; }

    [XmlElement(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
    public string dataSetVersion { get; set; }

    [XmlElement(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
    public name name { get; set; }
  }

  #endregion

  #region Unit Group

  /// <summary>
  /// unitGroup maps only the same three header fields as flow, in its own UnitGroup namespace.
  /// </summary>
  [XmlType(AnonymousType = true, Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI/UnitGroup")]
  [XmlRoot(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI/UnitGroup", IsNullable = false)]
  public class unitGroup
  {
    [XmlElement(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
    public string uuid { get; set; }

    [XmlElement(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
    public string dataSetVersion { get; set; }

    [XmlElement(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
    public name name { get; set; }
  }

  #endregion

  #region Source

  /// <summary>
  /// source maps only the same header fields, in the Source namespace.
  /// </summary>
  [XmlType(AnonymousType = true, Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI/Source")]
  [XmlRoot(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI/Source", IsNullable = false)]
  public class source
  {
    [XmlElement(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
    public string uuid { get; set; }

    [XmlElement(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
    public string dataSetVersion { get; set; }

    [XmlElement(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
    public name name { get; set; }
  }

  #endregion

  #region Contact

  /// <summary>
  /// contact maps only the same header fields, in the Contact namespace.
  /// </summary>
  [XmlType(AnonymousType = true, Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI/Contact")]
  [XmlRoot(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI/Contact", IsNullable = false)]
  public class contact
  {
    [XmlElement(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
    public string uuid { get; set; }

    [XmlElement(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
    public string dataSetVersion { get; set; }

    [XmlElement(Namespace = "http://www.ilcd-network.org/ILCD/ServiceAPI")]
    public name name { get; set; }
  }

  #endregion
}
