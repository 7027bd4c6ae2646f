/*
 * Native-interop helpers on Module1 that work through raw pointers into unmanaged layouts. Most
 * methods are one-step adapters. Release methods hand a pointer to one helper. Two-argument Copy
 * methods move a source's first eight bytes into a destination. FreeHeadNode and FreeNode pass a
 * node address and a per-type byte size to khe. Slot accessors turn a vector's stored base address
 * and an index into an element address. The rest covers feature attribute lookup with a two-stage
 * setter, guarded construction of the document, view and two node kinds, a digit parser for bases
 * 8, 10 and 16, and helpers that raise module-load exceptions or read and reset static startup
 * flags.
 */
using System;
using System.Security;
using NativeLayouts;

internal partial class Module1
{
	/// <summary>
	/// The body is empty, so calling this leaves doc untouched; ReleaseMasterDocMembers,
	/// ReleaseMembersType, ReleaseAri, ReleaseArk and ReleaseAsb are empty in the same way.
	/// </summary>
	internal static unsafe void ReleaseMasterDoc(CMasterDoc* doc)
	{
	}
	internal static unsafe void ReleaseProgressBarUpdater(ProgressBarUpdater* updater)
	{
		// The updater address is reinterpreted as a ProgressBar at the same address and passed to
		// sii, so this relies on the ProgressBar layout starting at offset zero of
		// ProgressBarUpdater.
		sii((ProgressBar*)updater);
	}
	internal static unsafe void ReleaseSlotBase(boost.signals2.slot_base* self)
	{
		pfu((NativeBlock087*)self);
	}
	internal static unsafe void ReleaseAon(SignalAon* self)
	{
		// SignalAon is reinterpreted as SignalApk and sent to pfp, the same helper ReleaseApk
		// calls, so both types share one release path.
		pfp((SignalApk*)self);
	}
	internal static unsafe void ReleaseAop(IostreamApi* self)
	{
		pcs((boost.iostreams.api*)self);
	}
	internal static unsafe bool TryGetFeatureAttribute(CMasterDoc* doc, IfcDB.Feature* pFeature, cw* attributeName, cw* attributeWert, cw* classifierName)
	{
		// pbz resolves a schema from the document and the feature; the lookup must come first
		// because rcm needs that schema as its first argument.
		GmlSchema* ptr = pbz(doc, pFeature);
		bool result = false;
		// A null schema skips rcm entirely, so the method reports false without passing the name,
		// value or classifier buffers anywhere.
		if (ptr != null)
		{
			result = rcm(ptr, pFeature, attributeName, attributeWert, classifierName);
		}
		return result;
	}
	internal static unsafe bool TrySetFeatureAttribute(CMasterDoc* doc, IfcDB.Feature* pFeature, IfcDB.Feature.AttributeTypeEnum attributeType, cw* attributeName, gx* attributeValue)
	{
		// A null feature returns false before either setter runs; doc is not checked here and is
		// only reached on the fallback path.
		if (pFeature == null)
		{
			return false;
		}
		bool isSet = sbn(pFeature, attributeType, attributeName, attributeValue);
		// sbn works on the feature alone; only when it reports false does pcf get the document as
		// well, so a success from sbn means pcf is never called.
		if (!isSet)
		{
			isSet = pcf(doc, pFeature, attributeType, attributeName, attributeValue);
		}
		return isSet;
	}
	internal static unsafe void ReleaseMasterDocMembers(CMasterDoc* doc)
	{
	}
	/// <summary>
	/// Each Release method with a body forwards self unchanged to one helper and adds no checks, so
	/// a null self reaches that helper as is.
	/// </summary>
	internal static unsafe void ReleaseAoq(NativeBlock116* self)
	{
		pek(self);
	}
	internal static unsafe void ReleaseAor(NativeBlock066* self)
	{
		pem(self);
	}
	internal static unsafe void ReleaseApc(NativeBlock105* self)
	{
		pfg(self);
	}
	internal static unsafe void ReleaseApg(NativeBlock112* self)
	{
		pfl(self);
	}
	internal static unsafe void ReleaseApk(SignalApk* self)
	{
		pfp(self);
	}
	internal static unsafe amp* CopyAmp(NativeBlock087* source, amp* destination)
	{
		*(long*)destination = *(long*)source;
		// Exactly one 64-bit word is copied, whatever the declared types. Destination is returned
		// so the call can be chained. Every two-argument Copy method in this class follows this
		// pattern.
		return destination;
	}
	internal static unsafe alg* CopyAlg(NativeBlock088* source, alg* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe aqa* CopyAqa(aqc* source, aqa* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe aqd* CopyAqd(NativeBlock082* source, aqd* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe void ReleaseAqe(NativeBlock082* self)
	{
		pgr(self);
	}
	internal static unsafe aqf* CopyAqf(aha* source, aqf* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe aqg* CopyAqg(Block16_23* source, aqg* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe void ReleaseAqi(NativeBlock041* self)
	{
		pgx(self);
	}
	internal static unsafe void ReleaseAgh(NativeBlock004* self)
	{
		phc(self);
	}
	internal static unsafe aqj* CopyAqj(NativeBlock083* source, aqj* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe void FreeHeadNode(aql* container)
	{
		// Reads the pointer stored in the container's first eight bytes and passes it to khe with
		// 1 and a byte size of 96. The container itself is not changed, so its first word still
		// holds the same address afterwards. Overloads differ only in this size.
		khe((void*)*(long*)container, 1uL, 96uL);
	}
	internal static unsafe void ReleaseMembersType(boost.signals2.detail.apm.members_type* self)
	{
	}
	internal static unsafe void FreeHeadNode(aqm* container)
	{
		khe((void*)*(long*)container, 1uL, 104uL);
	}
	internal static unsafe void ReleaseAqn(boost.iostreams.detail.aqn* self)
	{
		// Like ReleaseAga and ReleaseAfz, this reinterprets self as a different type at the same
		// address before forwarding, so the target helper sees the same memory.
		sba((ags*)self);
	}
	internal static unsafe void FreeHeadNode(Block16_84* container)
	{
		khe((void*)*(long*)container, 1uL, 80uL);
	}
	internal static unsafe void FreeHeadNode(Block16_93* container)
	{
		khe((void*)*(long*)container, 1uL, 136uL);
	}
	internal static unsafe void FreeHeadNode(Block16_91* container)
	{
		khe((void*)*(long*)container, 1uL, 48uL);
	}
	internal static unsafe void FreeHeadNode(Block16_38* container)
	{
		khe((void*)*(long*)container, 1uL, 56uL);
	}
	internal static unsafe void FreeHeadNode(Block16_39* container)
	{
		khe((void*)*(long*)container, 1uL, 72uL);
	}
	internal static unsafe void FreeHeadNode(Block16_68* container)
	{
		khe((void*)*(long*)container, 1uL, 72uL);
	}
	internal static unsafe void FreeHeadNode(Block16_48* container)
	{
		khe((void*)*(long*)container, 1uL, 48uL);
	}
	internal static unsafe void FreeHeadNode(Block16_47* container)
	{
		khe((void*)*(long*)container, 1uL, 152uL);
	}
	internal static unsafe void FreeHeadNode(Block16_65* container)
	{
		khe((void*)*(long*)container, 1uL, 72uL);
	}
	internal static unsafe void ReleaseAri(boost.ari* self)
	{
	}
	internal static unsafe void ReleaseArk(boost.ark* self)
	{
	}
	internal static unsafe void FreeHeadNode(Block16_40* container)
	{
		khe((void*)*(long*)container, 1uL, 96uL);
	}
	internal static unsafe void FreeHeadNode(Block16_99* container)
	{
		khe((void*)*(long*)container, 1uL, 40uL);
	}
	internal static unsafe void FreeHeadNode(Block16_43* container)
	{
		khe((void*)*(long*)container, 1uL, 128uL);
	}
	internal static unsafe void FreeHeadNode(Block16_42* container)
	{
		khe((void*)*(long*)container, 1uL, 136uL);
	}
	internal static unsafe void FreeHeadNode(Block16_41* container)
	{
		khe((void*)*(long*)container, 1uL, 88uL);
	}
	internal static unsafe void FreeHeadNode(Block16_95* container)
	{
		khe((void*)*(long*)container, 1uL, 48uL);
	}
	internal static unsafe apy* CopyApy(ars* source, apy* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe void FreeHeadNode(Block16_45* container)
	{
		khe((void*)*(long*)container, 1uL, 48uL);
	}
	internal static unsafe void FreeHeadNode(Block16_90* container)
	{
		khe((void*)*(long*)container, 1uL, 48uL);
	}
	internal static unsafe aru* CopyAru(NativeBlock041* source, aru* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe ary* CopyAry(NativeBlock040* source, ary* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe void FreeHeadNode(Block16_92* container)
	{
		khe((void*)*(long*)container, 1uL, 72uL);
	}
	internal static unsafe void FreeHeadNode(arz* container)
	{
		khe((void*)*(long*)container, 1uL, 80uL);
	}
	internal static unsafe void FreeHeadNode(asa* container)
	{
		khe((void*)*(long*)container, 1uL, 80uL);
	}
	internal static unsafe void ReleaseAsb(asb* self)
	{
	}
	internal static unsafe void FreeHeadNode(ahu* container)
	{
		khe((void*)*(long*)container, 1uL, 56uL);
	}
	internal static unsafe ash* CopyAsh(Block16_17* source, ash* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe asl* CopyAsl(Block16_26* source, asl* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe asn* CopyAsn(Block16_24* source, asn* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	/// <summary>
	/// Unlike FreeHeadNode, this passes _Pnode itself rather than a pointer read from the
	/// container, and the container is not read at all. The size 56 matches
	/// FreeHeadNode(Block16_38*), and every FreeNode here uses the size of the FreeHeadNode
	/// overload for the same container type.
	/// </summary>
	internal static unsafe void FreeNode(Block16_38* container, aso* _Pnode)
	{
		khe(_Pnode, 1uL, 56uL);
	}
	internal static unsafe asp* CopyAsp(aoy* source, asp* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe void FreeNode(Block16_39* container, asq* _Pnode)
	{
		khe(_Pnode, 1uL, 72uL);
	}
	internal static unsafe asr* CopyAsr(aoz* source, asr* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe ast* CopyAst(Block16_01* source, ast* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe asv* CopyAsv(apb* source, asv* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe void FreeNode(Block16_47* container, asx* _Pnode)
	{
		khe(_Pnode, 1uL, 152uL);
	}
	internal static unsafe asy* CopyAsy(ape* source, asy* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe void FreeNode(Block16_65* container, asz* _Pnode)
	{
		khe(_Pnode, 1uL, 72uL);
	}
	internal static unsafe ata* CopyAta(apf* source, ata* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe void ReleaseSharedRep(arg* rep)
	{
		// After passing the stored pointer to khe with a 16-byte size, the slot is zeroed. rep
		// then holds null rather than the old address, so a later read of rep does not see the
		// released one.
		khe((void*)*(long*)rep, 1uL, 16uL);
		*(long*)rep = 0L;
	}
	internal static unsafe atf* CopyAtf(apn* source, atf* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe Block8_106* CopyAmd(Block16_33* source, Block8_106* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe atj* CopyAtj(app* source, atj* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe atl* CopyAtl(apq* source, atl* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe atn* CopyAtn(apr* source, atn* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe atp* CopyAtp(Block16_28* source, atp* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe ahx* CopyAhx(alf* source, ahx* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe aiz* CopyAiz(Block16_25* source, aiz* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe avk* CopyAvk(avj* source, avk* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe void FreeHeadNode(avt* container)
	{
		khe((void*)*(long*)container, 1uL, 32uL);
	}
	internal static unsafe amm* CopyAmm(avj* source, amm* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe avy* CopyAvy(anf* source, avy* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe boost.iostreams.detail.ams* SetPointerValue(boost.iostreams.detail.ams* target, boost.iostreams.detail.arf* t)
	{
		*(long*)target = (long)t;
		return target;
	}
	internal static unsafe boost.iostreams.detail.amr* SetIntPointerValue(boost.iostreams.detail.amr* target, int* t)
	{
		*(long*)target = (long)t;
		return target;
	}
	internal static unsafe void FreeHeadNode(Block16_49* container)
	{
		khe((void*)*(long*)container, 1uL, 80uL);
	}
	internal static unsafe void FreeNode(Block16_49* container, auu* _Pnode)
	{
		// The 80-byte size matches FreeHeadNode(Block16_49*); container is not used.
		khe(_Pnode, 1uL, 80uL);
	}
	internal static unsafe boost.signals2.detail.value_tag GetValueTag(ProgressBarUpdater* updater)
	{
		// Returns a default value_tag; updater is never read.
		return default(boost.signals2.detail.value_tag);
	}
	internal static unsafe ProgressBarUpdater* ReturnSameProgressBar(ProgressBarUpdater* f, boost.signals2.detail.value_tag tag)
	{
		// Returns f unchanged; the tag only distinguishes this overload and is not read.
		return f;
	}
	internal static unsafe awe* SetGmlSchemaType(awe* target, IfcDB.GML_SCHEMA_TYPE* schemaType)
	{
		*(long*)target = (long)schemaType;
		return target;
	}
	internal static unsafe cBrowserNotifyEx.tItemState* CopyItemStates(cBrowserNotifyEx.tItemState* _First, cBrowserNotifyEx.tItemState* _Last, cBrowserNotifyEx.tItemState* _Dest, arr* _Al)
	{
		// Forwards the half-open range from _First up to _Last, with _Dest and _Al, to pvn, adding
		// two default tag values. The returned pointer is whatever pvn yields. CopyAhxRange,
		// CopyGroupRange and CopyGroupRangeAlt have the same shape with qbh, qua and qvs.
		return pvn(_First, _Last, _Dest, _Al, default(_General_ptr_iterator_tag), default(_Any_tag));
	}
	internal static unsafe awi* SetItemType(awi* target, atr* itemType)
	{
		*(long*)target = (long)itemType;
		return target;
	}
	internal static unsafe void* GetNullTypeInfo(boost.detail.awk* self)
	{
		// Returns null for any input. The other GetNullTypeInfo, GetNullFunctorType and
		// GetNullFunctorTypeAlt overloads for awk and awl also return null and ignore typeInfo.
		return null;
	}
	internal static unsafe void* GetNullFunctorType(boost.detail.awk* self, type_info* typeInfo)
	{
		return null;
	}
	internal static unsafe void* GetNullFunctorTypeAlt(boost.detail.awk* self, type_info* typeInfo)
	{
		return null;
	}
	internal static unsafe void* GetNullTypeInfo(boost.detail.awl* self)
	{
		return null;
	}
	internal static unsafe void* GetNullFunctorType(boost.detail.awl* self, type_info* typeInfo)
	{
		return null;
	}
	internal static unsafe void* GetNullFunctorTypeAlt(boost.detail.awl* self, type_info* typeInfo)
	{
		return null;
	}
	internal static unsafe void ReleaseAwm(awm* self)
	{
		pvf(self);
	}
	internal static unsafe void DeleteSignalAtz(boost.signals2.detail.atz* x)
	{
		// A null x does nothing. Otherwise pvu is called while x is still allocated, and only then
		// does delete release the 48-byte block; reversing the two calls would hand pvu released
		// memory.
		if (x != null)
		{
			pvu(x);
			delete(x, 48uL);
		}
	}
	internal static unsafe void DeleteInvocationState(boost.signals2.detail.arh.invocation_state* x)
	{
		// Same order as DeleteSignalAtz: null is skipped, pwu runs first, and the block is deleted
		// with size 32 afterwards.
		if (x != null)
		{
			pwu(x);
			delete(x, 32uL);
		}
	}
	internal static unsafe void InvokeFunctionBuffer(boost.detail.function.function_buffer* function_obj_ptr, ulong a0, ulong a1)
	{
		// The function buffer's storage is treated as a ProgressBarUpdater at the same address,
		// and a0 and a1 are forwarded unchanged to sau.
		sau((ProgressBarUpdater*)function_obj_ptr, a0, a1);
	}
	internal static unsafe ahh* CopyAhh(abf* source, ahh* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe ago* CopyGmlToAgo(gx* source, ago* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe ATL.CTime* GetCurrentTime(ATL.CTime* time)
	{
		*(long*)time = _time64(null);
		return time;
	}
	internal static unsafe bool StringsEqualCheck(CStringPair* str1, char* psz2)
	{
		// True only when sgy returns zero for the pair and the character string.
		return sgy(str1, psz2) == 0;
	}
	internal static unsafe void ReleaseAga(aga* self)
	{
		qbt((agc*)self);
	}
	internal static unsafe ahx* CopyAhxRange(ahx* _First, ahx* _Last, ahx* _Dest, ahw* _Al)
	{
		return qbh(_First, _Last, _Dest, _Al, default(_General_ptr_iterator_tag), default(_Any_tag));
	}
	internal static unsafe aid* CopyAid(NativeBlock096* source, aid* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe void FreeHeadNode(ahn* container)
	{
		khe((void*)*(long*)container, 1uL, 24uL);
	}
	internal static unsafe void ReleaseAgz(NativeBlock096* self)
	{
		qbr(self);
	}
	internal static unsafe void ReleaseAgf(NativeBlock040* self)
	{
		qby(self);
	}
	/// <summary>
	/// Allocates the 1056-byte document block and runs qcp on it. constructed is set only after qcp
	/// returns, so if qcp throws, the finally block hands the raw block to FreeBlock rather than
	/// leaking it. If constructed were not set before a return, a fully built document would be freed.
	/// A failed allocation returns null without constructing anything.
	/// </summary>
	internal static unsafe CObject* CreateGmlExplorerDoc()
	{
		CGmlExplorerDoc* ptr = (CGmlExplorerDoc*)@new(1056uL);
		bool constructed = false;
		try
		{
			if (ptr != null)
			{
				CGmlExplorerDoc* result = qcp(ptr);
				constructed = true;
				return (CObject*)result;
			}
			constructed = true;
			return null;
		}
		finally
		{
			if (!constructed)
			{
				// Only reached when constructed is still false, which happens only when qcp
				// throws; ptr is then handed with FreeBlock to ___CxxCallUnwindDelDtor.
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeBlock), ptr);
			}
		}
	}
	internal static unsafe CRuntimeClass* GetGmlExplorerDocRuntimeClass()
	{
		// Takes no input; the result comes entirely from oye.
		return oye();
	}
	internal static unsafe MessageMap* GetGmlExplorerDocMessageMap(CGmlExplorerDoc* doc)
	{
		// doc is not read; every document gets the same result from qco.
		return qco();
	}
	/// <summary>
	/// The body is empty: ar is neither read nor written, so serializing a document through this
	/// method stores and loads nothing.
	/// </summary>
	internal static unsafe void SerializeGmlExplorerDoc(CGmlExplorerDoc* doc, CArchive* ar)
	{
	}
	/// <summary>
	/// This handler and the next four have empty bodies, so calling any of them leaves doc
	/// unchanged.
	/// </summary>
	internal static unsafe void GmlExplorerDocHandler1(CGmlExplorerDoc* doc)
	{
	}
	internal static unsafe void GmlExplorerDocHandler2(CGmlExplorerDoc* doc)
	{
	}
	internal static unsafe void GmlExplorerDocHandler3(CGmlExplorerDoc* doc)
	{
	}
	internal static unsafe void GmlExplorerDocHandler4(CGmlExplorerDoc* doc)
	{
	}
	internal static unsafe void GmlExplorerDocHandler5(CGmlExplorerDoc* doc)
	{
	}
	internal static unsafe void ReleaseAxm(NativeBlock107* self)
	{
		qdq(self);
	}
	internal static unsafe axi* CopyAxi(NativeBlock107* source, axi* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	/// <summary>
	/// Follows the same pattern as CreateGmlExplorerDoc, with a 1064-byte block and qfi. constructed
	/// must be set before each return, or a constructed view would be freed.
	/// </summary>
	internal static unsafe CObject* CreateGmlExplorerView()
	{
		CGmlExplorerView* ptr = (CGmlExplorerView*)@new(1064uL);
		bool constructed = false;
		try
		{
			if (ptr != null)
			{
				// qfi's return value, not ptr, is what the caller receives as the CObject pointer.
				CGmlExplorerView* result = qfi(ptr);
				constructed = true;
				return (CObject*)result;
			}
			constructed = true;
			return null;
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeBlock), ptr);
			}
		}
	}
	internal static unsafe CRuntimeClass* GetGmlExplorerViewRuntimeClass()
	{
		// Like the document version, the result depends only on sht and no argument is read.
		return sht();
	}
	internal static unsafe MessageMap* GetGmlExplorerViewMessageMap(CGmlExplorerView* view)
	{
		return qfh();
	}
	internal static unsafe void FreeHeadNode(ayc* container)
	{
		khe((void*)*(long*)container, 1uL, 56uL);
	}
	internal static unsafe alf* CopyAlf(aha* source, alf* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe void ReleaseAyw(ayw* self)
	{
		qjx(self);
	}
	internal static unsafe ayj* CopyAyj(azg* source, ayj* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe azh* CopyAzh(azj* source, azh* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe axo* CopyAxo(Block16_19* source, axo* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe azk* CopyAzk(Block16_22* source, azk* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe void ReleaseAzm(NativeBlock091* self)
	{
		qkp(self);
	}
	internal static unsafe ayy* CopyAyy(NativeBlock012* source, ayy* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe azq* CopyWvToAzq(NativeBlock044* source, azq* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe void ReleaseWv(NativeBlock044* self)
	{
		qku(self);
	}
	internal static unsafe void FreeHeadNode(Block16_88* container)
	{
		khe((void*)*(long*)container, 1uL, 120uL);
	}
	internal static unsafe void FreeHeadNode(Block16_94* container)
	{
		khe((void*)*(long*)container, 1uL, 72uL);
	}
	internal static unsafe void FreeHeadNode(Block16_37* container)
	{
		khe((void*)*(long*)container, 1uL, 72uL);
	}
	internal static unsafe void FreeHeadNode(Block16_67* container)
	{
		khe((void*)*(long*)container, 1uL, 72uL);
	}
	internal static unsafe void FreeHeadNode(Block16_86* container)
	{
		khe((void*)*(long*)container, 1uL, 72uL);
	}
	internal static unsafe Block16_23* AssignAmu(Block16_23* self, Block16_23* _Right)
	{
		// The guard skips both calls when self and _Right are the same address, so plj never runs
		// on the source before prr copies from it.
		if (self != _Right)
		{
			plj(self);
			prr(self, _Right, default(Block16_23._Copy_tag));
		}
		return self;
	}
	internal static unsafe void FreeHeadNode(Block16_89* container)
	{
		khe((void*)*(long*)container, 1uL, 48uL);
	}
	internal static unsafe Block16_22* AssignAyo(Block16_22* self, Block16_22* _Right)
	{
		// Same self-assignment guard as AssignAmu: qlq runs on self and qnx copies from _Right
		// only when the two addresses differ.
		if (self != _Right)
		{
			qlq(self);
			qnx(self, _Right, default(Block16_22._Copy_tag));
		}
		return self;
	}
	internal static unsafe void FreeHeadNode(Block16_96* container)
	{
		khe((void*)*(long*)container, 1uL, 48uL);
	}
	internal static unsafe void FreeNode(Block16_88* container, azw* _Pnode)
	{
		// The 120-byte size matches FreeHeadNode(Block16_88*); container is not used.
		khe(_Pnode, 1uL, 120uL);
	}
	internal static unsafe ayz* CopyAyz(Block16_21* source, ayz* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe void FreeNode(Block16_94* container, azy* _Pnode)
	{
		khe(_Pnode, 1uL, 72uL);
	}
	internal static unsafe azc* CopyAzc(Block16_27* source, azc* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe void FreeNode(Block16_37* container, azs* _Pnode)
	{
		khe(_Pnode, 1uL, 72uL);
	}
	internal static unsafe void FreeNode(Block16_67* container, azu* _Pnode)
	{
		khe(_Pnode, 1uL, 72uL);
	}
	internal static unsafe void FreeNode(Block16_86* container, axr* _Pnode)
	{
		khe(_Pnode, 1uL, 72uL);
	}
	internal static unsafe void FreeNode(Block16_96* container, bag* _Pnode)
	{
		khe(_Pnode, 1uL, 48uL);
	}
	internal static unsafe azo* CopyAzo(Block16_29* source, azo* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe void ThrowRegexError(bao* self, regex_constants.error_type errorType)
	{
		// self is never read; only errorType reaches smh.
		smh(errorType);
	}
	internal static unsafe bau* SetGeometryPointer(bau* target, IfcDB.Geometry** geometry)
	{
		*(long*)target = (long)geometry;
		return target;
	}
	internal static unsafe void CreateNodeWithColor(bar* builder)
	{
		// Allocates an 80-byte node and builds it with qsl as a class node with no flags. If qsl
		// throws, the finally block deletes the raw 80-byte block. A null allocation sets p to
		// null without constructing.
		NodeWithColor* ptr = (NodeWithColor*)@new(80uL);
		bool constructed = false;
		NodeWithColor* p;
		try
		{
			if (ptr != null)
			{
				p = qsl(ptr, _Node_type._N_class, _Node_flags._Fl_none);
				constructed = true;
			}
			else
			{
				p = null;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(ptr, 80uL);
			}
		}
		// qoz is called after the try/finally, so the guard covers construction only; when @new
		// returned null, qoz receives a null node.
		qoz(builder, (_Node_base*)p);
	}
	internal static unsafe void CreateNodeHeader(bar* builder)
	{
		// Same guarded pattern as CreateNodeWithColor with a 48-byte block built by qsb, and the
		// result, possibly null, goes to qoz.
		NodeHeader* ptr = (NodeHeader*)@new(48uL);
		bool constructed = false;
		NodeHeader* p;
		try
		{
			if (ptr != null)
			{
				p = qsb(ptr, _Node_flags._Fl_none);
				constructed = true;
			}
			else
			{
				p = null;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(ptr, 48uL);
			}
		}
		qoz(builder, (_Node_base*)p);
	}
	internal static unsafe int ParseDigitForBase(afw* traits, sbyte _Ch, int _Base)
	{
		// Any base other than 8, including 10 and 16, accepts the ASCII digits 48 to 57. For
		// example, '7' (55) gives 7.
		if (_Base != 8)
		{
			if (_Ch >= 48 && _Ch <= 57)
			{
				return _Ch - 48;
			}
			if (_Base == 16)
			{
				// Hex letters are accepted only in base 16. Lowercase 'b' (98) gives 98 - 87 = 11,
				// and uppercase 'F' (70) gives 70 - 55 = 15.
				if (_Ch >= 97 && _Ch <= 102)
				{
					return _Ch - 87;
				}
				if (_Ch >= 65 && _Ch <= 70)
				{
					return _Ch - 55;
				}
			}
			// -1 marks a character that is not a digit in the requested base. For example, 'a' in
			// base 10 returns -1 because the letter checks are skipped.
			return -1;
		}
		// Base 8 accepts only '0' to '7' (48 to 55), so '8' (56) returns -1; traits is not read in
		// any branch.
		if (_Ch >= 48 && _Ch <= 55)
		{
			return _Ch - 48;
		}
		return -1;
	}
	internal static unsafe void ReleaseAiv(NativeBlock103* self)
	{
		qtx(self);
	}
	internal static unsafe aip._Grp_t* CopyGroupRange(aip._Grp_t* _First, aip._Grp_t* _Last, aip._Grp_t* _Dest, aiw* _Al)
	{
		return qua(_First, _Last, _Dest, _Al, default(_General_ptr_iterator_tag), default(_Any_tag));
	}
	internal static unsafe void ReleaseAgn(NativeBlock090* self)
	{
		qus(self);
	}
	internal static unsafe fy* AssignFy(fy* self, fy* _Right)
	{
		if (self != _Right)
		{
			// The self-assignment guard keeps kmz, called with true and 0, from running on the
			// source before qbw copies from _Right.
			kmz(self, true, 0uL);
			qbw(self, _Right);
		}
		return self;
	}
	internal static unsafe ajg* CopyAjg(NativeBlock090* source, ajg* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe aip._Grp_t* CopyGroupRangeAlt(aip._Grp_t* _First, aip._Grp_t* _Last, aip._Grp_t* _Dest, aiw* _Al)
	{
		return qvs(_First, _Last, _Dest, _Al, default(_General_ptr_iterator_tag), default(_Any_tag));
	}
	internal static unsafe void ReleaseAgk(NativeBlock108* self)
	{
		qwh(self);
	}
	internal static unsafe bool IsSrsType(IfcDB.GeoReference.SrsInfo* info, IfcDB.SrsType srsType)
	{
		// Reads the first 32-bit integer of info and compares it with the enum's integer value; no
		// other field of info is consulted.
		return *(int*)info == (int)srsType;
	}
	internal static unsafe bool IsComplexType(GmlSchemaComplexType* type)
	{
		// Returns false for any argument. IsSimpleType and IsGroupRefType return true and
		// IsElementType returns false, and none of the four reads its argument.
		return false;
	}
	internal static unsafe bool IsSimpleType(GmlSchemaSimpleType* type)
	{
		return true;
	}
	internal static unsafe bool IsElementType(GmlSchemaElement* element)
	{
		return false;
	}
	internal static unsafe bool IsGroupRefType(GmlSchemaGroupRef* groupRef)
	{
		return true;
	}
	internal static unsafe bbw* CopyBbw(bby* source, bbw* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe bbz* CopyBbz(bcb* source, bbz* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe GmlAttribut** GetGmlAttributeSlot(bbu* vector, ulong _Pos)
	{
		// Reads the base address stored in the vector's first eight bytes and adds _Pos times
		// eight, the size of one pointer. With base 4096 and _Pos 3 the slot is at 4120. _Pos is
		// not compared with any length, so the caller must keep it in range; the other slot
		// accessors compute the same way.
		return (GmlAttribut**)(*(long*)vector + (long)_Pos * 8L);
	}
	internal static unsafe void ReleaseBbu(bbu* self)
	{
		rfn(self);
	}
	internal static unsafe bcc* CopyBcc(bce* source, bcc* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe bcf* CopyBcf(bch* source, bcf* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe bci* CopyBci(bck* source, bci* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe GmlKlasse** GetGmlKlasseSlot(bbs* vector, ulong _Pos)
	{
		return (GmlKlasse**)(*(long*)vector + (long)_Pos * 8L);
	}
	internal static unsafe void ReleaseBbs(bbs* self)
	{
		rfv(self);
	}
	internal static unsafe void ReleaseBbo(bbo* self)
	{
		rfx(self);
	}
	internal static unsafe bcl* CopyBcl(bcn* source, bcl* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe bcp* CopyBcp(bcq* source, bcp* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe void ReleaseHj(hj* self)
	{
		rgf(self);
	}
	internal static unsafe bcr* CopyBcr(bct* source, bcr* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe void ReleaseBbj(bbj* self)
	{
		rgm(self);
	}
	internal static unsafe void ReleaseBbi(bbi* self)
	{
		rgo(self);
	}
	internal static unsafe bool StringsEqual(CStringPair* str1, char* psz2)
	{
		return sgy(str1, psz2) != 0;
	}
	internal static unsafe void FreeHeadNode(Block16_56* container)
	{
		khe((void*)*(long*)container, 1uL, 72uL);
	}
	internal static unsafe void FreeHeadNode(Block16_51* container)
	{
		khe((void*)*(long*)container, 1uL, 72uL);
	}
	internal static unsafe void FreeHeadNode(Block16_55* container)
	{
		khe((void*)*(long*)container, 1uL, 72uL);
	}
	internal static unsafe void FreeHeadNode(Block16_54* container)
	{
		khe((void*)*(long*)container, 1uL, 72uL);
	}
	internal static unsafe void FreeHeadNode(Block16_57* container)
	{
		khe((void*)*(long*)container, 1uL, 72uL);
	}
	internal static unsafe void FreeHeadNode(Block16_61* container)
	{
		khe((void*)*(long*)container, 1uL, 72uL);
	}
	internal static unsafe void FreeHeadNode(Block16_60* container)
	{
		khe((void*)*(long*)container, 1uL, 72uL);
	}
	internal static unsafe void FreeHeadNode(Block16_59* container)
	{
		khe((void*)*(long*)container, 1uL, 72uL);
	}
	internal static unsafe bay* CopyBay(hj* source, bay* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe void FreeHeadNode(Block16_62* container)
	{
		khe((void*)*(long*)container, 1uL, 72uL);
	}
	internal static unsafe bcp* CopyBcp(bco* source, bcp* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe IfcDB.IfcRelGmlFeature** GetRelGmlFeatureSlot(NativeBlock031* vector, ulong _Pos)
	{
		return (IfcDB.IfcRelGmlFeature**)(*(long*)vector + (long)_Pos * 8L);
	}
	internal static unsafe beb* CopyBeb(NativeBlock031* source, beb* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe void ReleaseAxw(NativeBlock031* self)
	{
		rnn(self);
	}
	internal static unsafe IfcDB.AbstractTimeSeries** GetTimeSeriesSlot(vp* vector, ulong _Pos)
	{
		return (IfcDB.AbstractTimeSeries**)(*(long*)vector + (long)_Pos * 8L);
	}
	internal static unsafe void ReleaseBec(NativeBlock013* self)
	{
		rnq(self);
	}
	internal static unsafe IfcDB.Feature.DoubleAttr** GetDoubleAttrSlot(NativeBlock014* vector, ulong _Pos)
	{
		return (IfcDB.Feature.DoubleAttr**)(*(long*)vector + (long)_Pos * 8L);
	}
	internal static unsafe void ReleaseBee(NativeBlock014* self)
	{
		rnr(self);
	}
	internal static unsafe IfcDB.Feature.IntAttr** GetIntAttrSlot(NativeBlock015* vector, ulong _Pos)
	{
		return (IfcDB.Feature.IntAttr**)(*(long*)vector + (long)_Pos * 8L);
	}
	internal static unsafe void ReleaseBef(NativeBlock015* self)
	{
		rns(self);
	}
	internal static unsafe void ReleaseBeh(NativeBlock016* self)
	{
		rnt(self);
	}
	internal static unsafe void ReleaseAgm(NativeBlock059* self)
	{
		rnu(self);
	}
	internal static unsafe void ReleaseBei(bei* self)
	{
		rnv(self);
	}
	internal static unsafe cf* CopyAhg(ahg* source, cf* destination)
	{
		*(long*)destination = *(long*)source;
		return destination;
	}
	internal static unsafe void ReleaseAfz(afz* self)
	{
		orz((age*)self);
	}
	internal static void ThrowNestedLoadFailure(Exception innerException, Exception nestedException)
	{
		// Always throws; the fixed message is paired with both the primary exception and the
		// nested one raised after it, so neither is lost.
		throw new h.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}
	internal static void ThrowModuleLoadFailure(string errorMessage)
	{
		// Never returns normally; the overload below also attaches innerException as the cause.
		throw new h.ModuleLoadException(errorMessage);
	}
	internal static void ThrowModuleLoadFailure(string errorMessage, Exception innerException)
	{
		throw new h.ModuleLoadException(errorMessage, innerException);
	}
	internal static void RegisterUninitializer(EventHandler handler)
	{
		// Adds handler to _ModuleUninitializer through AddHandler; nothing here removes it or
		// checks for duplicates.
		h.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}
	internal static bool __scrt_is_safe_for_managed_code()
	{
		// True only when __scrt_native_dllmain_reason is above 1, so values 0 and 1 both give
		// false.
		return __scrt_native_dllmain_reason > 1u;
	}
	[SecuritySafeCritical]
	internal static unsafe int KeepAliveCookie(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}
	[SecuritySafeCritical]
	internal static bool IsNativeStartupPending()
	{
		// When rpf() is true and kce is false the method returns true at once. Otherwise all three
		// further conditions must hold. For example, rpf() false, rpg() true, kck false and a
		// startup state of 0 give true, while a state of 1 gives false. If rpg() is false, kck and
		// the state are not read.
		if (!rpf() || kce)
		{
			return rpg() && !kck && (int)__scrt_current_native_startup_state == 0;
		}
		return true;
	}
	internal static bool IsNativeStartupFlagSet()
	{
		// Returns kcc exactly as stored, with no side effects.
		return kcc;
	}
	internal static void ResetFlagG()
	{
		// Each of these six resetters returns one static to its starting value: zero for kcg and
		// kbx, false for kci, and NotStarted for kcj, kbz and kcl.
		kcg = 0;
	}
	internal static void ResetFlagX()
	{
		kbx = 0;
	}
	internal static void ClearFlagI()
	{
		kci = false;
	}
	internal static void ResetProgressJ()
	{
		kcj = h.Progress.NotStarted;
	}
	internal static void ResetProgressZ()
	{
		kbz = h.Progress.NotStarted;
	}
	internal static void ResetProgressL()
	{
		kcl = h.Progress.NotStarted;
	}
}
