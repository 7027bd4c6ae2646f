// Stand-in for the memory layouts of the C++ standard library containers, strings and iterators (NativeLayouts) that HostModule walks: plain structs with the fields it reads.
using System;
using System.Runtime.InteropServices;

#pragma warning disable CS0649 // fields the host fills in

namespace NativeLayouts
{
    public unsafe struct AttributeContainer { }
    public unsafe struct AttributeNode { }
    public unsafe struct AttributeTree { }
    public unsafe struct Block16_01 { }
    public unsafe struct Block16_02 { }
    public unsafe struct Block16_03
    {
        public unsafe struct _Copy_tag { }
    }
    public unsafe struct Block16_04 { }
    public unsafe struct Block16_05 { }
    public unsafe struct Block16_06 { }
    public unsafe struct Block16_07 { }
    public unsafe struct Block16_08 { }
    public unsafe struct Block16_09 { }
    public unsafe struct Block16_10 { }
    public unsafe struct Block16_100 { }
    public unsafe struct Block16_101 { }
    public unsafe struct Block16_102 { }
    public unsafe struct Block16_11 { }
    public unsafe struct Block16_12 { }
    public unsafe struct Block16_13 { }
    public unsafe struct Block16_14 { }
    public unsafe struct Block16_15
    {
        public unsafe struct _Copy_tag { }
    }
    public unsafe struct Block16_16 { }
    public unsafe struct Block16_17 { }
    public unsafe struct Block16_18
    {
        public void* _ptr;
        public unsafe struct _Copy_tag { }
    }
    public unsafe struct Block16_19 { }
    public unsafe struct Block16_21 { }
    public unsafe struct Block16_22
    {
        public unsafe struct _Copy_tag { }
    }
    public unsafe struct Block16_23
    {
        public unsafe struct _Copy_tag { }
    }
    public unsafe struct Block16_24 { }
    public unsafe struct Block16_25 { }
    public unsafe struct Block16_26 { }
    public unsafe struct Block16_27 { }
    public unsafe struct Block16_28 { }
    public unsafe struct Block16_29 { }
    public unsafe struct Block16_30 { }
    public unsafe struct Block16_31 { }
    public unsafe struct Block16_32 { }
    public unsafe struct Block16_33 { }
    public unsafe struct Block16_34
    {
        public unsafe struct _Copy_tag { }
    }
    public unsafe struct Block16_35 { }
    public unsafe struct Block16_36
    {
        public unsafe struct _Copy_tag { }
    }
    public unsafe struct Block16_37 { }
    public unsafe struct Block16_38 { }
    public unsafe struct Block16_39 { }
    public unsafe struct Block16_40 { }
    public unsafe struct Block16_41 { }
    public unsafe struct Block16_42 { }
    public unsafe struct Block16_43 { }
    public unsafe struct Block16_44 { }
    public unsafe struct Block16_45 { }
    public unsafe struct Block16_46 { }
    public unsafe struct Block16_47 { }
    public unsafe struct Block16_48 { }
    public unsafe struct Block16_49 { }
    public unsafe struct Block16_51 { }
    public unsafe struct Block16_52 { }
    public unsafe struct Block16_53 { }
    public unsafe struct Block16_54 { }
    public unsafe struct Block16_55 { }
    public unsafe struct Block16_56 { }
    public unsafe struct Block16_57 { }
    public unsafe struct Block16_59 { }
    public unsafe struct Block16_60 { }
    public unsafe struct Block16_61 { }
    public unsafe struct Block16_62 { }
    public unsafe struct Block16_64 { }
    public unsafe struct Block16_65 { }
    public unsafe struct Block16_67 { }
    public unsafe struct Block16_68 { }
    public unsafe struct Block16_69 { }
    public unsafe struct Block16_70 { }
    public unsafe struct Block16_71 { }
    public unsafe struct Block16_75 { }
    public unsafe struct Block16_76 { }
    public unsafe struct Block16_78 { }
    public unsafe struct Block16_81 { }
    public unsafe struct Block16_82 { }
    public unsafe struct Block16_83 { }
    public unsafe struct Block16_84 { }
    public unsafe struct Block16_85 { }
    public unsafe struct Block16_86 { }
    public unsafe struct Block16_88 { }
    public unsafe struct Block16_89 { }
    public unsafe struct Block16_90 { }
    public unsafe struct Block16_91 { }
    public unsafe struct Block16_92 { }
    public unsafe struct Block16_93 { }
    public unsafe struct Block16_94 { }
    public unsafe struct Block16_95 { }
    public unsafe struct Block16_96 { }
    public unsafe struct Block16_97 { }
    public unsafe struct Block16_98 { }
    public unsafe struct Block16_99 { }
    public unsafe struct Block8_103 { }
    public unsafe struct Block8_104 { }
    public unsafe struct Block8_105 { }
    public unsafe struct Block8_106 { }
    public unsafe struct Block8_107 { }
    public unsafe struct Block8_108 { }
    public unsafe struct Block8_109 { }
    public unsafe struct BlockIterator { }
    public unsafe struct BufferHead { }
    public unsafe struct BufferIterator { }
    public unsafe struct BufferIteratorBase { }
    public unsafe struct CharIterator { }
    public unsafe struct CodeHandle { }
    public unsafe struct CodeIterator { }
    public unsafe struct CodeListIterator { }
    public unsafe struct CompactIterator { }
    public unsafe struct CompactIteratorBase { }
    public unsafe struct ConstructionIterator { }
    public unsafe struct CurveSegmentIterator { }
    public unsafe struct CurveSegmentList { }
    public unsafe struct DefinitionEntryIterator { }
    public unsafe struct DefinitionIterator { }
    public unsafe struct DictionaryContainer { }
    public unsafe struct DictionaryHandle { }
    public unsafe struct DictionaryIterator { }
    public unsafe struct DoubleIterator { }
    public unsafe struct DoublePointerHolder { }
    public unsafe struct DoubleVector { }
    public unsafe struct DoubleVectorIterator { }
    public unsafe struct EighthListHandle { }
    public unsafe struct EighthListIterator { }
    public unsafe struct ElementIterator
    {
        public void* _ptr;
    }
    public unsafe struct ElementNode { }
    public unsafe struct EntryContainer { }
    public unsafe struct EntryHandle { }
    public unsafe struct EntryIterator { }
    public unsafe struct EntryListHandle { }
    public unsafe struct EntryListIterator { }
    public unsafe struct FaceConstIterator
    {
        public IfcDB.Face** _ptr;
    }
    public unsafe struct FaceIterator
    {
        public IfcDB.Face** _ptr;
    }
    public unsafe struct FifthListIterator { }
    public unsafe struct FileBuffer { }
    public unsafe struct FirstListIterator { }
    public unsafe struct FourthListIterator { }
    public unsafe struct GenericAttributeIterator { }
    public unsafe struct GenericAttributeIteratorBase { }
    public unsafe struct GmlEntryVector { }
    public unsafe struct HashNode { }
    public unsafe struct IteratorBase { }
    public unsafe struct ListHandle { }
    public unsafe struct ListIterator { }
    public unsafe struct ListNodeHead { }
    public unsafe struct LocatorIterator { }
    public unsafe struct LookupIterator { }
    public unsafe struct NamedValueIterator { }
    public unsafe struct NamedValueList { }
    public unsafe struct NativeBlock001 { }
    public unsafe struct NativeBlock002 { }
    public unsafe struct NativeBlock003 { }
    public unsafe struct NativeBlock004 { }
    public unsafe struct NativeBlock005 { }
    public unsafe struct NativeBlock006 { }
    public unsafe struct NativeBlock007 { }
    public unsafe struct NativeBlock008 { }
    public unsafe struct NativeBlock009 { }
    public unsafe struct NativeBlock010 { }
    public unsafe struct NativeBlock011
    {
        public IfcDB.Face** _ptr;
    }
    public unsafe struct NativeBlock012 { }
    public unsafe struct NativeBlock013 { }
    public unsafe struct NativeBlock014 { }
    public unsafe struct NativeBlock015 { }
    public unsafe struct NativeBlock016 { }
    public unsafe struct NativeBlock017 { }
    public unsafe struct NativeBlock018 { }
    public unsafe struct NativeBlock019 { }
    public unsafe struct NativeBlock020 { }
    public unsafe struct NativeBlock021
    {
        public void* _ptr;
    }
    public unsafe struct NativeBlock022 { }
    public unsafe struct NativeBlock024 { }
    public unsafe struct NativeBlock025 { }
    public unsafe struct NativeBlock026 { }
    public unsafe struct NativeBlock027 { }
    public unsafe struct NativeBlock028 { }
    public unsafe struct NativeBlock029
    {
        public void* _ptr;
    }
    public unsafe struct NativeBlock030
    {
        public IfcDB.IfcEntityRelation** _ptr;
    }
    public unsafe struct NativeBlock031 { }
    public unsafe struct NativeBlock032 { }
    public unsafe struct NativeBlock033 { }
    public unsafe struct NativeBlock034 { }
    public unsafe struct NativeBlock035 { }
    public unsafe struct NativeBlock036 { }
    public unsafe struct NativeBlock037 { }
    public unsafe struct NativeBlock038 { }
    public unsafe struct NativeBlock039 { }
    public unsafe struct NativeBlock040 { }
    public unsafe struct NativeBlock041 { }
    public unsafe struct NativeBlock042 { }
    public unsafe struct NativeBlock043
    {
        public void* _ptr;
    }
    public unsafe struct NativeBlock044 { }
    public unsafe struct NativeBlock045 { }
    public unsafe struct NativeBlock046 { }
    public unsafe struct NativeBlock047 { }
    public unsafe struct NativeBlock048 { }
    public unsafe struct NativeBlock049 { }
    public unsafe struct NativeBlock050 { }
    public unsafe struct NativeBlock052 { }
    public unsafe struct NativeBlock053 { }
    public unsafe struct NativeBlock054 { }
    public unsafe struct NativeBlock055 { }
    public unsafe struct NativeBlock056 { }
    public unsafe struct NativeBlock057 { }
    public unsafe struct NativeBlock058 { }
    public unsafe struct NativeBlock059 { }
    public unsafe struct NativeBlock060 { }
    public unsafe struct NativeBlock061 { }
    public unsafe struct NativeBlock062 { }
    public unsafe struct NativeBlock063 { }
    public unsafe struct NativeBlock064 { }
    public unsafe struct NativeBlock065 { }
    public unsafe struct NativeBlock066 { }
    public unsafe struct NativeBlock067 { }
    public unsafe struct NativeBlock068 { }
    public unsafe struct NativeBlock069 { }
    public unsafe struct NativeBlock070 { }
    public unsafe struct NativeBlock071 { }
    public unsafe struct NativeBlock074 { }
    public unsafe struct NativeBlock075 { }
    public unsafe struct NativeBlock076 { }
    public unsafe struct NativeBlock077 { }
    public unsafe struct NativeBlock078 { }
    public unsafe struct NativeBlock079 { }
    public unsafe struct NativeBlock080 { }
    public unsafe struct NativeBlock081 { }
    public unsafe struct NativeBlock082 { }
    public unsafe struct NativeBlock083 { }
    public unsafe struct NativeBlock084 { }
    public unsafe struct NativeBlock085 { }
    public unsafe struct NativeBlock086 { }
    public unsafe struct NativeBlock087 { }
    public unsafe struct NativeBlock088 { }
    public unsafe struct NativeBlock090 { }
    public unsafe struct NativeBlock091 { }
    public unsafe struct NativeBlock092 { }
    public unsafe struct NativeBlock093 { }
    public unsafe struct NativeBlock096 { }
    public unsafe struct NativeBlock101 { }
    public unsafe struct NativeBlock102 { }
    public unsafe struct NativeBlock103 { }
    public unsafe struct NativeBlock104 { }
    public unsafe struct NativeBlock105 { }
    public unsafe struct NativeBlock106 { }
    public unsafe struct NativeBlock107 { }
    public unsafe struct NativeBlock108 { }
    public unsafe struct NativeBlock109 { }
    public unsafe struct NativeBlock110 { }
    public unsafe struct NativeBlock111 { }
    public unsafe struct NativeBlock112 { }
    public unsafe struct NativeBlock113 { }
    public unsafe struct NativeBlock114 { }
    public unsafe struct NativeBlock115 { }
    public unsafe struct NativeBlock116 { }
    public unsafe struct NativeBufferValue
    {
        /// <summary>
        /// In the MSVC std::basic_string layout, _Bxty is a union of an in-place buffer of 16 bytes
        /// and a heap pointer. This stub is empty, so it has C#'s one-byte size and no buffer or
        /// pointer to read.
        /// </summary>
        public unsafe struct _Bxty { }
    }
    public unsafe struct NativeString { }
    public unsafe struct NativeStringValue
    {
        /// <summary>
        /// Like NativeBufferValue._Bxty, this stands in for the string union of a small buffer or a
        /// pointer but declares neither, so offsets and sizes taken from it do not match the native
        /// string.
        /// </summary>
        public unsafe struct _Bxty { }
    }
    public unsafe struct NinthListIterator { }
    public unsafe struct NodeConstIterator { }
    public unsafe struct NodeIterator
    {
        public void* _ptr;
    }
    public unsafe struct NodeList
    {
        public void* _ptr;
    }
    public unsafe struct NodeListIterator
    {
        public void* _ptr;
    }
    public unsafe struct ObjectIterator { }
    public unsafe struct OutputStream { }
    public unsafe struct PairList { }
    public unsafe struct PairNode { }
    public unsafe struct PointConstIterator
    {
        public void* _ptr;
    }
    public unsafe struct PointIterator
    {
        public void* _ptr;
    }
    public unsafe struct PolygonalFaceIterator { }
    public unsafe struct PolygonalFaceIteratorBase { }
    public unsafe struct ReferenceContainer { }
    public unsafe struct RelationIterator
    {
        public IfcDB.IfcEntityRelation** _ptr;
    }
    public unsafe struct RelationIteratorBase
    {
        public void* _ptr;
    }
    public unsafe struct RelationListHandle
    {
        public void* _ptr;
    }
    public unsafe struct RelationListIterator
    {
        public void* _ptr;
    }
    public unsafe struct SchemaNode { }
    public unsafe struct SecondListIterator { }
    public unsafe struct SegmentIterator { }
    public unsafe struct SegmentList { }
    public unsafe struct SequenceHandle { }
    public unsafe struct SequenceIterator { }
    public unsafe struct SeventhListIterator { }
    public unsafe struct SixthListIterator { }
    public unsafe struct StringPointerHolder { }
    public unsafe struct StringReference { }
    public unsafe struct StringVector { }
    public unsafe struct StringVectorIterator { }
    public unsafe struct ThirdListIterator { }
    public unsafe struct TreeConstIterator { }
    public unsafe struct TreeContainer { }
    public unsafe struct TreeInsertResult { }
    public unsafe struct TreeIterator { }
    public unsafe struct TreeIteratorBase { }
    public unsafe struct TreeNodeValue { }
    public unsafe struct ValueContainer { }
    public unsafe struct ValueIterator { }
    public unsafe struct ValueListHandle { }
    public unsafe struct VertexIterator
    {
        public void* _ptr;
    }
    public unsafe struct _Any_tag { }
    public unsafe struct _General_ptr_iterator_tag { }
    public unsafe struct _Nil { }
    public unsafe struct _Node_base { }
    /// <summary>
    /// The MSVC regex flag enum defines further flags besides _Fl_none. Here that is the only
    /// member, so any other flag value is only an unnamed number.
    /// </summary>
    public enum _Node_flags { _Fl_none }
    /// <summary>
    /// The MSVC regex node-type enum has many members, and _N_class is not the first of them. Here
    /// it is the only member and so has the value 0.
    /// </summary>
    public enum _Node_type { _N_class }
    public unsafe struct aan { }
    public unsafe struct aaq { }
    public unsafe struct aas { }
    public unsafe struct abf { }
    public unsafe struct abl { }
    public unsafe struct abn { }
    public unsafe struct abx { }
    public unsafe struct aci { }
    public unsafe struct acp { }
    public unsafe struct acq { }
    public unsafe struct acs { }
    public unsafe struct act { }
    public unsafe struct acw { }
    public unsafe struct acz { }
    public unsafe struct adc { }
    public unsafe struct adg { }
    public unsafe struct adj { }
    public unsafe struct adl { }
    public unsafe struct adm { }
    public unsafe struct adr { }
    public unsafe struct afq { }
    public unsafe struct afr { }
    public unsafe struct afw { }
    public unsafe struct afz { }
    public unsafe struct aga { }
    public unsafe struct agc { }
    public unsafe struct age { }
    public unsafe struct ago { }
    public unsafe struct ags { }
    public unsafe struct aha { }
    public unsafe struct ahg { }
    public unsafe struct ahh { }
    public unsafe struct ahn { }
    public unsafe struct aho { }
    public unsafe struct ahp { }
    public unsafe struct ahu { }
    public unsafe struct ahw { }
    public unsafe struct ahx { }
    public unsafe struct aia { }
    public unsafe struct aid { }
    public unsafe struct aif { }
    public unsafe struct aip
    {
        public unsafe struct _Grp_t { }
    }
    public unsafe struct aiw { }
    public unsafe struct aiz { }
    public unsafe struct ajg { }
    public unsafe struct al { }
    public unsafe struct alf { }
    public unsafe struct alg { }
    public unsafe struct am { }
    public unsafe struct amm { }
    public unsafe struct amp { }
    public unsafe struct anf { }
    public unsafe struct ao { }
    public unsafe struct aof { }
    public unsafe struct aos { }
    public unsafe struct aou { }
    public unsafe struct aoy { }
    public unsafe struct aoz { }
    public unsafe struct ap { }
    public unsafe struct apb { }
    public unsafe struct ape { }
    public unsafe struct apf { }
    public unsafe struct apn { }
    public unsafe struct app { }
    public unsafe struct apq { }
    public unsafe struct apr { }
    public unsafe struct apy { }
    public unsafe struct aq { }
    public unsafe struct aqa { }
    public unsafe struct aqc { }
    public unsafe struct aqd { }
    public unsafe struct aqf { }
    public unsafe struct aqg { }
    public unsafe struct aqj { }
    public unsafe struct aql { }
    public unsafe struct aqm { }
    public unsafe struct arg { }
    public unsafe struct arr { }
    public unsafe struct ars { }
    public unsafe struct aru { }
    public unsafe struct ary { }
    public unsafe struct arz { }
    public unsafe struct asa { }
    public unsafe struct asb { }
    public unsafe struct ash { }
    public unsafe struct asl { }
    public unsafe struct asn { }
    public unsafe struct aso { }
    public unsafe struct asp { }
    public unsafe struct asq { }
    public unsafe struct asr { }
    public unsafe struct ast { }
    public unsafe struct asv { }
    public unsafe struct asx { }
    public unsafe struct asy { }
    public unsafe struct asz { }
    public unsafe struct at { }
    public unsafe struct ata { }
    public unsafe struct atf { }
    public unsafe struct atj { }
    public unsafe struct atl { }
    public unsafe struct atn { }
    public unsafe struct atp { }
    public unsafe struct atr { }
    public unsafe struct au { }
    public unsafe struct auu { }
    public unsafe struct av { }
    public unsafe struct avj { }
    public unsafe struct avk { }
    public unsafe struct avt { }
    public unsafe struct avy { }
    public unsafe struct awe { }
    public unsafe struct awi { }
    public unsafe struct awm { }
    public unsafe struct axi { }
    public unsafe struct axo { }
    public unsafe struct axr { }
    public unsafe struct ay { }
    public unsafe struct ayc { }
    public unsafe struct ayj { }
    public unsafe struct ayw { }
    public unsafe struct ayy { }
    public unsafe struct ayz { }
    public unsafe struct az { }
    public unsafe struct azc { }
    public unsafe struct azg { }
    public unsafe struct azh { }
    public unsafe struct azj { }
    public unsafe struct azk { }
    public unsafe struct azo { }
    public unsafe struct azq { }
    public unsafe struct azs { }
    public unsafe struct azu { }
    public unsafe struct azw { }
    public unsafe struct azy { }
    public unsafe struct ba { }
    public unsafe struct bag { }
    public unsafe struct bao { }
    public unsafe struct bar { }
    public unsafe struct bau { }
    public unsafe struct bay { }
    public unsafe struct bb { }
    public unsafe struct bbi { }
    public unsafe struct bbj { }
    public unsafe struct bbo { }
    public unsafe struct bbs { }
    public unsafe struct bbu { }
    public unsafe struct bbw { }
    public unsafe struct bby { }
    public unsafe struct bbz { }
    public unsafe struct bcb { }
    public unsafe struct bcc { }
    public unsafe struct bce { }
    public unsafe struct bcf { }
    public unsafe struct bch { }
    public unsafe struct bci { }
    public unsafe struct bck { }
    public unsafe struct bcl { }
    public unsafe struct bcn { }
    public unsafe struct bco { }
    public unsafe struct bcp { }
    public unsafe struct bcq { }
    public unsafe struct bcr { }
    public unsafe struct bct { }
    public unsafe struct beb { }
    public unsafe struct bei { }
    public unsafe struct bs { }
    public unsafe struct cb { }
    public unsafe struct cd { }
    public unsafe struct cf { }
    public unsafe struct cj { }
    public unsafe struct ck { }
    public unsafe struct cp { }
    public unsafe struct cq { }
    public unsafe struct cw { }
    public unsafe struct fy { }
    public unsafe struct gx { }
    public unsafe struct hi { }
    public unsafe struct hj { }
    public unsafe struct kf { }
    public unsafe struct kz { }
    public unsafe struct ms { }
    public unsafe struct ry { }
    public unsafe struct rz { }
    public unsafe struct sa { }
    public unsafe struct sb { }
    public unsafe struct sc { }
    public unsafe struct sd { }
    public unsafe struct sl { }
    public unsafe struct sq { }
    /// <summary>
    /// The C++ type_info object carries a virtual table pointer and name data. This stub is empty,
    /// so nothing about a type can be read from it.
    /// </summary>
    public unsafe struct type_info { }
    public unsafe struct un { }
    public unsafe struct ur { }
    public unsafe struct uu { }
    public unsafe struct ux { }
    public unsafe struct uy { }
    public unsafe struct vp { }
    public unsafe struct vr { }
    public unsafe struct wc { }
    public unsafe struct we { }
    public unsafe struct wg { }
    public unsafe struct wh { }
    public unsafe struct wi { }
    public unsafe struct wk { }
    public unsafe struct wl { }
    public unsafe struct wo { }
    public unsafe struct wq { }
    public unsafe struct ws { }
    public unsafe struct wu { }
    public unsafe struct ww { }
    public unsafe struct wx { }
    public unsafe struct xb { }
    public unsafe struct xc { }
    public unsafe struct xd { }
    public unsafe struct xg { }
    public unsafe struct xh { }
    public unsafe struct xq { }
    public unsafe struct ya { }
    public unsafe struct yb { }
    public unsafe struct yc { }
    public unsafe struct yi { }
    public unsafe struct yk { }
    public unsafe struct ys { }
    public unsafe struct zm { }
    public unsafe struct zz { }
}
