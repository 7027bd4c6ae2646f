// Stand-in for the host program's native database and geometry library (namespace IfcDB), which can't be had: plain structs with the members part 002 calls.
using System;
using System.Runtime.InteropServices;

#pragma warning disable CS0649 // fields the host fills in

namespace IfcDB
{
    public unsafe struct AbstractTimeSeries { }
    public unsafe struct AdvancedFace { }
    public unsafe struct Brep { }
    public unsafe struct CGI_NumericRange
    {
        public void setLower(IfcDB.CGI_NumericValue* p0) { }
        public void setUpper(IfcDB.CGI_NumericValue* p0) { }
    }
    public unsafe struct CGI_NumericValue
    {
        public void setPrincipalValue(double p0) { }
        public static CGI_NumericValue* create() => (CGI_NumericValue*)Marshal.AllocHGlobal(sizeof(CGI_NumericValue));
    }
    public unsafe struct CGI_TermRange
    {
        public void setLower(IfcDB.CGI_TermValue* p0) { }
        public void setUpper(IfcDB.CGI_TermValue* p0) { }
    }
    public unsafe struct CGI_TermValue
    {
        public void setValue(string p0) { }
        public static CGI_TermValue* create() => (CGI_TermValue*)Marshal.AllocHGlobal(sizeof(CGI_TermValue));
    }
    public unsafe struct Circle { }
    public unsafe struct ClippingPlane { }
    public unsafe struct Curve { }
    public unsafe struct CurveSegment { }
    public unsafe struct Definition { }
    public unsafe struct DistanceExpression { }
    public unsafe struct Face { }
    public unsafe struct Feature
    {
        public string getGmlId() => default;
        public string getKlassenName() => default;
        public unsafe struct AttributeTypeEnum { }
        public unsafe struct DoubleAttr { }
        public unsafe struct IntAttr { }
    }
    public unsafe struct GBXML_CoefficientOfUtilization { }
    public enum GML_SCHEMA_TYPE
    {
        CITY_GML_0_4_0, CITY_GML_1_0, CITY_GML_2_0,
        XPLAN_GML_2_0, XPLAN_GML_3_0, XPLAN_GML_4_0, XPLAN_GML_4_1, XPLAN_GML_5_0, XPLAN_GML_5_1,
        XPLAN_GML_5_2, XPLAN_GML_5_3, XPLAN_GML_5_4, XPLAN_GML_6_0,
        GNDE_GML_1_0, GEO_SCI_ML_2_0, NAS_GML_6_0, ALKIS_GML_6_0, ATKIS_GML_6_0
    }
    public unsafe struct GeometricComplex
    {
        public void setSrsDimension(int p0) { }
        public void setSrsName(NativeLayouts.cw* p0) { }
        public static GeometricComplex* create() => (GeometricComplex*)Marshal.AllocHGlobal(sizeof(GeometricComplex));
    }
    public unsafe struct Geometry { }
    public unsafe struct INPUT_WATTS { }
    public unsafe struct IfcEntity { }
    public unsafe struct IfcEntityRelation { }
    public unsafe struct IfcRelGmlFeature { }
    public unsafe struct IndexedPolygonalFace { }
    public unsafe struct Line { }
    public unsafe struct LoopChars { }
    public unsafe struct Matrix4 { }
    public unsafe struct MessageLogger { }
    public unsafe struct Point { }
    public unsafe struct Polyloop { }
    public unsafe struct Populationi { }
    public unsafe struct ProfileBase { }
    public unsafe struct Property { }
    public enum SrsType {  }
    public unsafe struct TriangulatedFaceSet
    {
        public unsafe struct TriangleIndices { }
    }
    public unsafe struct UOM { }
    public unsafe struct cEllipse { }
    public unsafe struct cEnergyCalculation_ElementReference { }
    public unsafe struct cEnergyCalculation_LocalReference { }
    public unsafe struct cVertex { }
    public unsafe struct wy { }
}

namespace IfcDB.GeoReference
{
    public unsafe struct SrsInfo { }
}
