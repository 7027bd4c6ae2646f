// Stand-in for the host program's native classes (documents, views, status bar, progress, SVG, plan and GML schema types) and MFC/ATL, which can't be had: plain structs with the members part 002 calls.
using System;
using System.Runtime.InteropServices;

#pragma warning disable CS0649 // fields the host fills in

public unsafe struct AFX_MSGMAP { }
public unsafe struct Appearances { }
public unsafe struct CArchive { }
public unsafe struct CDocument { }
public unsafe struct CGmlExplorerDoc { }
public unsafe struct CGmlExplorerView { }
public unsafe struct CMFCStatusBar { }
public unsafe struct CMasterDoc { }
public unsafe struct CObject { }
public unsafe struct CRuntimeClass { }
public unsafe struct CStringPair { }
public unsafe struct CreateCityGMLBuildingSolid_BoundarySurfaces { }
public unsafe struct CreateLandXMLGeometry
{
    public IfcDB.Populationi* pCurentDB;
}
public unsafe struct FeatureFilter { }
public unsafe struct FlaechenDarstellung { }
public unsafe struct GcRootHandle { }
public unsafe struct GmlAttribut { }
public unsafe struct GmlDictionaryBlackList { }
public unsafe struct GmlDictionaryEntry { }
public unsafe struct GmlKlasse { }
public unsafe struct GmlMapLibraryObjects { }
public unsafe struct GmlNamespaces { }
public unsafe struct GmlSchema { }
public unsafe struct GmlSchemaComplexType { }
public unsafe struct GmlSchemaElement { }
public unsafe struct GmlSchemaGroupRef { }
public unsafe struct GmlSchemaSimpleType { }
public unsafe struct HgtTerrainGenerator { }
public unsafe struct HierarchicalCodeList { }
public unsafe struct IILCDService { }
public unsafe struct ILCDWrapper { }
public unsafe struct IostreamApi { }
public unsafe struct LinienDarstellung { }
public unsafe struct MessageMap { }
public unsafe struct NodeHeader { }
public unsafe struct NodeWithColor { }
public unsafe struct Plaene { }
public unsafe struct PlanzFlaechenDarst { }
public unsafe struct PlanzLinienDarst { }
public unsafe struct PlanzListe { }
public unsafe struct PlanzPunktDarst { }
public unsafe struct ProgressBar { }
public unsafe struct ProgressBarUpdater { }
public unsafe struct PropertyDefinition { }
public unsafe struct PunktDarstellung { }
public unsafe struct SchemaTypeNames { }
public unsafe struct SignalAon { }
public unsafe struct SignalApk { }
public unsafe struct SrsInfo { }
public unsafe struct StreamResetter { }
public unsafe struct SvgCircle { }
public unsafe struct SvgPath { }
public unsafe struct SvgRect { }
public unsafe struct SvgText { }
public unsafe struct SvgVisualisierung { }
public unsafe struct TypeDefinition { }
public unsafe struct TypeDefinitions { }
public unsafe struct cBrowserNotifyEx
{
    public unsafe struct tItemState { }
}
public unsafe struct cISYBAUReader
{
    public unsafe struct RefLists { }
}

namespace ATL
{
    public unsafe struct CTime { }
}
