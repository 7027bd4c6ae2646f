/*
 * Helpers that connect managed code with natively laid-out memory. They allocate and construct
 * native objects, freeing the raw block if construction throws, and keep managed client objects
 * reachable from native memory through GCHandle values stored in a pointer-sized slot. For
 * natively laid-out strings, vectors, trees and lists they provide element access, destroy calls,
 * and iterators that are plain positions in their first field: a Copy helper seeds one from a
 * container's first field, an Increment helper moves it by a fixed byte stride, a Get helper reads
 * the current position, and an IsNotEqual helper compares it with an end position. Most Clear and
 * Free helpers only forward to a destroy or deallocate routine, the Free ones with a fixed block
 * size. A few plain functions format day types and numbers as text, map open-mode bits to flags,
 * and set up angle constants, which need InitPi or InitPi_2 to run before the conversions that
 * read pi.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using System.Xml;

internal partial class Module1
{
    internal static unsafe IILCDService* CreateIlcdService()
    {
        ILCDWrapper* memory = (ILCDWrapper*)@new(8ul);
        // Stays false only when ConstructIlcdWrapper throws, which tells the finally block to
        // release the raw memory so a failed construction does not leak it.
        bool constructed = false;
        ILCDWrapper* wrapper;
        try
        {
            wrapper = memory != null ? ConstructIlcdWrapper(memory) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                // Frees with the same 8-byte size used for the allocation; the exception then
                // keeps propagating and nothing is returned.
                delete(memory, 8ul);
            }
        }
        return (IILCDService*)wrapper;
    }

    /// <summary>
    /// Reads the IntPtr stored at the start of root, turns it back into a GCHandle and returns the
    /// handle's target cast to the client interface. The slot must hold a handle made by
    /// AllocGcHandle and not yet freed by FreeGcHandle. A target of another type makes the cast
    /// throw, and a null target comes back as null.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe ZENVIREX.FENROREX.BuW.DataServiceInterfaces.IIlcdServiceClient GetIlcdClientFromHandle(GcRootHandle* root)
    {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
        return (ZENVIREX.FENROREX.BuW.DataServiceInterfaces.IIlcdServiceClient)handle.Target;
    }

    /// <summary>
    /// Performs the same steps as GetIlcdClientFromHandle; only the name differs.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe ZENVIREX.FENROREX.BuW.DataServiceInterfaces.IIlcdServiceClient GetIlcdClientFromPointer(GcRootHandle* root)
    {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
        return (ZENVIREX.FENROREX.BuW.DataServiceInterfaces.IIlcdServiceClient)handle.Target;
    }

    /// <summary>
    /// Replaces the object the stored handle refers to, leaving the handle value in root unchanged,
    /// and returns root so calls can be chained. AllocGcHandle must have filled the slot first.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe GcRootHandle* SetIlcdClientTarget(GcRootHandle* root, ZENVIREX.FENROREX.BuW.DataServiceInterfaces.IIlcdServiceClient t)
    {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
        handle.Target = t;
        return root;
    }

    /// <summary>
    /// Frees the GCHandle so its target can be collected, then writes IntPtr.Zero into the slot so
    /// the freed handle value is not left behind for a later Get or Set call on the same root.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandle(GcRootHandle* root)
    {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
        handle.Free();
        *(IntPtr*)root = IntPtr.Zero;
    }

    /// <summary>
    /// Creates a GCHandle with no target and stores its IntPtr in the first field of root; this
    /// must happen before any Get, Set or Free on that slot. The order of use is AllocGcHandle,
    /// then SetIlcdClientTarget, then reads through GetIlcdClientFromHandle, and finally
    /// FreeGcHandle.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe GcRootHandle* AllocGcHandle(GcRootHandle* root)
    {
        *(IntPtr*)root = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return root;
    }

    /// <summary>
    /// Reads the first 8 bytes of the holder as a long handle value and passes that value to
    /// ReleaseGcHandle.
    /// </summary>
    internal static unsafe void ReleaseGcHandleHolder(msclr.interop.details.GcHandleHolder* holder)
    {
        ReleaseGcHandle(*(long*)holder);
    }

    internal static unsafe void delete(void* pointer, void* placement)
    {
    }

    /// <summary>
    /// Move-assigns _Right into target: TidyString first releases what target held, then
    /// MoveStringContents takes over the source's contents. Returns target for chaining.
    /// </summary>
    internal static unsafe NativeLayouts.NativeString* AssignStringFrom(NativeLayouts.NativeString* target, NativeLayouts.NativeString* _Right)
    {
        // When target and _Right are the same object, tidying target would also act on the source
        // before the move reads it, so self-assignment leaves the string untouched.
        if (target != _Right)
        {
            TidyString(target, true, 0ul);
            MoveStringContents(target, _Right);
        }
        return target;
    }

    internal static unsafe void ReleaseBufferTag(NativeLayouts.NativeStringValue._Bxty* buffer)
    {
    }

    internal static unsafe void ReleaseNodeHead(NativeLayouts.ListNodeHead* head)
    {
    }

    internal static unsafe void ReleaseIteratorBase(NativeLayouts.IteratorBase* iterator)
    {
    }

    internal static unsafe void ReleaseStringIterator(NativeLayouts.CharIterator* iterator, char** _Ptr)
    {
    }

    /// <summary>
    /// Returns _Ptr unchanged.
    /// </summary>
    internal static unsafe char* PassThroughCharPointer(char* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void ClearGgContainer(NativeLayouts.NativeBlock012* container)
    {
        DestroyGgContainer(container);
    }

    /// <summary>
    /// Treats the container's first field as a pointer to contiguous ulong values and returns the
    /// address of element _Pos. Pointer arithmetic scales by 8 bytes, so _Pos 3 yields base + 24
    /// bytes. There is no bounds check, so _Pos must be below the element count.
    /// </summary>
    internal static unsafe ulong* GetElementAt(NativeLayouts.NativeBlock114* container, ulong _Pos)
    {
        return *(ulong**)container + _Pos;
    }

    /// <summary>
    /// Inverse of IsEqualToCharPointer; both treat a CompareString result of 0 as equal text.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualToCharPointer(NativeLayouts.NativeString* _Left, char* _Right)
    {
        return CompareString(_Left, _Right) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualToCharPointer(NativeLayouts.NativeString* _Left, char* _Right)
    {
        return CompareString(_Left, _Right) == 0;
    }

    internal static unsafe void FreeBlock(void* p)
    {
        delete(p);
    }

    /// <summary>
    /// Asks AssignSubstring for position 0 with a count of ulong.MaxValue, the largest possible
    /// count, requesting everything from the start of _Right. Unlike CopyAssignStringRange, there
    /// is no self-assignment check here.
    /// </summary>
    internal static unsafe NativeLayouts.NativeString* AssignFullString(NativeLayouts.NativeString* target, NativeLayouts.NativeString* _Right)
    {
        return AssignSubstring(target, _Right, 0ul, ulong.MaxValue);
    }

    internal static unsafe void ClearElementBuffer(NativeLayouts.NativeBlock114* container)
    {
        DestroyElementBuffer(container);
    }

    /// <summary>
    /// Makes the same full-range request through AssignStringRange but skips it when target and
    /// _Right are the same object; returns target in both cases.
    /// </summary>
    internal static unsafe NativeLayouts.NativeString* CopyAssignStringRange(NativeLayouts.NativeString* target, NativeLayouts.NativeString* _Right)
    {
        if (target != _Right)
        {
            AssignStringRange(target, _Right, 0ul, ulong.MaxValue);
        }
        return target;
    }

    /// <summary>
    /// Seeds a list iterator by copying the first pointer-sized field of the handle, so the
    /// iterator starts at whatever position the handle stores there.
    /// </summary>
    internal static unsafe NativeLayouts.ListIterator* CopyIteratorTo(NativeLayouts.ListHandle* source, NativeLayouts.ListIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    internal static unsafe NativeLayouts.LocatorIterator* CopyLocatorTo(NativeLayouts.Block16_09* source, NativeLayouts.LocatorIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    internal static unsafe void ClearGdNode(NativeLayouts.NativeBlock070* node)
    {
        DestroyGdNode(node);
    }

    internal static unsafe void ClearGeNode(NativeLayouts.NativeBlock080* node)
    {
        DestroyGeNode(node);
    }

    internal static unsafe void ClearGfNode(NativeLayouts.NativeBlock071* node)
    {
        DestroyGfNode(node);
    }

    /// <summary>
    /// Works like GetElementAt but for doubles: element _Pos sits at base + 8·_Pos bytes, so _Pos 2
    /// is 16 bytes in. There is no bounds check.
    /// </summary>
    internal static unsafe double* GetDoubleAt(NativeLayouts.DoubleVector* container, ulong _Pos)
    {
        return *(double**)container + _Pos;
    }

    /// <summary>
    /// Releases one 48-byte block whose address is the holder's first field. Each Free helper
    /// passes DeallocateBlock a count of 1 and a size fixed for its holder type.
    /// </summary>
    internal static unsafe void FreeHwBlock(NativeLayouts.Block16_44* holder)
    {
        DeallocateBlock(*(void**)holder, 1ul, 48ul);
    }

    internal static unsafe void FreeHyBlock(NativeLayouts.Block16_76* holder)
    {
        DeallocateBlock(*(void**)holder, 1ul, 72ul);
    }

    /// <summary>
    /// Inserts _Val into the tree without a position hint and writes the outcome into the
    /// caller-provided result, which is also returned. The false flag and the default _Nil pass
    /// through unchanged.
    /// </summary>
    internal static unsafe NativeLayouts.TreeInsertResult* EmplaceWithValue(NativeLayouts.Block16_36* tree, NativeLayouts.TreeInsertResult* result, NativeLayouts.NativeString* _Val)
    {
        InsertWithoutHint(tree, result, false, _Val, default(NativeLayouts._Nil));
        return result;
    }

    /// <summary>
    /// Stores value in the holder's first field and returns the holder for chaining.
    /// </summary>
    internal static unsafe NativeLayouts.DoublePointerHolder* AssignDoublePointer(NativeLayouts.DoublePointerHolder* holder, double* value)
    {
        *(double**)holder = value;
        return holder;
    }

    internal static unsafe NativeLayouts.StringPointerHolder* AssignStringPointer(NativeLayouts.StringPointerHolder* holder, NativeLayouts.NativeString* value)
    {
        *(NativeLayouts.NativeString**)holder = value;
        return holder;
    }

    internal static unsafe void ReleaseBufferValue(NativeLayouts.NativeBufferValue._Bxty* buffer)
    {
    }

    internal static unsafe void ReleaseBufferHead(NativeLayouts.BufferHead* head)
    {
    }

    internal static unsafe void FreeIwBlock(NativeLayouts.Block16_102* holder)
    {
        DeallocateBlock(*(void**)holder, 1ul, 64ul);
    }

    internal static unsafe NativeLayouts.Block8_109* CopyBiTo(NativeLayouts.Block16_36* source, NativeLayouts.Block8_109* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    internal static unsafe void ClearDoubleVector(NativeLayouts.DoubleVector* container)
    {
        DestroyGpContainer(container);
    }

    internal static unsafe NativeLayouts.StringVectorIterator* CopyStringVectorTo(NativeLayouts.StringVector* source, NativeLayouts.StringVectorIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    internal static unsafe void ClearStringVector(NativeLayouts.StringVector* container)
    {
        DestroyGxContainer(container);
    }

    /// <summary>
    /// String-to-string versions of the char-pointer comparisons above; strings count as equal
    /// exactly when CompareString returns 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualToString(NativeLayouts.NativeString* _Left, NativeLayouts.NativeString* _Right)
    {
        return CompareString(_Left, _Right) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualToString(NativeLayouts.NativeString* _Left, NativeLayouts.NativeString* _Right)
    {
        return CompareString(_Left, _Right) == 0;
    }

    internal static unsafe NativeLayouts.SequenceIterator* CopySequenceHandleTo(NativeLayouts.SequenceHandle* source, NativeLayouts.SequenceIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    /// <summary>
    /// Compares the two raw positions. A loop that starts from CopyDoubleVectorToDoubleIterator and
    /// calls IncrementIteratorPointer stops when this returns false against the end iterator.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualDoubleIterator(NativeLayouts.DoubleIterator* iterator, NativeLayouts.DoubleIterator* _Right)
    {
        return *(void**)iterator != *(void**)_Right;
    }

    internal static unsafe NativeLayouts.DoubleVectorIterator* CopyDoubleVectorToVectorIterator(NativeLayouts.DoubleVector* source, NativeLayouts.DoubleVectorIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    /// <summary>
    /// Advances the position by one double (8 bytes), the same spacing GetDoubleAt uses.
    /// </summary>
    internal static unsafe NativeLayouts.DoubleIterator* IncrementIteratorPointer(NativeLayouts.DoubleIterator* iterator)
    {
        *(double**)iterator += 1;
        return iterator;
    }

    /// <summary>
    /// Returns the current position, which is the address of the current double.
    /// </summary>
    internal static unsafe double* GetIteratorPointer(NativeLayouts.DoubleIterator* iterator)
    {
        return *(double**)iterator;
    }

    /// <summary>
    /// Seeds the iterator with the vector's first field, the same base pointer GetDoubleAt indexes
    /// from, so iteration begins at element 0.
    /// </summary>
    internal static unsafe NativeLayouts.DoubleIterator* CopyDoubleVectorToDoubleIterator(NativeLayouts.DoubleVector* source, NativeLayouts.DoubleIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    /// <summary>
    /// XmlConvert.ToString formats with invariant culture, so -5 becomes "-5" and the current
    /// culture never adds group separators.
    /// </summary>
    internal static string ConvertIntToXmlString(int d)
    {
        return XmlConvert.ToString(d);
    }
    /// <summary>
    /// Formats the ulong with invariant culture, in the same way as the int overload above.
    /// </summary>
    internal static string ConvertULongToXmlString(ulong d)
    {
        return XmlConvert.ToString(d);
    }
    /// <summary>
    /// Maps each day-type value to its display name. Any value without a case, such as an
    /// out-of-range int cast to the enum, falls through to the default.
    /// </summary>
    internal static string DayTypeToString(DaySchedule.DAY_TYPE dayTypeP)
    {
        switch (dayTypeP)
        {
            case DaySchedule.DAY_TYPE.WeekDays:
                return "Weekdays";
            case DaySchedule.DAY_TYPE.WeekEnds:
                return "Weekends";
            case DaySchedule.DAY_TYPE.Holidays:
                return "Holidays";
            case DaySchedule.DAY_TYPE.Alldays:
                return "Alldays";
            case DaySchedule.DAY_TYPE.SummerDesignDay:
                return "SummerDesignDay";
            case DaySchedule.DAY_TYPE.WinterDesignDay:
                return "WinterDesignDay";
            case DaySchedule.DAY_TYPE.Sunday:
                return "Sunday";
            case DaySchedule.DAY_TYPE.Monday:
                return "Monday";
            case DaySchedule.DAY_TYPE.Tuesday:
                return "Tuesday";
            case DaySchedule.DAY_TYPE.Wednesday:
                return "Wednesday";
            case DaySchedule.DAY_TYPE.Thursday:
                return "Thursday";
            case DaySchedule.DAY_TYPE.Friday:
                return "Friday";
            case DaySchedule.DAY_TYPE.Saturday:
                return "Saturday";
            case DaySchedule.DAY_TYPE.CustomDay1:
                return "CustomDay1";
            case DaySchedule.DAY_TYPE.CustomDay2:
                return "CustomDay2";
            default:
                return "";
        }
    }

    /// <summary>
    /// Reads the first 4 bytes of the schedule as the day type and formats them through
    /// DayTypeToString, so the type field is taken from the start of the native layout.
    /// </summary>
    internal static unsafe string DayScheduleTypeToString(DaySchedule* schedule)
    {
        return DayTypeToString((DaySchedule.DAY_TYPE)(*(int*)schedule));
    }
    internal static unsafe void ClearKsContainer(NativeLayouts.NativeBlock109* container)
    {
        DestroyKsContainer(container);
    }
    internal static unsafe void ClearNodeList(NativeLayouts.NodeList* container)
    {
        DestroyKvContainer(container);
    }

    /// <summary>
    /// Copies the source's _ptr into the iterator so both refer to the same position, and returns
    /// target.
    /// </summary>
    internal static unsafe NativeLayouts.NodeListIterator
        *CopyNodeListTo(NativeLayouts.NodeList *source, NativeLayouts.NodeListIterator *target)
    {
        target->_ptr = source->_ptr;
        return target;
    }

    /// <summary>
    /// Returns the current position as a point; together with the 32-byte step in
    /// IncrementPointIterator, each point occupies 32 bytes.
    /// </summary>
    internal static unsafe IfcDB.Point *GetPoint(NativeLayouts.PointIterator* iterator)
    {
        return *(IfcDB.Point**)iterator;
    }
    internal static unsafe IfcDB.Point *GetConstPoint(NativeLayouts.PointConstIterator *iterator)
    {
        return *(IfcDB.Point**)iterator;
    }

    /// <summary>
    /// Reads k_pi, so InitPi must have run first. The factor comes out at about 57.2958; for
    /// example, 1.5708 radians times it gives about 90 degrees.
    /// </summary>
    internal static void InitDegreesPerRadian()
    {
        Module1.RadiansToDegrees = 180.0 / (Module1.k_pi);
    }

    /// <summary>
    /// Also reads k_pi, so InitPi must run before this. The factor is about 0.0174533; for example,
    /// 90 times it gives about 1.5708.
    /// </summary>
    internal static void InitRadiansPerDegree()
    {
        Module1.DegreesToRadians = Module1.k_pi / 180.0;
    }

    /// <summary>
    /// Math.Acos(0.0) is π/2, so doubling it gives π (about 3.14159) at run time.
    /// InitDegreesPerRadian and InitRadiansPerDegree read this value.
    /// </summary>
    internal static void InitPi()
    {
        Module1.k_pi = Math.Acos(0.0) * 2.0;
    }

    /// <summary>
    /// Compares the two raw positions.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualPointIterator(NativeLayouts.PointIterator *iterator, NativeLayouts.PointIterator *_Right)
    {
        return iterator->_ptr != _Right->_ptr;
    }
    /// <summary>
    /// Moves 32 bytes ahead, the same element stride GetPoint relies on;
    /// IncrementPointConstIterator does the same for the const form.
    /// </summary>
    internal static unsafe NativeLayouts.PointIterator
        *IncrementPointIterator(NativeLayouts.PointIterator* iterator)
    {
        *(byte**)iterator += 32;
        return iterator;
    }

    internal static unsafe NativeLayouts.PointConstIterator *IncrementPointConstIterator(NativeLayouts.PointConstIterator* iterator)
    {
        *(byte**)iterator += 32;
        return iterator;
    }
    internal static unsafe NativeLayouts.PointConstIterator
        *CopyKtTo(NativeLayouts.NativeBlock043* source, NativeLayouts.PointConstIterator *target)
    {
        target->_ptr = source->_ptr;
        return target;
    }
    /// <summary>
    /// Strings are laid out 32 bytes apart, so element _Pos starts at base + 32·_Pos bytes; _Pos 2
    /// is 64 bytes in. There is no bounds check.
    /// </summary>
    internal static unsafe NativeLayouts.NativeString* GetStringVectorElementAt(NativeLayouts.StringVector *container, ulong _Pos)
    {
        return (NativeLayouts.NativeString*)(*(byte**)container + _Pos * 32ul);
    }

    /// <summary>
    /// Forwards to BuildBuildingBrep and returns its result unchanged.
    /// </summary>
    internal unsafe static IfcDB.Brep* CreateBuildingBrep(CreateCityGMLBuildingSolid_BoundarySurfaces* cityGMLBoundarySurfaceP, IfcDB.IfcEntity* pBuilding)
    {
        return BuildBuildingBrep(cityGMLBoundarySurfaceP, pBuilding);
    }

    /// <summary>
    /// Stores pDB in the geometry's pCurentDB field, replacing any earlier database pointer, and
    /// returns geometry so calls can chain.
    /// </summary>
    internal unsafe static CreateLandXMLGeometry* SetLandXmlDatabase(CreateLandXMLGeometry* geometry, IfcDB.Populationi* pDB)
    {
        geometry->pCurentDB = pDB;

        return geometry;
    }

    internal unsafe static void ReleaseLandXmlGeometry(CreateLandXMLGeometry* geometry)
    {
    }

    /// <summary>
    /// Uses the same guarded pattern as CreateIlcdService with a 184-byte block. A null allocation
    /// returns null without calling ConstructLine, and if ConstructLine throws, the finally block
    /// frees the block before the exception continues.
    /// </summary>
    internal static unsafe IfcDB.Line*
        CreateLine(IfcDB.Point* startPoint, IfcDB.Point* endPoint)
    {
        IfcDB.Line* pLine = (IfcDB.Line*)@new(184ul);
        bool constructed = false;
        IfcDB.Line* pResult;
        try
        {
            pResult = pLine != null ? ConstructLine(pLine, startPoint, endPoint) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(pLine, 184ul);
            }
        }
        return pResult;
    }
    internal static unsafe IfcDB.cVertex*
        CreateVertex(double x, double y, double z)
    {
        // Allocate 120 bytes of storage
        IfcDB.cVertex* pCVertex = (IfcDB.cVertex*)@new(120ul);
        bool constructed = false;
        IfcDB.cVertex* pResult;
        try
        {
            // Passes the three coordinates and a fixed 3 as the last argument to ConstructVertex.
            // If the allocation is null, nothing is constructed and null is returned.
            pResult = pCVertex != null ? ConstructVertex(pCVertex, x, y, z, 3) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(pCVertex, 120ul);
            }
        }
        return pResult;
    }

    /// <summary>
    /// Builds a circle with the same guarded construction and returns it viewed as a Curve pointer.
    /// </summary>
    internal static unsafe IfcDB.Curve* CreateCircle(IfcDB.Point *centerPoint, double radius)
    {
        // Allocate 272 bytes of storage
        IfcDB.Circle *pCircle = (IfcDB.Circle*)@new(272ul);
        bool constructed = false;
        IfcDB.Circle* pConstructed;
        try
        {
            pConstructed = pCircle != null ? ConstructCircle(pCircle, centerPoint, radius) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(pCircle, 272ul);
            }
        }

        // The cast comes after the guarded block, so a null pConstructed stays null as a Curve
        // pointer.
        IfcDB.Curve *pResult = (IfcDB.Curve*)pConstructed;

        return pResult;
    }
    /// <summary>
    /// Builds an ellipse from the center point and two semi-axis lengths with the same guarded
    /// construction. semiAxis1 and semiAxis2 reach ConstructEllipse in that order, unchecked.
    /// </summary>
    internal static unsafe IfcDB.cEllipse*
        CreateEllipse(IfcDB.Point* centerPoint, double semiAxis1, double semiAxis2)
    {
        // Allocate 264 (0x108) bytes of storage
        IfcDB.cEllipse* pEl = (IfcDB.cEllipse*)@new(264ul);
        bool constructed = false;
        IfcDB.cEllipse* pResult;
        try
        {
            pResult = pEl != null ? ConstructEllipse(pEl, centerPoint, semiAxis1, semiAxis2) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(pEl, 264ul);
            }
        }

        return pResult;
    }
    internal static unsafe NativeLayouts.RelationListIterator
        *CopyRelationListHandleTo(NativeLayouts.RelationListHandle* source, NativeLayouts.RelationListIterator *target)
    {
        target->_ptr = source->_ptr;
        return target;
    }
    /// <summary>
    /// Compares the two raw positions.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualRelationIterator(NativeLayouts.RelationIteratorBase *iterator, NativeLayouts.RelationIteratorBase *_Right)
    {
        return iterator->_ptr != _Right->_ptr;
    }
    /// <summary>
    /// _ptr is an IfcEntityRelation**, so += 1 moves one pointer-sized slot to the next relation
    /// pointer.
    /// </summary>
    internal static unsafe NativeLayouts.RelationIterator
        *IncrementRelationIterator(NativeLayouts.RelationIterator *iterator)
    {
        iterator->_ptr += 1;
        return iterator;
    }
    /// <summary>
    /// Returns the address of the current slot; the caller dereferences it once to reach the
    /// relation.
    /// </summary>
    internal static unsafe IfcDB.IfcEntityRelation
        **GetRelations(NativeLayouts.RelationIterator *iterator)
    {
        IfcDB.IfcEntityRelation **ppValue = iterator->_ptr;

        return ppValue;
    }
    internal static unsafe NativeLayouts.RelationIterator
        *CopyLoTo(NativeLayouts.NativeBlock030 *source, NativeLayouts.RelationIterator *target)
    {
        target->_ptr = source->_ptr;
        return target;
    }
    internal static unsafe void ClearLoContainer(NativeLayouts.NativeBlock030 *container)
    {
        DestroyLoContainer(container);
    }

    internal static unsafe void ClearLpContainer(NativeLayouts.NativeBlock062* container)
    {
        DestroyLpContainer(container);
    }
    internal static unsafe NativeLayouts.NodeIterator
        *CopyLsToLrIterator(NativeLayouts.NativeBlock029 *source, NativeLayouts.NodeIterator *target)
    {
        target->_ptr = source->_ptr;
        return target;
    }

    internal static unsafe void ClearLsContainer(NativeLayouts.NativeBlock029 *container)
    {
        DestroyLsContainer(container);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualFaceConstIterator(NativeLayouts.FaceConstIterator *iterator, NativeLayouts.FaceConstIterator *_Right)
    {
        return iterator->_ptr != _Right->_ptr;
    }
    /// <summary>
    /// Steps one pointer-sized slot; GetFaces then yields the slot address, which the caller
    /// dereferences to reach the face.
    /// </summary>
    internal static unsafe NativeLayouts.FaceIterator*
         IncrementFaceIterator(NativeLayouts.FaceIterator* iterator)
    {
        iterator->_ptr += 1;
        return iterator;
    }
    internal static unsafe IfcDB.Face
         **GetFaces(NativeLayouts.FaceIterator* iterator)
    {
        return iterator->_ptr;
    }
    internal static unsafe NativeLayouts.FaceIterator
         *CopyLvTo(NativeLayouts.NativeBlock011* source, NativeLayouts.FaceIterator *target)
    {
        target->_ptr = source->_ptr;
        return target;
    }

    /// <summary>
    /// Releases one 72-byte block taken from the holder's first field.
    /// </summary>
    internal static unsafe void FreeLyBlock(NativeLayouts.Block16_46* holder)
    {
        DeallocateBlock(*(void**)holder, 1ul, 72ul);
    }
    internal static unsafe NativeLayouts.FaceConstIterator
        *IncrementFaceConstIterator(NativeLayouts.FaceConstIterator* iterator)
    {
        iterator->_ptr += 1;
        return iterator;
    }
    internal static unsafe IfcDB.Face
        **GetConstFaces(NativeLayouts.FaceConstIterator *iterator)
    {
        IfcDB.Face **ppValue = iterator->_ptr;

        return ppValue;
    }
    /// <summary>
    /// Builds flags from bits of _Mode: bit 1 clear adds 4, bit 2 clear adds 2, bit 8 adds 8 and
    /// bit 4 adds 0x10. For example, _Mode 1 gives 2, _Mode 3 gives 0 and _Mode 0 gives 6.
    /// fileBuffer is never read.
    /// </summary>
    internal static unsafe int ConvertOpenMode(NativeLayouts.FileBuffer *fileBuffer, int _Mode)
    {
        int flags = 0;
        if ((_Mode & 1) != 0)
        {
            flags = 0;
        }
        else
        {
            flags = 4;
        }
        // Only the absence of bit 2 adds 2, so _Mode 2 alone yields 4.
        if ((_Mode & 2) == 0)
        {
            flags |= 2;
        }
        if ((_Mode & 8) != 0)
        {
            flags |= 8;
        }
        if ((_Mode & 4) != 0)
        {
            flags |= 0x10;
        }

        return flags;
    }

    internal unsafe static void ReleaseMbBuffer(NativeLayouts.PairList *list, NativeLayouts.PairNode **_Ptr)
    {
    }

    internal static unsafe void ClearLvContainer(NativeLayouts.NativeBlock011* container)
    {
        DestroyLvContainer(container);
    }
    internal static unsafe NativeLayouts.VertexIterator
        *CopyLuTo(NativeLayouts.NativeBlock021* source, NativeLayouts.VertexIterator *target)
    {
        target->_ptr = source->_ptr;
        return target;
    }
    /// <summary>
    /// Copy-assigns one container into another: TidyBmContainer prepares target, then
    /// CopyBmContents copies _Right using the copy tag. The self-check stops the tidy step from
    /// acting on _Right when both pointers are the same object.
    /// </summary>
    internal static unsafe NativeLayouts.Block16_18* AssignBmContainer(NativeLayouts.Block16_18* target, NativeLayouts.Block16_18* _Right)
    {
        if (target != _Right)
        {
            TidyBmContainer(target);
            CopyBmContents(target, _Right, default(NativeLayouts.Block16_18._Copy_tag));
        }

        return target;
    }

    internal static unsafe void FreeMzBlock(NativeLayouts.Block16_85* holder)
    {
        DeallocateBlock(*(void**)holder, 1ul, 88ul);
    }
    internal static unsafe NativeLayouts.ElementIterator *CopyBmTo (NativeLayouts.Block16_18 *source, NativeLayouts.ElementIterator *target)
    {
        target->_ptr = source->_ptr;
        return target;
    }
    internal static unsafe void ClearLuContainer(NativeLayouts.NativeBlock021* container)
    {
        DestroyLuContainer(container);
    }

    /// <summary>
    /// Computes the same value as InitPi but stores it in the separate k_pi_2 field, which
    /// InitRadiansPerDegree_2 reads.
    /// </summary>
    internal static void InitPi_2()
    {
        Module1.k_pi_2 = Math.Acos(0.0) * 2.0;
    }

    internal static void InitRadiansPerDegree_2()
    {
        // Depends on k_pi_2, so InitPi_2 must run first. The result is about
        // 0.0174533.
        Module1.DegreesToRadians_2 = Module1.k_pi_2 / 180.0;
    }

    internal static unsafe void FreeNiBlock(NativeLayouts.Block16_98* holder)
    {
        DeallocateBlock(*(void**)holder, 1ul, 48ul);
    }

    internal static unsafe NativeLayouts.Block8_105* CopyCaTo(NativeLayouts.Block16_32* source, NativeLayouts.Block8_105* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    internal static unsafe void ClearKtContainer(NativeLayouts.NativeBlock043* container)
    {
        DestroyKtContainer(container);
    }

    internal static unsafe NativeLayouts.Block8_104* CopyOeTo(NativeLayouts.Block16_31* source, NativeLayouts.Block8_104* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    /// <summary>
    /// Returns the address of slot _Pos in the container's contiguous array of relation pointers,
    /// one pointer size per step. There is no bounds check.
    /// </summary>
    internal static unsafe IfcDB.IfcEntityRelation** GetLoElementAt(NativeLayouts.NativeBlock030* container, ulong _Pos)
    {
        return *(IfcDB.IfcEntityRelation***)container + _Pos;
    }

    internal static unsafe NativeLayouts.EntryListIterator* CopyEntryListHandleTo(NativeLayouts.EntryListHandle* source, NativeLayouts.EntryListIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    internal static unsafe void ClearEntryContainer(NativeLayouts.EntryContainer* container)
    {
        DestroyOhContainer(container);
    }

    internal static unsafe IfcDB.UOM** GetLpElementAt(NativeLayouts.NativeBlock062* container, ulong _Pos)
    {
        return *(IfcDB.UOM***)container + _Pos;
    }

    internal static unsafe NativeLayouts.LookupIterator* CopyMxTo(NativeLayouts.NativeBlock065* source, NativeLayouts.LookupIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    /// <summary>
    /// Indexes contiguous long values, 8 bytes each, from the container's first field; _Pos 4 is 32
    /// bytes in.
    /// </summary>
    internal static unsafe long* GetOjElementAt(NativeLayouts.NativeBlock083* container, ulong _Pos)
    {
        return *(long**)container + _Pos;
    }

    internal static unsafe void FreeOmBlock(NativeLayouts.Block16_97* holder)
    {
        DeallocateBlock(*(void**)holder, 1ul, 40ul);
    }

    internal static unsafe NativeLayouts.NodeConstIterator* CopyLsToLqIterator(NativeLayouts.NativeBlock029* source, NativeLayouts.NodeConstIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    internal static unsafe void ClearOjContainer(NativeLayouts.NativeBlock083* container)
    {
        DestroyOjContainer(container);
    }

    /// <summary>
    /// Reinterprets the pointer as NativeBlock115 and tears it down with DestroyOxContainer, the
    /// same routine ClearOxContainer and ClearTreeContainer use.
    /// </summary>
    internal static unsafe void ClearOvContainer(NativeLayouts.NativeBlock085* container)
    {
        DestroyOxContainer((NativeLayouts.NativeBlock115*)container);
    }

    internal static unsafe void ClearOxContainer(NativeLayouts.NativeBlock115* container)
    {
        DestroyOxContainer(container);
    }

    internal static unsafe void ClearTreeContainer(NativeLayouts.TreeContainer* container)
    {
        DestroyOxContainer((NativeLayouts.NativeBlock115*)container);
    }

    internal static unsafe NativeLayouts.TreeConstIterator* CopyHoTo(NativeLayouts.Block16_15* source, NativeLayouts.TreeConstIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualTreeConstIterator(NativeLayouts.TreeConstIterator* iterator, NativeLayouts.TreeConstIterator* _Right)
    {
        return *(void**)iterator != *(void**)_Right;
    }

    /// <summary>
    /// Looks up the type named klassenname first and only then the property within it. A missing
    /// type returns null without searching for the property; otherwise the result of
    /// FindPropertyInType is returned as it is.
    /// </summary>
    internal static unsafe PropertyDefinition* FindPropertyDefinition(TypeDefinitions* definitions, NativeLayouts.NativeString* klassenname, NativeLayouts.NativeString* propertyName)
    {
        TypeDefinition* typeDefinition = FindTypeDefinition(definitions, klassenname);
        if (typeDefinition == null)
        {
            return null;
        }
        return FindPropertyInType(typeDefinition, propertyName);
    }

    internal static unsafe void ClearPgContainer(NativeLayouts.NativeBlock069* container)
    {
        DestroyPgContainer(container);
    }

    internal static unsafe void ClearPfContainer(NativeLayouts.NativeBlock077* container)
    {
        DestroyPfContainer(container);
    }

    internal static unsafe NativeLayouts.DefinitionIterator* CopyPjTo(NativeLayouts.Block16_08* source, NativeLayouts.DefinitionIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    internal static unsafe NativeLayouts.CodeListIterator* CopyPmTo(NativeLayouts.Block16_14* source, NativeLayouts.CodeListIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    internal static unsafe void FreePsBlock(NativeLayouts.Block16_75* holder)
    {
        DeallocateBlock(*(void**)holder, 1ul, 72ul);
    }

    internal static unsafe void FreePtBlock(NativeLayouts.Block16_81* holder)
    {
        DeallocateBlock(*(void**)holder, 1ul, 72ul);
    }

    /// <summary>
    /// Frees the given node rather than the holder's stored pointer, and never reads holder. The
    /// node size is 72 bytes, as in FreePsBlock for the same holder type.
    /// </summary>
    internal static unsafe void FreeHashNode(NativeLayouts.Block16_75* holder, NativeLayouts.HashNode* _Pnode)
    {
        DeallocateBlock(_Pnode, 1ul, 72ul);
    }

    /// <summary>
    /// Always returns GML_DICTIONARY_ENTRY; entry is never read, so the result does not depend on
    /// it.
    /// </summary>
    internal static unsafe DICTIONARY_ENTRY_TYPE GetGmlEntryType(GmlDictionaryEntry* entry)
    {
        return DICTIONARY_ENTRY_TYPE.GML_DICTIONARY_ENTRY;
    }

    /// <summary>
    /// Always returns HIERARCHICAL_CODE_LIST without reading codeList.
    /// </summary>
    internal static unsafe DICTIONARY_ENTRY_TYPE GetHierarchicalCodeListType(HierarchicalCodeList* codeList)
    {
        return DICTIONARY_ENTRY_TYPE.HIERARCHICAL_CODE_LIST;
    }

    internal static unsafe NativeLayouts.DictionaryIterator* CopyDictionaryHandleTo(NativeLayouts.DictionaryHandle* source, NativeLayouts.DictionaryIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    internal static unsafe NativeLayouts.CodeIterator* CopyCodeHandleTo(NativeLayouts.CodeHandle* source, NativeLayouts.CodeIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    internal static unsafe void ClearDictionaryContainer(NativeLayouts.DictionaryContainer* container)
    {
        DestroyQgContainer(container);
    }

    internal static unsafe NativeLayouts.EntryIterator* CopyEntryHandleTo(NativeLayouts.EntryHandle* source, NativeLayouts.EntryIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    internal static unsafe GmlDictionaryEntry** GetGmlEntryVectorElementAt(NativeLayouts.GmlEntryVector* container, ulong _Pos)
    {
        return *(GmlDictionaryEntry***)container + _Pos;
    }

    internal static unsafe void ClearGmlEntryVector(NativeLayouts.GmlEntryVector* container)
    {
        DestroyQeContainer(container);
    }

    /// <summary>
    /// Resets the iterator through the base-type routine by casting, then returns the same
    /// iterator.
    /// </summary>
    internal static unsafe NativeLayouts.TreeIterator* ResetTreeIterator(NativeLayouts.TreeIterator* iterator)
    {
        ResetTreeIteratorBase((NativeLayouts.TreeIteratorBase*)iterator);
        return iterator;
    }

    /// <summary>
    /// Sets the position to null and returns the iterator.
    /// </summary>
    internal static unsafe NativeLayouts.TreeIterator* NullifyTreeIterator(NativeLayouts.TreeIterator* iterator)
    {
        *(void**)iterator = null;
        return iterator;
    }

    internal static unsafe void FreeQyBlock(NativeLayouts.Block16_64* holder)
    {
        DeallocateBlock(*(void**)holder, 1ul, 360ul);
    }

    internal static unsafe void FreeQzBlock(NativeLayouts.Block16_53* holder)
    {
        DeallocateBlock(*(void**)holder, 1ul, 232ul);
    }

    internal static unsafe void FreeRaBlock(NativeLayouts.Block16_52* holder)
    {
        DeallocateBlock(*(void**)holder, 1ul, 72ul);
    }

    internal static unsafe void FreeIbBlock(NativeLayouts.Block16_82* holder)
    {
        DeallocateBlock(*(void**)holder, 1ul, 96ul);
    }

    /// <summary>
    /// Performs the same tidy-then-copy assignment as AssignBmContainer, guarded against
    /// self-assignment in the same way, for this container layout.
    /// </summary>
    internal static unsafe NativeLayouts.Block16_15* AssignHoContainer(NativeLayouts.Block16_15* target, NativeLayouts.Block16_15* _Right)
    {
        if (target != _Right)
        {
            TidyHoContainer(target);
            CopyHoContents(target, _Right, default(NativeLayouts.Block16_15._Copy_tag));
        }
        return target;
    }

    /// <summary>
    /// Frees the node address and ignores holder; 232 bytes matches FreeQzBlock for the same holder
    /// type.
    /// </summary>
    internal static unsafe void FreeSchemaNode(NativeLayouts.Block16_53* holder, NativeLayouts.SchemaNode* _Pnode)
    {
        DeallocateBlock(_Pnode, 1ul, 232ul);
    }

    /// <summary>
    /// Frees the node address and ignores holder; 72 bytes matches FreeRaBlock for the same holder
    /// type.
    /// </summary>
    internal static unsafe void FreeAttributeNode(NativeLayouts.Block16_52* holder, NativeLayouts.AttributeNode* _Pnode)
    {
        DeallocateBlock(_Pnode, 1ul, 72ul);
    }

    /// <summary>
    /// Frees the node address and ignores holder; 96 bytes matches FreeIbBlock for the same holder
    /// type.
    /// </summary>
    internal static unsafe void FreeElementNode(NativeLayouts.Block16_82* holder, NativeLayouts.ElementNode* _Pnode)
    {
        DeallocateBlock(_Pnode, 1ul, 96ul);
    }

    /// <summary>
    /// The value in a tree node starts 32 bytes after the node's start, so this returns the current
    /// node address plus 32.
    /// </summary>
    internal static unsafe NativeLayouts.TreeNodeValue* OffsetTreeIterator(NativeLayouts.TreeIterator* iterator)
    {
        return (NativeLayouts.TreeNodeValue*)(*(byte**)iterator + 32);
    }

    internal static unsafe NativeLayouts.TreeIterator* CopyHoToIterator(NativeLayouts.Block16_15* source, NativeLayouts.TreeIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    internal static unsafe NativeLayouts.TreeIterator* CopyRrTo(NativeLayouts.Block16_16* source, NativeLayouts.TreeIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    internal static unsafe void FreeRsBlock(NativeLayouts.Block16_83* holder)
    {
        DeallocateBlock(*(void**)holder, 1ul, 96ul);
    }

    internal static unsafe NativeLayouts.StringReference* AssignStringReference(NativeLayouts.StringReference* holder, NativeLayouts.NativeString* value)
    {
        *(NativeLayouts.NativeString**)holder = value;
        return holder;
    }

    /// <summary>
    /// Applies the resetter to the stream and returns the stream, so it works like a manipulator
    /// inside a chain of writes.
    /// </summary>
    internal static unsafe NativeLayouts.OutputStream* ApplyStreamResetter(NativeLayouts.OutputStream* os, StreamResetter* rhs)
    {
        ResetStream(rhs, os);
        return os;
    }

    internal static unsafe void ClearAttributeContainer(NativeLayouts.AttributeContainer* container)
    {
        DestroyAttributeTree((NativeLayouts.AttributeTree*)container);
    }

    internal static unsafe NativeLayouts.ObjectIterator* CopyTjTo(NativeLayouts.Block16_04* source, NativeLayouts.ObjectIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualGenericAttributeIterator(NativeLayouts.GenericAttributeIteratorBase* iterator, NativeLayouts.GenericAttributeIteratorBase* _Right)
    {
        return *(void**)iterator != *(void**)_Right;
    }

    /// <summary>
    /// Generic attributes are spaced 112 bytes apart, so each call moves one attribute;
    /// GetGenericAttribute then returns the position as an attribute pointer.
    /// </summary>
    internal static unsafe NativeLayouts.GenericAttributeIterator* IncrementGenericAttributeIterator(NativeLayouts.GenericAttributeIterator* iterator)
    {
        *(byte**)iterator += 112;
        return iterator;
    }

    internal static unsafe j.__l2.GenericAttribute* GetGenericAttribute(NativeLayouts.GenericAttributeIterator* iterator)
    {
        return *(j.__l2.GenericAttribute**)iterator;
    }

    internal static unsafe NativeLayouts.GenericAttributeIterator* CopyTqTo(NativeLayouts.NativeBlock084* source, NativeLayouts.GenericAttributeIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    internal static unsafe void ClearTqContainer(NativeLayouts.NativeBlock084* container)
    {
        DestroyTqContainer(container);
    }

    internal static unsafe void ClearValueContainer(NativeLayouts.ValueContainer* container)
    {
        DestroyTrContainer(container);
    }

    internal static unsafe void ClearTwContainer(NativeLayouts.NativeBlock086* container)
    {
        DestroyTwContainer(container);
    }

    internal static unsafe NativeLayouts.ValueIterator* CopyValueListHandleTo(NativeLayouts.ValueListHandle* source, NativeLayouts.ValueIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    internal static unsafe void ClearValueListHandle(NativeLayouts.ValueListHandle* container)
    {
        DestroyTzContainer(container);
    }

    internal static unsafe NativeLayouts.SegmentIterator* CopySegmentListTo(NativeLayouts.SegmentList* source, NativeLayouts.SegmentIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    internal static unsafe void ClearSegmentList(NativeLayouts.SegmentList* container)
    {
        DestroySyContainer(container);
    }

    internal static unsafe void ClearReferenceContainer(NativeLayouts.ReferenceContainer* container)
    {
        DestroyUbContainer(container);
    }

    internal static unsafe NativeLayouts.ConstructionIterator* CopyUcTo(NativeLayouts.NativeBlock053* source, NativeLayouts.ConstructionIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    internal static unsafe void ClearUcContainer(NativeLayouts.NativeBlock053* container)
    {
        DestroyUcContainer(container);
    }

    internal static unsafe NativeLayouts.FirstListIterator* CopyUeTo(NativeLayouts.NativeBlock025* source, NativeLayouts.FirstListIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    internal static unsafe NativeLayouts.SecondListIterator* CopyUgTo(NativeLayouts.NativeBlock027* source, NativeLayouts.SecondListIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    internal static unsafe NativeLayouts.ThirdListIterator* CopyUiTo(NativeLayouts.NativeBlock026* source, NativeLayouts.ThirdListIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    /// <summary>
    /// INPUT_WATTS entries are 64 bytes apart, so element _Pos starts at base + 64·_Pos; _Pos 3 is
    /// 192 bytes in. There is no bounds check.
    /// </summary>
    internal static unsafe IfcDB.INPUT_WATTS* GetUpElementAt(NativeLayouts.NativeBlock024* container, ulong _Pos)
    {
        return (IfcDB.INPUT_WATTS*)(*(byte**)container + _Pos * 64ul);
    }

    /// <summary>
    /// Returns the address of pointer slot _Pos in the container's contiguous array, with no bounds
    /// check.
    /// </summary>
    internal static unsafe IfcDB.GBXML_CoefficientOfUtilization** GetUqElementAt(NativeLayouts.NativeBlock018* container, ulong _Pos)
    {
        return *(IfcDB.GBXML_CoefficientOfUtilization***)container + _Pos;
    }

    internal static unsafe IfcDB.cEnergyCalculation_ElementReference** GetUzElementAt(NativeLayouts.NativeBlock063* container, ulong _Pos)
    {
        return *(IfcDB.cEnergyCalculation_ElementReference***)container + _Pos;
    }

    internal static unsafe IfcDB.cEnergyCalculation_LocalReference** GetVaElementAt(NativeLayouts.NativeBlock064* container, ulong _Pos)
    {
        return *(IfcDB.cEnergyCalculation_LocalReference***)container + _Pos;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualDefinitionEntryIterator(NativeLayouts.DefinitionEntryIterator* iterator, NativeLayouts.DefinitionEntryIterator* _Right)
    {
        return *(void**)iterator != *(void**)_Right;
    }

    /// <summary>
    /// Each definition entry takes 16 bytes. GetDefinition returns the entry's start as a
    /// Definition pointer rather than reading a pointer stored inside it.
    /// </summary>
    internal static unsafe NativeLayouts.DefinitionEntryIterator* IncrementDefinitionEntryIterator(NativeLayouts.DefinitionEntryIterator* iterator)
    {
        *(byte**)iterator += 16;
        return iterator;
    }

    internal static unsafe IfcDB.Definition* GetDefinition(NativeLayouts.DefinitionEntryIterator* iterator)
    {
        return *(IfcDB.Definition**)iterator;
    }

    internal static unsafe NativeLayouts.DefinitionEntryIterator* CopyVcTo(NativeLayouts.NativeBlock003* source, NativeLayouts.DefinitionEntryIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    internal static unsafe void ClearVfContainer(NativeLayouts.NativeBlock060* container)
    {
        DestroyVfContainer(container);
    }

    internal static unsafe NativeLayouts.FourthListIterator* CopyVhTo(NativeLayouts.NativeBlock036* source, NativeLayouts.FourthListIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    internal static unsafe NativeLayouts.FifthListIterator* CopyVjTo(NativeLayouts.NativeBlock038* source, NativeLayouts.FifthListIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    internal static unsafe NativeLayouts.SixthListIterator* CopyVlTo(NativeLayouts.NativeBlock035* source, NativeLayouts.SixthListIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    internal static unsafe NativeLayouts.SeventhListIterator* CopyVnTo(NativeLayouts.NativeBlock037* source, NativeLayouts.SeventhListIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    internal static unsafe void ClearVoContainer(NativeLayouts.NativeBlock047* container)
    {
        DestroyVoContainer(container);
    }

    internal static unsafe NativeLayouts.BlockIterator* CopyTgTo(NativeLayouts.NativeBlock046* source, NativeLayouts.BlockIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    internal static unsafe NativeLayouts.NamedValueIterator* CopyNamedValueListTo(NativeLayouts.NamedValueList* source, NativeLayouts.NamedValueIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    internal static unsafe void ClearNamedValueList(NativeLayouts.NamedValueList* container)
    {
        DestroyVpContainer(container);
    }

    internal static unsafe NativeLayouts.EighthListIterator* CopyEighthListHandleTo(NativeLayouts.EighthListHandle* source, NativeLayouts.EighthListIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    internal static unsafe NativeLayouts.NinthListIterator* CopyShTo(NativeLayouts.Block16_02* source, NativeLayouts.NinthListIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualCurveSegmentIterator(NativeLayouts.CurveSegmentIterator* iterator, NativeLayouts.CurveSegmentIterator* _Right)
    {
        return *(void**)iterator != *(void**)_Right;
    }

    /// <summary>
    /// Steps one 8-byte slot. GetCurveSegments returns the slot address, so the caller dereferences
    /// once to reach the segment.
    /// </summary>
    internal static unsafe NativeLayouts.CurveSegmentIterator* IncrementCurveSegmentIterator(NativeLayouts.CurveSegmentIterator* iterator)
    {
        *(byte**)iterator += 8;
        return iterator;
    }

    internal static unsafe IfcDB.CurveSegment** GetCurveSegments(NativeLayouts.CurveSegmentIterator* iterator)
    {
        return *(IfcDB.CurveSegment***)iterator;
    }

    internal static unsafe NativeLayouts.CurveSegmentIterator* CopyCurveSegmentListTo(NativeLayouts.CurveSegmentList* source, NativeLayouts.CurveSegmentIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualPolygonalFaceIterator(NativeLayouts.PolygonalFaceIteratorBase* iterator, NativeLayouts.PolygonalFaceIteratorBase* _Right)
    {
        return *(void**)iterator != *(void**)_Right;
    }

    /// <summary>
    /// Steps one 8-byte slot; GetPolygonalFaces returns the slot address, which the caller
    /// dereferences to reach the face.
    /// </summary>
    internal static unsafe NativeLayouts.PolygonalFaceIterator* IncrementPolygonalFaceIterator(NativeLayouts.PolygonalFaceIterator* iterator)
    {
        *(byte**)iterator += 8;
        return iterator;
    }

    internal static unsafe IfcDB.IndexedPolygonalFace** GetPolygonalFaces(NativeLayouts.PolygonalFaceIterator* iterator)
    {
        return *(IfcDB.IndexedPolygonalFace***)iterator;
    }

    internal static unsafe NativeLayouts.PolygonalFaceIterator* CopyVyTo(NativeLayouts.NativeBlock033* source, NativeLayouts.PolygonalFaceIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    internal static unsafe void ClearVyContainer(NativeLayouts.NativeBlock033* container)
    {
        DestroyVyContainer(container);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualBufferIterator(NativeLayouts.BufferIteratorBase* iterator, NativeLayouts.BufferIteratorBase* _Right)
    {
        return *(void**)iterator != *(void**)_Right;
    }

    /// <summary>
    /// Buffers are 24 bytes apart. GetBuffer returns the current one, which GetElementAt can then
    /// index because it reads the buffer's first field as its data pointer.
    /// </summary>
    internal static unsafe NativeLayouts.BufferIterator* IncrementBufferIterator(NativeLayouts.BufferIterator* iterator)
    {
        *(byte**)iterator += 24;
        return iterator;
    }

    internal static unsafe NativeLayouts.NativeBlock114* GetBuffer(NativeLayouts.BufferIterator* iterator)
    {
        return *(NativeLayouts.NativeBlock114**)iterator;
    }

    internal static unsafe NativeLayouts.BufferIterator* CopyWbTo(NativeLayouts.NativeBlock113* source, NativeLayouts.BufferIterator* target)
    {
        *(void**)target = *(void**)source;
        return target;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualCompactIterator(NativeLayouts.CompactIteratorBase* iterator, NativeLayouts.CompactIteratorBase* _Right)
    {
        return *(void**)iterator != *(void**)_Right;
    }

    /// <summary>
    /// Advances 12 bytes per step; IsNotEqualCompactIterator compares the result with the end
    /// position.
    /// </summary>
    internal static unsafe NativeLayouts.CompactIterator* IncrementCompactIterator(NativeLayouts.CompactIterator* iterator)
    {
        *(byte**)iterator += 12;
        return iterator;
    }
}
