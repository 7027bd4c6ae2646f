namespace IfcDB
{
    public enum GML_SCHEMA_TYPE
    {
        CITY_GML_0_4_0, CITY_GML_1_0, CITY_GML_2_0,
        XPLAN_GML_2_0, XPLAN_GML_3_0, XPLAN_GML_4_0, XPLAN_GML_4_1, XPLAN_GML_5_0, XPLAN_GML_5_1,
        XPLAN_GML_5_2, XPLAN_GML_5_3, XPLAN_GML_5_4, XPLAN_GML_6_0,
        GNDE_GML_1_0, GEO_SCI_ML_2_0, NAS_GML_6_0, ALKIS_GML_6_0, ATKIS_GML_6_0
    }
}

public enum DICTIONARY_ENTRY_TYPE
{
    GML_DICTIONARY_ENTRY, HIERARCHICAL_CODE_LIST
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

public struct Darstellung
{
    public enum DARSTELLUNG
    {
        FLAECHENDARSTELLUNG, LINIENDARSTELLUNG, PUNKTDARSTELLUNG
    }
}

public struct SvgGeometry
{
    public enum SVG_GEOMETRY_TYPE
    {
        SG_PATH, SG_CIRCLE, SG_RECT, SG_TEXT
    }
}
