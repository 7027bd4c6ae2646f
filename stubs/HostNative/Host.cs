// Stand-in for the host program's native classes (documents, views, status bar, progress, day schedule, SVG, display, plan and GML schema and dictionary types) and MFC/ATL, which can't be had: plain structs with the members part 002 calls.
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
public enum DICTIONARY_ENTRY_TYPE
{
    GML_DICTIONARY_ENTRY, HIERARCHICAL_CODE_LIST
}
public struct Darstellung
{
    public enum DARSTELLUNG
    {
        FLAECHENDARSTELLUNG, LINIENDARSTELLUNG, PUNKTDARSTELLUNG
    }
}
/// <summary>
/// A day schedule leads with its day type, which Module1.DayScheduleTypeToString reads.
/// </summary>
public struct DaySchedule
{
    public DAY_TYPE m_dayType;

    public enum DAY_TYPE
    {
        WeekDays, WeekEnds, Holidays, Alldays, SummerDesignDay, WinterDesignDay,
        Sunday, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday, CustomDay1, CustomDay2
    }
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
public struct SvgGeometry
{
    public enum SVG_GEOMETRY_TYPE
    {
        SG_PATH, SG_CIRCLE, SG_RECT, SG_TEXT
    }
}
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
