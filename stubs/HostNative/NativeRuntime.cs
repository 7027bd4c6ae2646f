// Stand-in for the native functions of the host program and the C++ runtime that Module1 calls by
// short names, and the runtime's start-up globals: functions that allocate with Marshal, free what
// they are given or do nothing, and native constructors that return the memory they get.
using System;
using System.Runtime.InteropServices;
using NativeLayouts;

public unsafe class NativeRuntime
{
    public static int __scrt_current_native_startup_state;
    public static uint __scrt_native_dllmain_reason;
    public static int kbx;
    public static h.Progress kbz;
    public static bool kcc;
    public static bool kce;
    public static int kcg;
    public static bool kci;
    public static h.Progress kcj;
    public static bool kck;
    public static h.Progress kcl;

    public static void delete(void* p0) { if (p0 != null) Marshal.FreeHGlobal((IntPtr)p0); }
    public static void delete(void* p0, ulong p1) { if (p0 != null) Marshal.FreeHGlobal((IntPtr)p0); }
    // Runs the deleting destructor when a constructor throws.
    public static void ___CxxCallUnwindDelDtor(delegate*<void*, void> p0, void* p1) { p0(p1); }
    public static long _time64(long* p0) { long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds(); if (p0 != null) *p0 = now; return now; }
    public static void opf() { }

    public static void* @new(ulong p0) => (void*)Marshal.AllocHGlobal((IntPtr)(long)p0);
    /// <summary>
    /// MFC's AfxThrowMemoryException throws a CMemoryException. This stub throws the .NET
    /// OutOfMemoryException instead, so only handlers for that type catch it.
    /// </summary>
    public static void AfxThrowMemoryException() => throw new OutOfMemoryException();
    /// <summary>
    /// MFC throws a COleException that carries the given SCODE. This stub throws a COMException
    /// whose HRESULT is that same code.
    /// </summary>
    public static void AfxThrowOleException(int p0) => throw new COMException("OLE error", p0);
    public static void AssignStringRange(void* p0, void* p1, ulong p2, ulong p3) { }
    public static NativeLayouts.NativeString* AssignSubstring(void* p0, void* p1, ulong p2, ulong p3) => default;
    public static IfcDB.Brep* BuildBuildingBrep(void* p0, void* p1) => default;
    public static int CompareString(void* p0, void* p1) => default;
    public static IfcDB.Circle* ConstructCircle(void* p0, void* p1, double p2) => (IfcDB.Circle*)p0;
    public static IfcDB.cEllipse* ConstructEllipse(void* p0, void* p1, double p2, double p3) => (IfcDB.cEllipse*)p0;
    public static IfcDB.Line* ConstructLine(void* p0, void* p1, void* p2) => (IfcDB.Line*)p0;
    public static IfcDB.cVertex* ConstructVertex(void* p0, double p1, double p2, double p3, int p4) => (IfcDB.cVertex*)p0;
    public static void CopyBmContents(void* p0, void* p1, NativeLayouts.Block16_18._Copy_tag p2) { }
    public static void CopyHoContents(void* p0, void* p1, NativeLayouts.Block16_15._Copy_tag p2) { }
    public static void DeallocateBlock(void* p0, ulong p1, ulong p2) { if (p0 != null) Marshal.FreeHGlobal((IntPtr)p0); }
    public static void DestroyAttributeTree(void* p0) { }
    public static void DestroyElementBuffer(void* p0) { }
    public static void DestroyGdNode(void* p0) { }
    public static void DestroyGeNode(void* p0) { }
    public static void DestroyGfNode(void* p0) { }
    public static void DestroyGgContainer(void* p0) { }
    public static void DestroyGpContainer(void* p0) { }
    public static void DestroyGxContainer(void* p0) { }
    public static void DestroyKsContainer(void* p0) { }
    public static void DestroyKtContainer(void* p0) { }
    public static void DestroyKvContainer(void* p0) { }
    public static void DestroyLoContainer(void* p0) { }
    public static void DestroyLpContainer(void* p0) { }
    public static void DestroyLsContainer(void* p0) { }
    public static void DestroyLuContainer(void* p0) { }
    public static void DestroyLvContainer(void* p0) { }
    public static void DestroyOhContainer(void* p0) { }
    public static void DestroyOjContainer(void* p0) { }
    public static void DestroyOxContainer(void* p0) { }
    public static void DestroyPfContainer(void* p0) { }
    public static void DestroyPgContainer(void* p0) { }
    public static void DestroyQeContainer(void* p0) { }
    public static void DestroyQgContainer(void* p0) { }
    public static void DestroySyContainer(void* p0) { }
    public static void DestroyTqContainer(void* p0) { }
    public static void DestroyTrContainer(void* p0) { }
    public static void DestroyTwContainer(void* p0) { }
    public static void DestroyTzContainer(void* p0) { }
    public static void DestroyUbContainer(void* p0) { }
    public static void DestroyUcContainer(void* p0) { }
    public static void DestroyVfContainer(void* p0) { }
    public static void DestroyVoContainer(void* p0) { }
    public static void DestroyVpContainer(void* p0) { }
    public static void DestroyVyContainer(void* p0) { }
    public static PropertyDefinition* FindPropertyInType(void* p0, void* p1) => default;
    public static TypeDefinition* FindTypeDefinition(void* p0, void* p1) => default;
    /// <summary>
    /// Always returns 0 here. Win32 GetLastError returns the calling thread's last error code.
    /// </summary>
    public static uint GetLastError() => default;
    public static void InsertWithoutHint(void* p0, void* p1, bool p2, void* p3, NativeLayouts._Nil p4) { }
    public static void MoveStringContents(void* p0, void* p1) { }
    public static void ReleaseGcHandle(long p0) { }
    public static void ResetStream(void* p0, void* p1) { }
    public static void ResetTreeIteratorBase(void* p0) { }
    public static void TidyBmContainer(void* p0) { }
    public static void TidyHoContainer(void* p0) { }
    public static void TidyString(void* p0, bool p1, ulong p2) { }
    /// <summary>
    /// The runtime's _atexit_m registers the function to run at exit. This stub drops it, so the
    /// function never runs.
    /// </summary>
    public static void _atexit_m(delegate*<void> p0) { }
    /// <summary>
    /// The CRT _itow_s writes the number in the given radix as a wide string into the buffer and
    /// returns 0 on success. This stub writes nothing and leaves the buffer unchanged, yet still
    /// returns 0.
    /// </summary>
    public static int _itow_s(int p0, void* p1, int p2, int p3) => default;
    public static void khe(void* p0, int p1, int p2) { if (p0 != null) Marshal.FreeHGlobal((IntPtr)p0); }
    public static void khe(void* p0, ulong p1, ulong p2) { if (p0 != null) Marshal.FreeHGlobal((IntPtr)p0); }
    public static void khs(void* p0, ulong p1) { }
    public static void khu(void* p0, void* p1, ulong p2) { }
    public static void khu(void* p0, int p1, char p2) { }
    public static void khu(void* p0, ulong p1, char p2) { }
    public static void kmz(void* p0, bool p1, ulong p2) { }
    public static void kng(void* p0) { }
    public static bool mda(void* p0, void* p1, void* p2) => default;
    public static void mnk(void* p0) { }
    public static void mnm(void* p0) { }
    public static void mnt(void* p0) { }
    public static NativeLayouts.sl* msj(void* p0, void* p1, void* p2, void* p3, NativeLayouts._General_ptr_iterator_tag p4, NativeLayouts._Any_tag p5) => default;
    public static void mue(ulong p0) { }
    public static void muj(void* p0, int p1, char p2) { }
    public static void mwu(void* p0) { }
    public static void mww(void* p0) { }
    public static void mzs(void* p0) { }
    public static void naa(void* p0) { }
    public static void nai(void* p0) { }
    public static void nbn(void* p0) { }
    public static void ncs(void* p0) { }
    public static void ncx(void* p0, void* p1, NativeLayouts.Block16_34._Copy_tag p2) { }
    public static void ndc(void* p0, void* p1, NativeLayouts.Block16_36._Copy_tag p2) { }
    public static void neg(void* p0) { }
    public static void nei(void* p0) { }
    public static void nff(void* p0) { }
    public static void nfn(void* p0) { }
    public static void ngf(void* p0) { }
    public static void nju(void* p0) { }
    public static void njx(void* p0) { }
    public static void nka(void* p0) { }
    public static void nkd(void* p0) { }
    public static void nkg(void* p0) { }
    public static void nkj(void* p0) { }
    public static void nkm(void* p0) { }
    public static void nkp(void* p0) { }
    public static void nks(void* p0) { }
    public static void nkv(void* p0) { }
    public static void nky(void* p0) { }
    public static void nlf(void* p0, void* p1, NativeLayouts.Block16_03._Copy_tag p2) { }
    public static void nlj(void* p0) { }
    public static void nll(void* p0) { }
    public static void nln(void* p0) { }
    public static void nlp(void* p0) { }
    public static void nlr(void* p0) { }
    public static void nlt(void* p0) { }
    public static void nlv(void* p0) { }
    public static void nlx(void* p0) { }
    public static void nlz(void* p0) { }
    public static void nnm(void* p0) { }
    public static void noa(void* p0) { }
    public static void noh(void* p0) { }
    public static void npn(void* p0) { }
    public static void nvw(void* p0) { }
    public static void nwc(void* p0) { }
    public static void nwx(void* p0) { }
    public static void ofr(void* p0) { }
    public static void oft(void* p0) { }
    public static void ofv(void* p0) { }
    public static void ofy(void* p0) { }
    public static void oga(void* p0) { }
    public static void oge(void* p0) { }
    public static void ogg(void* p0) { }
    public static void ogi(void* p0) { }
    public static void ogk(void* p0) { }
    public static void ogm(void* p0) { }
    public static void ogo(void* p0) { }
    public static void ong(void* p0) { }
    public static void oni(void* p0) { }
    public static void orz(void* p0) { }
    public static void osl(void* p0) { }
    public static void osp(void* p0) { }
    public static void osq(void* p0) { }
    public static void osu(void* p0) { }
    public static NativeLayouts.bs* oue(void* p0, void* p1, void* p2, void* p3, NativeLayouts._General_ptr_iterator_tag p4, NativeLayouts._Any_tag p5) => default;
    public static void owk(void* p0) { }
    public static CRuntimeClass* oye() => default;
    public static AFX_MSGMAP* oyh() => default;
    public static CMasterDoc* oyi(void* p0) => default;
    public static GmlSchema* pbz(void* p0, void* p1) => default;
    public static bool pcf(void* p0, void* p1, IfcDB.Feature.AttributeTypeEnum p2, void* p3, void* p4) => default;
    public static void pcm(void* p0) { }
    public static void pco(void* p0) { }
    public static void pcs(void* p0) { }
    public static void pek(void* p0) { }
    public static void pem(void* p0) { }
    public static void pfg(void* p0) { }
    public static void pfl(void* p0) { }
    public static void pfp(void* p0) { }
    public static void pfu(void* p0) { }
    public static void pgr(void* p0) { }
    public static void pgx(void* p0) { }
    public static void phc(void* p0) { }
    public static void plj(void* p0) { }
    public static void prr(void* p0, void* p1, NativeLayouts.Block16_23._Copy_tag p2) { }
    public static void pvf(void* p0) { }
    public static cBrowserNotifyEx.tItemState* pvn(void* p0, void* p1, void* p2, void* p3, NativeLayouts._General_ptr_iterator_tag p4, NativeLayouts._Any_tag p5) => default;
    public static void pvu(void* p0) { }
    public static void pwu(void* p0) { }
    public static NativeLayouts.ahx* qbh(void* p0, void* p1, void* p2, void* p3, NativeLayouts._General_ptr_iterator_tag p4, NativeLayouts._Any_tag p5) => default;
    public static void qbr(void* p0) { }
    public static void qbt(void* p0) { }
    public static void qbw(void* p0, void* p1) { }
    public static void qby(void* p0) { }
    public static MessageMap* qco() => default;
    public static CGmlExplorerDoc* qcp(void* p0) => default;
    public static void qdq(void* p0) { }
    public static MessageMap* qfh() => default;
    public static CGmlExplorerView* qfi(void* p0) => default;
    public static void qjx(void* p0) { }
    public static void qkp(void* p0) { }
    public static void qku(void* p0) { }
    public static void qlq(void* p0) { }
    public static void qnx(void* p0, void* p1, NativeLayouts.Block16_22._Copy_tag p2) { }
    public static void qoz(void* p0, void* p1) { }
    public static NodeHeader* qsb(void* p0, NativeLayouts._Node_flags p1) => default;
    public static NodeWithColor* qsl(void* p0, NativeLayouts._Node_type p1, NativeLayouts._Node_flags p2) => default;
    public static void qtx(void* p0) { }
    public static NativeLayouts.aip._Grp_t* qua(void* p0, void* p1, void* p2, void* p3, NativeLayouts._General_ptr_iterator_tag p4, NativeLayouts._Any_tag p5) => default;
    public static void qus(void* p0) { }
    public static NativeLayouts.aip._Grp_t* qvs(void* p0, void* p1, void* p2, void* p3, NativeLayouts._General_ptr_iterator_tag p4, NativeLayouts._Any_tag p5) => default;
    public static void qwh(void* p0) { }
    public static bool rcm(void* p0, void* p1, void* p2, void* p3, void* p4) => default;
    public static void rfn(void* p0) { }
    public static void rfv(void* p0) { }
    public static void rfx(void* p0) { }
    public static void rgf(void* p0) { }
    public static void rgm(void* p0) { }
    public static void rgo(void* p0) { }
    public static void rnn(void* p0) { }
    public static void rnq(void* p0) { }
    public static void rnr(void* p0) { }
    public static void rns(void* p0) { }
    public static void rnt(void* p0) { }
    public static void rnu(void* p0) { }
    public static void rnv(void* p0) { }
    public static bool rpf() => default;
    public static bool rpg() => default;
    public static void sau(void* p0, ulong p1, ulong p2) { }
    public static void sba(void* p0) { }
    public static bool sbn(void* p0, IfcDB.Feature.AttributeTypeEnum p1, void* p2, void* p3) => default;
    public static void sdq(void* p0) { }
    public static int sgy(void* p0, void* p1) => default;
    public static CRuntimeClass* sht() => default;
    public static CRuntimeClass* sia() => default;
    public static void sii(void* p0) { }
    public static void smh(regex_constants.error_type p0) { }
}
