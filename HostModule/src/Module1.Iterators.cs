/*
 * Helpers for working directly on native memory. Most of them treat the first 8 bytes of a layout
 * as a 64-bit address. Read* reinterprets that address, Advance* adds a fixed byte stride to it,
 * IsNotEqual* and IsEqual* compare two such addresses, Reset* zeroes it, and Copy* moves it from
 * one layout type into another. A walk therefore copies a starting address, compares it with an
 * end address, reads, and advances. Release* and Free* pass a layout on to a native routine, and
 * Free* sends the stored address to khe with a fixed size. The rest pad text, order three
 * properties, set pi-derived constants in a required order, turn error codes into thrown
 * exceptions, and create a master document.
 */
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Reinterprets the address held in the first 8 bytes as a TriangleIndices pointer. Only that
    /// one 8-byte read happens here, so a zeroed layout yields null.
    /// </summary>
    internal static IfcDB.TriangulatedFaceSet.TriangleIndices* ReadTriangleIndices(NativeLayouts.wc* iterator) => ((IfcDB.TriangulatedFaceSet.TriangleIndices*)*(long*)iterator);

    /// <summary>
    /// Copies only the first 8 bytes, the stored address, from source to target and returns target
    /// so the call can be used inline. Later bytes of either layout are left as they were. Every
    /// Copy* helper below follows this pattern with other layout types.
    /// </summary>
    internal static NativeLayouts.wc* CopyCursor(NativeLayouts.NativeBlock061* source, NativeLayouts.wc* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    /// <summary>
    /// Hands the block to mnk. Like the other Release* helpers, it adds no logic of its own.
    /// </summary>
    internal static void ReleaseCursor(NativeLayouts.NativeBlock061* value) => mnk(value);

    /// <summary>
    /// Compares the two stored addresses, not the data they point to. Two positions holding equal
    /// elements still differ. This is the end test that pairs with AdvanceBb8.
    /// </summary>
    internal static bool IsNotEqualBb(NativeLayouts.bb* iterator, NativeLayouts.bb* _Right) => *(long*)iterator != *(long*)_Right;

    /// <summary>
    /// Moves the stored address forward by 8 bytes in place and returns the same layout, so 0x1000
    /// becomes 0x1008. There is no end check, so the caller must stop via IsNotEqualBb before
    /// reading past the range.
    /// </summary>
    internal static NativeLayouts.bb* AdvanceBb8(NativeLayouts.bb* iterator) {
        *(long*)iterator = *(long*)iterator + 8;
        return iterator;
    }

    /// <summary>
    /// Returns the current address as a ulong pointer. After two AdvanceBb8 calls from base b it
    /// points at b + 16, the third 8-byte slot.
    /// </summary>
    internal static ulong* ReadBbPointer(NativeLayouts.bb* iterator) => ((ulong*)*(long*)iterator);

    /// <summary>
    /// Uses the same 8-byte step as AdvanceBb8, but on we. CopyGhToWe fills we from the same source
    /// type that CopyGhToBb copies into bb.
    /// </summary>
    internal static NativeLayouts.we* AdvanceWe8(NativeLayouts.we* iterator) {
        *(long*)iterator = *(long*)iterator + 8;
        return iterator;
    }

    internal static ulong* ReadWePointer(NativeLayouts.we* iterator) => ((ulong*)*(long*)iterator);

    internal static bool IsNotEqualAv(NativeLayouts.av* iterator, NativeLayouts.av* _Right) => *(long*)iterator != *(long*)_Right;

    /// <summary>
    /// Steps 40 bytes per call, so the n-th step from base b lands at b + 40n. ReadAvLoopChars then
    /// returns the address of the element starting there.
    /// </summary>
    internal static NativeLayouts.av* AdvanceAv40(NativeLayouts.av* iterator) {
        *(long*)iterator = *(long*)iterator + 40;
        return iterator;
    }

    internal static IfcDB.LoopChars* ReadAvLoopChars(NativeLayouts.av* iterator) => ((IfcDB.LoopChars*)*(long*)iterator);

    /// <summary>
    /// Stores a zero address. After this, IsNotEqualAv against another zeroed av returns false, and
    /// ReadAvLoopChars returns null.
    /// </summary>
    internal static NativeLayouts.av* ResetAv(NativeLayouts.av* iterator) {
        *(long*)iterator = 0;
        return iterator;
    }

    internal static NativeLayouts.wg* CopyWfToWg(NativeLayouts.NativeBlock034* source, NativeLayouts.wg* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static bool IsNotEqualWh(NativeLayouts.wh* iterator, NativeLayouts.wh* _Right) => *(long*)iterator != *(long*)_Right;

    /// <summary>
    /// Another 40-byte stride. CopyWjToWi sets the starting address, and ReadWiDistanceExpression
    /// returns the current one as a DistanceExpression pointer.
    /// </summary>
    internal static NativeLayouts.wi* AdvanceWi40(NativeLayouts.wi* iterator) {
        *(long*)iterator = *(long*)iterator + 40;
        return iterator;
    }

    internal static IfcDB.DistanceExpression* ReadWiDistanceExpression(NativeLayouts.wi* iterator) => ((IfcDB.DistanceExpression*)*(long*)iterator);

    internal static NativeLayouts.wi* CopyWjToWi(NativeLayouts.NativeBlock005* source, NativeLayouts.wi* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    /// <summary>
    /// Compares ay addresses. CopyWmToAy fills ay from the same source type that CopyWmToWk copies
    /// into wk.
    /// </summary>
    internal static bool IsNotEqualAy(NativeLayouts.ay* iterator, NativeLayouts.ay* _Right) => *(long*)iterator != *(long*)_Right;

    internal static NativeLayouts.wk* AdvanceWk8(NativeLayouts.wk* iterator) {
        *(long*)iterator = *(long*)iterator + 8;
        return iterator;
    }

    /// <summary>
    /// Yields a pointer to a slot that holds a Matrix4 pointer, so the caller must dereference once
    /// more to reach the matrix. The matching 8-byte stride equals one address in this 64-bit
    /// layout.
    /// </summary>
    internal static IfcDB.Matrix4** ReadWkMatrix4(NativeLayouts.wk* iterator) => ((IfcDB.Matrix4**)*(long*)iterator);

    internal static bool IsNotEqualAz(NativeLayouts.az* iterator, NativeLayouts.az* _Right) => *(long*)iterator != *(long*)_Right;

    internal static NativeLayouts.wl* AdvanceWl8(NativeLayouts.wl* iterator) {
        *(long*)iterator = *(long*)iterator + 8;
        return iterator;
    }

    internal static IfcDB.ProfileBase** ReadWlProfileBase(NativeLayouts.wl* iterator) => ((IfcDB.ProfileBase**)*(long*)iterator);

    internal static NativeLayouts.wk* CopyWmToWk(NativeLayouts.NativeBlock039* source, NativeLayouts.wk* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static NativeLayouts.wl* CopyWnToWl(NativeLayouts.NativeBlock045* source, NativeLayouts.wl* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static bool IsNotEqualWo(NativeLayouts.wo* iterator, NativeLayouts.wo* _Right) => *(long*)iterator != *(long*)_Right;

    internal static NativeLayouts.wo* AdvanceWo8(NativeLayouts.wo* iterator) {
        *(long*)iterator = *(long*)iterator + 8;
        return iterator;
    }

    /// <summary>
    /// Like ReadWkMatrix4, returns a slot holding a pointer, here to a ClippingPlane. CopyWxToWo
    /// sets the starting address of wo.
    /// </summary>
    internal static IfcDB.ClippingPlane** ReadWoClippingPlane(NativeLayouts.wo* iterator) => ((IfcDB.ClippingPlane**)*(long*)iterator);

    internal static bool IsNotEqualWq(NativeLayouts.wq* iterator, NativeLayouts.wq* _Right) => *(long*)iterator != *(long*)_Right;

    /// <summary>
    /// Steps 24 bytes per call, so three steps from base b give b + 72.
    /// </summary>
    internal static NativeLayouts.wq* AdvanceWq24(NativeLayouts.wq* iterator) {
        *(long*)iterator = *(long*)iterator + 24;
        return iterator;
    }

    /// <summary>
    /// Returns the current address as a ws pointer without reading through it. CopyWsToWw and
    /// CopyWsToBa accept such a ws as their source.
    /// </summary>
    internal static NativeLayouts.ws* ReadWqWs(NativeLayouts.wq* iterator) => ((NativeLayouts.ws*)*(long*)iterator);

    internal static NativeLayouts.wq* CopyWtToWq(NativeLayouts.NativeBlock110* source, NativeLayouts.wq* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static bool IsNotEqualWu(NativeLayouts.wu* iterator, NativeLayouts.wu* _Right) => *(long*)iterator != *(long*)_Right;

    internal static NativeLayouts.wu* AdvanceWu8(NativeLayouts.wu* iterator) {
        *(long*)iterator = *(long*)iterator + 8;
        return iterator;
    }

    internal static IfcDB.Polyloop** ReadWuPolyloop(NativeLayouts.wu* iterator) => ((IfcDB.Polyloop**)*(long*)iterator);

    internal static NativeLayouts.wu* CopyWvToWu(NativeLayouts.NativeBlock044* source, NativeLayouts.wu* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static bool IsNotEqualBa(NativeLayouts.ba* iterator, NativeLayouts.ba* _Right) => *(long*)iterator != *(long*)_Right;

    internal static NativeLayouts.ba* AdvanceBa8(NativeLayouts.ba* iterator) {
        *(long*)iterator = *(long*)iterator + 8;
        return iterator;
    }

    /// <summary>
    /// Returns a slot holding a Curve pointer. CopyWsToBa fills ba from a ws, and ReadWwCurve does
    /// the same for the ww filled by CopyWsToWw.
    /// </summary>
    internal static IfcDB.Curve** ReadBaCurve(NativeLayouts.ba* iterator) => ((IfcDB.Curve**)*(long*)iterator);

    internal static NativeLayouts.ba* ResetBa(NativeLayouts.ba* iterator) {
        *(long*)iterator = 0;
        return iterator;
    }

    internal static NativeLayouts.ww* AdvanceWw8(NativeLayouts.ww* iterator) {
        *(long*)iterator = *(long*)iterator + 8;
        return iterator;
    }

    internal static IfcDB.Curve** ReadWwCurve(NativeLayouts.ww* iterator) => ((IfcDB.Curve**)*(long*)iterator);

    internal static NativeLayouts.wo* CopyWxToWo(NativeLayouts.wx* source, NativeLayouts.wo* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    /// <summary>
    /// Adds 16 to the stored address and returns the sum without dereferencing it, so the result
    /// points 16 bytes into the current element. A zero address yields 16, not null.
    /// </summary>
    internal static IfcDB.wy* GetCbFieldAt16(NativeLayouts.cb* iterator) => ((IfcDB.wy*)(*(long*)iterator + 16));

    internal static bool IsNotEqualXb(NativeLayouts.xb* iterator, NativeLayouts.xb* _Right) => *(long*)iterator != *(long*)_Right;

    internal static NativeLayouts.xb* AdvanceXb8(NativeLayouts.xb* iterator) {
        *(long*)iterator = *(long*)iterator + 8;
        return iterator;
    }

    internal static IfcDB.AdvancedFace** ReadXbAdvancedFace(NativeLayouts.xb* iterator) => ((IfcDB.AdvancedFace**)*(long*)iterator);

    internal static NativeLayouts.xb* CopyXcToXb(NativeLayouts.xc* source, NativeLayouts.xb* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static bool IsNotEqualXd(NativeLayouts.xd* iterator, NativeLayouts.xd* _Right) => *(long*)iterator != *(long*)_Right;

    /// <summary>
    /// A 24-byte stride like AdvanceWq24. ReadXdLv returns the current address as a NativeBlock011
    /// pointer, the source type CopyLvToCj takes.
    /// </summary>
    internal static NativeLayouts.xd* AdvanceXd24(NativeLayouts.xd* iterator) {
        *(long*)iterator = *(long*)iterator + 24;
        return iterator;
    }

    internal static NativeLayouts.NativeBlock011* ReadXdLv(NativeLayouts.xd* iterator) => ((NativeLayouts.NativeBlock011*)*(long*)iterator);

    internal static NativeLayouts.xd* CopyXeToXd(NativeLayouts.NativeBlock111* source, NativeLayouts.xd* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static NativeLayouts.ww* CopyWsToWw(NativeLayouts.ws* source, NativeLayouts.ww* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static NativeLayouts.kf* ResetKf(NativeLayouts.kf* iterator) {
        *(long*)iterator = 0;
        return iterator;
    }

    internal static void ReleaseXf(NativeLayouts.NativeBlock058* value) => mnm(value);

    internal static bool IsNotEqualCq(NativeLayouts.cq* iterator, NativeLayouts.cq* _Right) => *(long*)iterator != *(long*)_Right;

    internal static NativeLayouts.cq* AdvanceCq8(NativeLayouts.cq* iterator) {
        *(long*)iterator = *(long*)iterator + 8;
        return iterator;
    }

    internal static IfcDB.Geometry** ReadCqGeometry(NativeLayouts.cq* iterator) => ((IfcDB.Geometry**)*(long*)iterator);

    internal static NativeLayouts.xg* CopyLuToXg(NativeLayouts.NativeBlock021* source, NativeLayouts.xg* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static IfcDB.Point* ReadKzPoint(NativeLayouts.kz* iterator) => ((IfcDB.Point*)*(long*)iterator);

    internal static NativeLayouts.kz* CopyKtToKz(NativeLayouts.NativeBlock043* source, NativeLayouts.kz* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static bool IsNotEqualXh(NativeLayouts.xh* iterator, NativeLayouts.xh* _Right) => *(long*)iterator != *(long*)_Right;

    /// <summary>
    /// Steps 4 bytes, the size of one int, so ReadXhInt walks consecutive 32-bit integers. The
    /// third value from base b is at b + 8.
    /// </summary>
    internal static NativeLayouts.xh* AdvanceXh4(NativeLayouts.xh* iterator) {
        *(long*)iterator = *(long*)iterator + 4;
        return iterator;
    }

    internal static int* ReadXhInt(NativeLayouts.xh* iterator) => ((int*)*(long*)iterator);

    internal static NativeLayouts.xh* ResetXh(NativeLayouts.xh* iterator) {
        *(long*)iterator = 0;
        return iterator;
    }

    internal static NativeLayouts.xh* CopyXiToXh(NativeLayouts.NativeBlock093* source, NativeLayouts.xh* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    /// <summary>
    /// Indexes with no bounds check: the stored base address plus _Pos * 8. For base 0x2000 and
    /// _Pos = 3 the result is 0x2018. _Pos must stay inside the block, and a huge _Pos wraps in the
    /// unsigned multiply.
    /// </summary>
    internal static ulong* ElementAtGh(NativeLayouts.NativeBlock114* vector, ulong _Pos) => ((ulong*)((long)(_Pos * 8) + *(long*)vector));

    internal static NativeLayouts.we* CopyGhToWe(NativeLayouts.NativeBlock114* source, NativeLayouts.we* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    /// <summary>
    /// Passes khe the address stored in the first 8 bytes, not the block itself, together with
    /// count 1 and size 72.
    /// </summary>
    internal static void FreeXl(NativeLayouts.Block16_71* block) => khe((void*)*(long*)block, 1, 72);

    internal static void ReleaseXp(NativeLayouts.NativeBlock101* value) => mnt(value);

    internal static NativeLayouts.ry* CopyVdToRy(NativeLayouts.NativeBlock032* source, NativeLayouts.ry* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static NativeLayouts.rz* CopyVeToRz(NativeLayouts.NativeBlock028* source, NativeLayouts.rz* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static NativeLayouts.sa* CopyVfToSa(NativeLayouts.NativeBlock060* source, NativeLayouts.sa* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static NativeLayouts.sb* CopyVoToSb(NativeLayouts.NativeBlock047* source, NativeLayouts.sb* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    /// <summary>
    /// Same as FreeXl but with size 80. Each Free* helper pairs its block type with its own fixed
    /// size.
    /// </summary>
    internal static void FreeXy(NativeLayouts.Block16_69* block) => khe((void*)*(long*)block, 1, 80);

    internal static NativeLayouts.sc* CopyVyToSc(NativeLayouts.NativeBlock033* source, NativeLayouts.sc* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static NativeLayouts.sd* CopyWdToSd(NativeLayouts.NativeBlock061* source, NativeLayouts.sd* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static void FreeYb(NativeLayouts.yb* block) => khe((void*)*(long*)block, 1, 32);

    internal static NativeLayouts.sq* CopyXqToSq(NativeLayouts.xq* source, NativeLayouts.sq* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static NativeLayouts.yk* CopyXpToYk(NativeLayouts.NativeBlock101* source, NativeLayouts.yk* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static void DoNothing() {
    }

    /// <summary>
    /// Converts _Value to wide text in base _Radix using the CRT routine _itow_s and tells it the
    /// buffer holds 20 characters. The return value is _itow_s's error code, which is zero on
    /// success. For example, 42 in radix 10 writes "42" plus a terminator.
    /// </summary>
    internal static int ConvertIntToWide(int _Value, g.yl* _Buffer, int _Radix) => _itow_s((_Value), (char*)(_Buffer), 20, _Radix);

    /// <summary>
    /// Returns its argument unchanged, including null.
    /// </summary>
    internal static NativeLayouts.yc* IdentityYc(NativeLayouts.yc* value) => value;

    internal static NativeLayouts.ms* IdentityMs(NativeLayouts.ms* x) => x;

    /// <summary>
    /// Creates default tag values only to select msj's general pointer-iterator overload. The range
    /// from _First to _Last, _Dest and _Al are passed through, and msj's result is returned
    /// unchanged.
    /// </summary>
    internal static NativeLayouts.sl* CopyRangeUnchecked(NativeLayouts.sl* _First, NativeLayouts.sl* _Last, NativeLayouts.sl* _Dest, NativeLayouts.yi* _Al) {
        NativeLayouts._Any_tag anyTag;
        NativeLayouts._General_ptr_iterator_tag categoryTag;
        return msj(_First, _Last, _Dest, _Al, categoryTag, anyTag);
    }

    internal static NativeLayouts.ys* CopyTwToYs(NativeLayouts.NativeBlock086* source, NativeLayouts.ys* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    /// <summary>
    /// Builds a field of width w around the size characters at beg. It first calls muj on res with
    /// zero and a null character. It then passes khu up to four pieces in this order: left fill, an
    /// optional one-character prefix, the text, and right fill.
    /// </summary>
    internal static void FormatPaddedText(NativeLayouts.cw* res, char* beg, ulong size, long w, char fill_char, int f, char prefix_space, bool center)
    {
        muj(res, 0, '\0');
        long rightPadding, padding, leftPadding;
        ulong totalPrefix;
        // Fill applies only when w is positive and greater than size. If w <= 0 or w <= size, the
        // else branch runs with no fill. Because w > 0 is tested first, the unsigned comparison
        // only ever sees positive w.
        if (w > 0 && (ulong)w > size) {
            long prefixCount;
            if (prefix_space == 0) {
                prefixCount = 0;
            }
            else {
                prefixCount = 1;
            }

            ulong prefixLength = (ulong)(prefixCount);
            // The fill is whatever width is left after the prefix and the text. Since w > size and
            // the prefix is at most 1, padding is never negative. Example: w = 10, size = 3, with
            // a prefix: padding = 10 - 1 - 3 = 6.
            padding = ((w - (long)(prefixLength)) - (long)(size));
            rightPadding = 0;
            // khs receives w. The fill, prefix and text passed below always add up to exactly w
            // characters.
            khs(res, (ulong)(w));
            // Centering puts the odd fill unit on the left. Padding 5 gives rightPadding 2 and
            // leftPadding 3.
            if (center) {
                rightPadding = padding / 2;
                leftPadding = padding - rightPadding;
            }
            else if ((f & 64) != 0) {
                rightPadding = padding;
                leftPadding = 0;
            }
            else {
                // Otherwise the text is right-aligned, and rightPadding keeps the 0 it was given
                // above.
                leftPadding = padding;
            }

            if (leftPadding != 0) {
                khu(res, (ulong)(leftPadding), fill_char);
            }

            // The prefix sits between the left fill and the text. A centred value therefore comes
            // out as fill, prefix, text, fill.
            if (prefix_space != 0) {
                khu(res, 1, prefix_space);
            }

            // Empty text (size 0) is skipped rather than passed to khu, so beg is never used in
            // that case.
            if (size != 0) {
                khu(res, beg, size);
            }

            if (rightPadding != 0) {
                khu(res, (ulong)(rightPadding), fill_char);
            }
        }
        else {
            long prefixCount;
            if (prefix_space == 0) {
                prefixCount = 0;
            }
            else {
                prefixCount = 1;
            }

            totalPrefix = (ulong)(prefixCount);
            // Without fill, khs receives only the prefix plus text length, for example 1 + 3 = 4.
            // Text longer than w is never cut.
            khs(res, totalPrefix + size);
            if (prefix_space != 0) {
                khu(res, 1, prefix_space);
            }

            if (size != 0) {
                khu(res, beg, size);
            }
        }
    }

    /// <summary>
    /// Orders three Property pointer slots in place using the predicate mda, so that afterwards mda
    /// reports no slot as coming before an earlier slot. With mda as less-than on (3, 1, 2): the
    /// first test gives (1, 3, 2), the second gives (1, 2, 3), and the third finds 2 not before 1.
    /// </summary>
    internal static void SortThreeProperties(IfcDB.Property** _First, IfcDB.Property** _Mid, IfcDB.Property** _Last, k.__l14.ru* _Pred)
    {
        IfcDB.Property* last, mid;
        if (mda(_Pred, *_Mid, *_First)) {
            IfcDB.Property* temp = *_Mid;
            *_Mid = *_First;
            *_First = temp;
        }

        if (mda(_Pred, *_Last, *_Mid)) {
            last = *_Last;
            *_Last = *_Mid;
            *_Mid = last;
            // Only after the swap can the new middle value precede the first slot, so this recheck
            // is nested. If _Last did not come before _Mid, the three are already in order.
            if (mda(_Pred, last, *_First)) {
                mid = *_Mid;
                *_Mid = *_First;
                *_First = mid;
            }
        }
    }

    internal static void ResetAnyPointers(boost.yw* ppx, boost.io.tx* p)
    {
        boost.detail.sp_any_pointer first, firstSource, second, secondSource, third, thirdSource;
        third = thirdSource;
        second = secondSource;
        first = firstSource;
    }

    internal static void ReleaseSharedCount(boost.detail.shared_count* sharedCount)
    {
        // Takes the first 8 bytes of the shared count as a value and passes it to mue only when it
        // is nonzero. A zero count is left untouched.
        ulong counter = (ulong)(*(long*)sharedCount);
        if (counter != 0) {
            mue(counter);
        }
    }

    internal static NativeLayouts.zm* CopyOxToZm(NativeLayouts.NativeBlock115* source, NativeLayouts.zm* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static void ReleaseVd(NativeLayouts.NativeBlock032* value) => mwu(value);

    internal static void ReleaseVe(NativeLayouts.NativeBlock028* value) => mww(value);

    internal static NativeLayouts.ao* CopyUeToAo(NativeLayouts.NativeBlock025* source, NativeLayouts.ao* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static void ReleaseUe(NativeLayouts.NativeBlock025* value) => mzs(value);

    internal static NativeLayouts.ap* CopyUgToAp(NativeLayouts.NativeBlock027* source, NativeLayouts.ap* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static void ReleaseUg(NativeLayouts.NativeBlock027* value) => naa(value);

    internal static NativeLayouts.aq* CopyUiToAq(NativeLayouts.NativeBlock026* source, NativeLayouts.aq* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static void ReleaseUi(NativeLayouts.NativeBlock026* value) => nai(value);

    /// <summary>
    /// acos(0) * 2 gives pi. This must run before InitializeDegreesPerRadian, which divides by k_pi_3.
    /// </summary>
    internal static void InitializePi() => k_pi_3 = Math.Acos(0) * 2;

    /// <summary>
    /// With k_pi_3 at 3.14159..., this gives about 57.29578 degrees per radian.
    /// </summary>
    internal static void InitializeDegreesPerRadian() => RadiansToDegrees_3 = 180 / k_pi_3;

    internal static void ReleaseXi(NativeLayouts.NativeBlock093* value) => nbn(value);

    internal static void FreeZp(NativeLayouts.Block16_100* block) => khe((void*)*(long*)block, 1, 32);

    internal static NativeLayouts.Block8_107* CopyBkToBj(NativeLayouts.Block16_34* source, NativeLayouts.Block8_107* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    /// <summary>
    /// Guards against self-assignment. Without the check, ncs would run on self and ncx would then
    /// copy from that same object. Returns self so assignments can chain.
    /// </summary>
    internal static NativeLayouts.Block16_34* AssignBk(NativeLayouts.Block16_34* self, NativeLayouts.Block16_34* _Right)
    {
        if (self != _Right) {
            ncs(self);
            ncx(self, _Right, default(NativeLayouts.Block16_34._Copy_tag));
        }
        return self;
    }

    /// <summary>
    /// Same self-assignment guard as AssignBk: kng runs on self, then ndc copies from _Right.
    /// </summary>
    internal static NativeLayouts.Block16_36* AssignBi(NativeLayouts.Block16_36* self, NativeLayouts.Block16_36* _Right)
    {
        if (self != _Right) {
            kng(self);
            ndc(self, _Right, default(NativeLayouts.Block16_36._Copy_tag));
        }
        return self;
    }

    /// <summary>
    /// Reads the first 8 bytes of the reference as an IfcEntity address. A zeroed reference gives
    /// null.
    /// </summary>
    internal static IfcDB.IfcEntity* ReadEntityPointer(IfcDB.cEnergyCalculation_ElementReference* reference) => ((IfcDB.IfcEntity*)*(long*)reference);

    internal static void ReleaseZu(NativeLayouts.NativeBlock009* value) => nff(value);

    internal static void ReleaseZw(NativeLayouts.NativeBlock055* value) => neg(value);

    internal static void ReleaseZy(NativeLayouts.NativeBlock002* value) => nei(value);

    /// <summary>
    /// Frees _Pnode itself with size 1168, and the list argument is never read. FreeYn below frees
    /// the address stored in a block of the same type, with the same size.
    /// </summary>
    internal static void FreeYnNode(NativeLayouts.Block16_70* list, NativeLayouts.zz* _Pnode) => khe(_Pnode, 1, 1168);

    internal static void FreeYn(NativeLayouts.Block16_70* block) => khe((void*)*(long*)block, 1, 1168);

    internal static NativeLayouts.ur* CopyBgToUr(NativeLayouts.Block16_03* source, NativeLayouts.ur* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static void ReleaseAac(NativeLayouts.NativeBlock056* value) => nfn(value);

    internal static void ReleaseUv(NativeLayouts.NativeBlock054* value) => nju(value);

    internal static void ReleaseAaf(NativeLayouts.NativeBlock049* value) => njx(value);

    internal static void ReleaseAah(NativeLayouts.NativeBlock022* value) => nka(value);

    internal static void ReleaseAaj(NativeLayouts.NativeBlock008* value) => nkd(value);

    internal static void ReleaseAal(NativeLayouts.NativeBlock001* value) => nkg(value);

    internal static void ReleaseAan(NativeLayouts.aan* value) => nkj(value);

    internal static void ReleaseUu(NativeLayouts.uu* value) => nkm(value);

    internal static void ReleaseAaq(NativeLayouts.aaq* value) => nkp(value);

    internal static void ReleaseAas(NativeLayouts.aas* value) => nks(value);

    internal static void ReleaseAau(NativeLayouts.NativeBlock042* value) => nkv(value);

    internal static void ReleaseAaw(NativeLayouts.NativeBlock006* value) => nky(value);

    /// <summary>
    /// Same guard and order as AssignBk: ngf runs on self, then nlf copies from _Right, unless both
    /// are the same object.
    /// </summary>
    internal static NativeLayouts.Block16_03* AssignBg(NativeLayouts.Block16_03* self, NativeLayouts.Block16_03* _Right)
    {
        if (self != _Right) {
            ngf(self);
            nlf(self, _Right, default(NativeLayouts.Block16_03._Copy_tag));
        }
        return self;
    }

    internal static void ReleaseUo(NativeLayouts.NativeBlock052* value) => nlj(value);

    internal static void ReleaseAbb(NativeLayouts.NativeBlock057* value) => nll(value);

    internal static void ReleaseAba(NativeLayouts.NativeBlock048* value) => nln(value);

    internal static void ReleaseAaz(NativeLayouts.NativeBlock007* value) => nlp(value);

    internal static void ReleaseUn(NativeLayouts.un* value) => nlr(value);

    internal static void ReleaseUm(NativeLayouts.NativeBlock010* value) => nlt(value);

    internal static void ReleaseUl(NativeLayouts.NativeBlock020* value) => nlv(value);

    internal static void ReleaseUk(NativeLayouts.NativeBlock017* value) => nlx(value);

    internal static void ReleaseUx(NativeLayouts.ux* value) => nlz(value);

    internal static void ReleaseUy(NativeLayouts.uy* value) => nnm(value);

    internal static void ReleaseAay(NativeLayouts.NativeBlock019* value) => noa(value);

    internal static NativeLayouts.au* CopyVrToAu(NativeLayouts.vr* source, NativeLayouts.au* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static void ReleaseVr(NativeLayouts.vr* value) => noh(value);

    internal static NativeLayouts.at* CopyTgToAt(NativeLayouts.NativeBlock046* source, NativeLayouts.at* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static void ReleaseTg(NativeLayouts.NativeBlock046* value) => npn(value);

    internal static NativeLayouts.kz* ResetKz(NativeLayouts.kz* iterator) {
        *(long*)iterator = 0;
        return iterator;
    }

    /// <summary>
    /// Like GetCbFieldAt16, offsets the stored am address by 16 bytes without dereferencing it.
    /// </summary>
    internal static IfcDB.wy* GetAmFieldAt16(NativeLayouts.am* iterator) => ((IfcDB.wy*)(*(long*)iterator + 16));

    internal static NativeLayouts.am* ResetAm(NativeLayouts.am* iterator) {
        *(long*)iterator = 0;
        return iterator;
    }

    internal static bool IsNotEqualAm(NativeLayouts.am* iterator, NativeLayouts.am* _Right) => *(long*)iterator != *(long*)_Right;

    /// <summary>
    /// The exact negation of IsNotEqualAm. Both compare only the stored addresses.
    /// </summary>
    internal static bool IsEqualAm(NativeLayouts.am* iterator, NativeLayouts.am* _Right) => *(long*)iterator == *(long*)_Right;

    internal static NativeLayouts.al* CopyYaToAl(NativeLayouts.ya* source, NativeLayouts.al* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static NativeLayouts.bb* CopyGhToBb(NativeLayouts.NativeBlock114* source, NativeLayouts.bb* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static NativeLayouts.ay* CopyWmToAy(NativeLayouts.NativeBlock039* source, NativeLayouts.ay* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static void ReleaseWm(NativeLayouts.NativeBlock039* value) => nvw(value);

    internal static NativeLayouts.az* CopyWnToAz(NativeLayouts.NativeBlock045* source, NativeLayouts.az* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static void ReleaseWn(NativeLayouts.NativeBlock045* value) => nwc(value);

    internal static void ReleaseWs(NativeLayouts.ws* value) => nwx(value);

    internal static NativeLayouts.ba* CopyWsToBa(NativeLayouts.ws* source, NativeLayouts.ba* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static NativeLayouts.cj* CopyLvToCj(NativeLayouts.NativeBlock011* source, NativeLayouts.cj* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    /// <summary>
    /// Returns the area constant regardless of the representation pointer, even when it is null.
    /// The line and point variants below do the same with their own constants.
    /// </summary>
    internal static Darstellung.DARSTELLUNG GetAreaRepresentation(FlaechenDarstellung* representation) => Darstellung.DARSTELLUNG.FLAECHENDARSTELLUNG;

    internal static Darstellung.DARSTELLUNG GetLineRepresentation(LinienDarstellung* representation) => Darstellung.DARSTELLUNG.LINIENDARSTELLUNG;

    internal static Darstellung.DARSTELLUNG GetPointRepresentation(PunktDarstellung* representation) => Darstellung.DARSTELLUNG.PUNKTDARSTELLUNG;

    /// <summary>
    /// Each SVG getter ignores its argument and reports the type implied by its parameter type.
    /// </summary>
    internal static SvgGeometry.SVG_GEOMETRY_TYPE GetPathGeometryType(SvgPath* geometry) => SvgGeometry.SVG_GEOMETRY_TYPE.SG_PATH;

    internal static SvgGeometry.SVG_GEOMETRY_TYPE GetCircleGeometryType(SvgCircle* geometry) => SvgGeometry.SVG_GEOMETRY_TYPE.SG_CIRCLE;

    internal static SvgGeometry.SVG_GEOMETRY_TYPE GetRectGeometryType(SvgRect* geometry) => SvgGeometry.SVG_GEOMETRY_TYPE.SG_RECT;

    internal static SvgGeometry.SVG_GEOMETRY_TYPE GetTextGeometryType(SvgText* geometry) => SvgGeometry.SVG_GEOMETRY_TYPE.SG_TEXT;

    internal static void ApplyAreaPlanTab(PlanzFlaechenDarst* representation, int tabType) {
    }

    internal static void ApplyLinePlanTab(PlanzLinienDarst* representation, int tabType) {
    }

    internal static void ApplyPointPlanTab(PlanzPunktDarst* representation, int tabType) {
    }

    internal static NativeLayouts.Block8_103* CopyAckToAcj(NativeLayouts.Block16_30* source, NativeLayouts.Block8_103* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static void ReleaseHd(NativeLayouts.NativeBlock076* value) => ofr(value);

    internal static void ReleaseHe(NativeLayouts.NativeBlock075* value) => oft(value);

    internal static void ReleaseHf(NativeLayouts.NativeBlock074* value) => ofv(value);

    internal static void ReleaseAci(NativeLayouts.aci* value) => ofy(value);

    internal static NativeLayouts.abl* CopyAcnToAbl(NativeLayouts.Block16_05* source, NativeLayouts.abl* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static NativeLayouts.abn* CopyAcpToAbn(NativeLayouts.acp* source, NativeLayouts.abn* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static NativeLayouts.acq* CopyAcsToAcq(NativeLayouts.acs* source, NativeLayouts.acq* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static NativeLayouts.act* CopyAcvToAct(NativeLayouts.Block16_07* source, NativeLayouts.act* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static NativeLayouts.acw* CopyAcyToAcw(NativeLayouts.Block16_12* source, NativeLayouts.acw* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static NativeLayouts.acz* CopyAdbToAcz(NativeLayouts.Block16_06* source, NativeLayouts.acz* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static NativeLayouts.adc* CopyAdfToAdc(NativeLayouts.Block16_13* source, NativeLayouts.adc* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static NativeLayouts.adg* CopyAdiToAdg(NativeLayouts.Block16_10* source, NativeLayouts.adg* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static NativeLayouts.adj* CopyAdlToAdj(NativeLayouts.adl* source, NativeLayouts.adj* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static void ReleaseHg(NativeLayouts.NativeBlock081* value) => oga(value);

    internal static NativeLayouts.adm* CopyAdoToAdm(NativeLayouts.Block16_11* source, NativeLayouts.adm* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static void ReleaseHh(NativeLayouts.NativeBlock068* value) => oge(value);

    internal static void ReleaseHi(NativeLayouts.hi* value) => ogg(value);

    internal static void ReleaseAbx(NativeLayouts.abx* value) => ogi(value);

    internal static void ReleaseAdp(NativeLayouts.NativeBlock078* value) => ogk(value);

    internal static void ReleaseAdq(NativeLayouts.NativeBlock067* value) => ogm(value);

    internal static void ReleaseAdr(NativeLayouts.adr* value) => ogo(value);

    internal static void FreeAez(NativeLayouts.Block16_78* block) => khe((void*)*(long*)block, 1, 72);

    /// <summary>
    /// Sets k_pi_4 the same way InitializePi sets k_pi_3. No initializer here reads k_pi_4.
    /// </summary>
    internal static void InitializePiSecondary() => k_pi_4 = Math.Acos(0) * 2;

    internal static void ReleaseAfo(NativeLayouts.NativeBlock092* value) => ong(value);

    internal static NativeLayouts.afq* CopyAfrToAfq(NativeLayouts.afr* source, NativeLayouts.afq* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static void ReleaseAfp(NativeLayouts.NativeBlock050* value) => oni(value);

    /// <summary>
    /// Both Afx throw routines raise exceptions and do not return, so every call ends in a throw.
    /// The one code compared here becomes a memory exception. Any other hr, including 0, becomes an
    /// OLE exception carrying hr.
    /// </summary>
    internal static void ThrowIfFailed(int hr)
    {
        if (hr == -2147024882) {
            AfxThrowMemoryException();
        }
        AfxThrowOleException(hr);
    }

    internal static void ThrowLastError()
    {
        uint error = GetLastError();
        uint hr;
        // Zero, and codes whose top bit is set (negative as int), are passed through unchanged.
        if ((int)(error) <= 0) {
            hr = error;
        }
        else {
            // Positive Win32 codes keep their low 16 bits and get the 0x8007 high word, so error 5
            // becomes 0x80070005, which is negative as an int.
            hr = (error & 0xFFFF) | 0x80070000u;
        }

        // ThrowIfFailed never returns normally, so nothing runs after this call.
        ThrowIfFailed((int)(hr));
    }

    /// <summary>
    /// Registers opf through _atexit_m, so opf runs when the registered exit handlers are
    /// processed.
    /// </summary>
    internal static void RegisterExitHandler() => _atexit_m((delegate*<void>)(&opf));

    /// <summary>
    /// acos(0) is 1.5707963..., and doubling it gives 3.14159265..., the base for every _5 value
    /// below.
    /// </summary>
    internal static void InitializePi_5() => k_pi_5 = Math.Acos(0) * 2;

    /// <summary>
    /// These values depend on k_pi_5, so InitializePi_5 must run first. Likewise k_pi_6 must be set
    /// before k_tau_6, k_half_pi_6, DegreesToRadians_6 and RadiansToDegrees_6.
    /// </summary>
    internal static void InitializeTau_5() => k_tau_5 = k_pi_5 * 2;

    /// <summary>
    /// Half of pi, about 1.5708.
    /// </summary>
    internal static void InitializeHalfPi_5() => k_half_pi_5 = k_pi_5 * 0.5;

    /// <summary>
    /// About 0.0174533 radians per degree, so 90 degrees times this value gives about 1.5708.
    /// </summary>
    internal static void InitializeDegToRad_5() => DegreesToRadians_5 = k_pi_5 / 180;

    internal static void InitializeRadToDeg_5() => RadiansToDegrees_5 = 180 / k_pi_5;

    /// <summary>
    /// The _6 group repeats the _5 group on its own fields. Neither group reads the other's values.
    /// </summary>
    internal static void InitializePi_6() => k_pi_6 = Math.Acos(0) * 2;

    internal static void InitializeTau_6() => k_tau_6 = k_pi_6 * 2;

    internal static void InitializeHalfPi_6() => k_half_pi_6 = k_pi_6 * 0.5;

    internal static void InitializeDegToRad_6() => DegreesToRadians_6 = k_pi_6 / 180;

    internal static void InitializeRadToDeg_6() => RadiansToDegrees_6 = 180 / k_pi_6;

    internal static void ReleaseWf(NativeLayouts.NativeBlock034* value) => osl(value);

    internal static void ReleaseAgi(NativeLayouts.NativeBlock079* value) => osp(value);

    internal static void ReleaseAgj(NativeLayouts.NativeBlock106* value) => osq(value);

    /// <summary>
    /// Indexes 32-byte elements with no bounds check: base + _Pos * 32. For base 0x4000 and _Pos =
    /// 2 the result is 0x4040.
    /// </summary>
    internal static NativeLayouts.cw* ElementAtGx(NativeLayouts.gx* vector, ulong _Pos) => ((NativeLayouts.cw*)((long)(_Pos * 32) + *(long*)vector));

    internal static void ReleaseAhd(NativeLayouts.NativeBlock102* value) => osu(value);

    internal static void FreeAhl(NativeLayouts.Block16_101* block) => khe((void*)*(long*)block, 1, 32);

    internal static void FreeAho(NativeLayouts.aho* block) => khe((void*)*(long*)block, 1, 32);

    internal static void FreeAhp(NativeLayouts.ahp* block) => khe((void*)*(long*)block, 1, 32);

    internal static NativeLayouts.Block8_108* CopyBzToBn(NativeLayouts.Block16_35* source, NativeLayouts.Block8_108* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static NativeLayouts.aif* CopyAhdToAif(NativeLayouts.NativeBlock102* source, NativeLayouts.aif* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static NativeLayouts.cd* CopyAhgToCd(NativeLayouts.ahg* source, NativeLayouts.cd* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    /// <summary>
    /// Same tag dispatch as CopyRangeUnchecked, but for bs elements through oue.
    /// </summary>
    internal static NativeLayouts.bs* CopyRangeBs(NativeLayouts.bs* _First, NativeLayouts.bs* _Last, NativeLayouts.bs* _Dest, NativeLayouts.aia* _Al) {
        NativeLayouts._Any_tag anyTag;
        NativeLayouts._General_ptr_iterator_tag categoryTag;
        return oue(_First, _Last, _Dest, _Al, categoryTag, anyTag);
    }

    internal static NativeLayouts.ck* CopyOxToCk(NativeLayouts.NativeBlock115* source, NativeLayouts.ck* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static NativeLayouts.cp* CopyAirToCp(NativeLayouts.NativeBlock104* source, NativeLayouts.cp* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static void NoOpHgtTerrain(HgtTerrainGenerator* generator) {
    }

    /// <summary>
    /// Forwards the connection to owk under another pointer type. Nothing in the connection is read
    /// here.
    /// </summary>
    internal static void DisconnectSignal(boost.signals2.connection* connection) => owk((boost.ant*)connection);

    internal static void ReleaseRefLists(cISYBAUReader.RefLists* lists) => pco((NativeLayouts.aou*)lists);

    internal static void ReleaseAof(NativeLayouts.aof* value) => pcm((NativeLayouts.aos*)value);

    internal static CObject* CreateMasterDoc()
    {
        CMasterDoc* memory = (CMasterDoc*)@new(1056);
        bool constructed = false;
        CMasterDoc* document;
        try {
            if (memory != null) {
                document = oyi(memory);
            }
            else {
                document = null;
            }

            // Set only after oyi returns. If oyi throws, the flag stays false.
            constructed = true;
        }
        finally {
            // If construction threw, the raw memory goes to FreeBlock through the unwind helper so
            // the allocation is released. After success or a null allocation, nothing is freed.
            if (!constructed)
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeBlock), memory);
        }

        return (CObject*)(document);
    }

    /// <summary>
    /// Takes no instance and returns whatever sia() returns.
    /// </summary>
    internal static CRuntimeClass* GetRuntimeClass() => sia();

    /// <summary>
    /// Never reads the document; the map comes from oyh().
    /// </summary>
    internal static AFX_MSGMAP* GetMessageMap(CMasterDoc* document) => oyh();

    /// <summary>
    /// Reports success with 1 without reading the path, the merge flag or the parent id.
    /// </summary>
    internal static int OpenMasterDocument(CMasterDoc* document, char* lpszPathName, [MarshalAs(UnmanagedType.U1)] bool merge, ulong parentOid) => 1;
    
    /// <summary>
    /// Passes the document, as its CDocument base, to sdq.
    /// </summary>
    internal static void ResetDocumentBase(CMasterDoc* document) => sdq((CDocument*)document);
    
    internal static void OnMasterDocLoaded(CMasterDoc* document) {
    }
    
    internal static void OnMasterDocSaving(CMasterDoc* document) {
    }
    
    internal static void OnMasterDocClosing(CMasterDoc* document) {
    }
}
