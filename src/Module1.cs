/*
 * Copy, reset, serialize and accessor helpers for a family of alert-setting records and the
 * containers they embed, all written as static functions over raw pointers addressed in 4-byte
 * words. Each record shares a 60-byte base part that bzd copies first, and the record's own member
 * follows at int offset 15. Each embedded array copies by resizing itself to the source count
 * before the elements are handed over. It serializes by writing or reading its count before
 * passing the data pointer and count on. The list, tree and string helpers treat an iterator as
 * one word holding a node address, and they empty a container by pointing its head node's links
 * back at the head and zeroing the count. A critical-section wrapper keeps its Win32 section at
 * int offset 2 of the object, and many other members return a fixed value or do nothing.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ATL;

internal partial class Module1
{
    /// <summary>
    /// Assignment that copies nothing from _Right and returns self, so a chained assignment yields
    /// the left operand unchanged.
    /// </summary>
    [SpecialName]
    internal static unsafe std.de* bxc(std.de* self, std.de* _Right)
    {
        return self;
    }

    /// <summary>
    /// Returns int.MaxValue (2147483647) without reading any state.
    /// </summary>
    internal static int bxd()
    {
        return int.MaxValue;
    }

    /// <summary>
    /// Destroys the exception_ptr in place through the runtime helper; the storage that holds it
    /// stays with the caller.
    /// </summary>
    internal static unsafe void bxo(std.exception_ptr* self)
    {
        __ExceptionPtrDestroy(self);
    }

    /// <summary>
    /// Copy-assigns through __ExceptionPtrCopy and then returns self, so assignments can be
    /// chained.
    /// </summary>
    [SpecialName]
    internal static unsafe std.exception_ptr* bxp(std.exception_ptr* self, std.exception_ptr* _Rhs)
    {
        __ExceptionPtrCopy(self, _Rhs);
        return self;
    }

    internal static unsafe void* bxr(uint _Bytes)
    {
        return @new(_Bytes);
    }

    /// <summary>
    /// Empty body, as are bxu, bxv and bxw: these container and iterator base hooks change no
    /// state.
    /// </summary>
    internal static unsafe void bxt(std._Container_base0* self)
    {
    }

    internal static unsafe void bxu(std._Container_base0* self, std._Container_base0* other)
    {
    }

    internal static unsafe void bxv(std._Container_base0* self, std._Fake_allocator* allocator)
    {
    }

    internal static unsafe void bxw(std._Iterator_base0* self, void* container)
    {
    }

    /// <summary>
    /// Clears word 1 of self before copying word 0 from _Right, so self takes only _Right's first
    /// word; bxy below copies the same word but leaves self's word 1 as it was.
    /// </summary>
    [SpecialName]
    internal static unsafe std._Iterator_base12* bxx(std._Iterator_base12* self, std._Iterator_base12* _Right)
    {
        *((int*)self + 1) = 0;
        *(int*)self = *(int*)_Right;
        return self;
    }

    internal static unsafe std._Iterator_base12* bxy(std._Iterator_base12* self, std._Iterator_base12* _Right)
    {
        *(int*)self = *(int*)_Right;
        return self;
    }

    /// <summary>
    /// Ignores the allocator and the container and returns self unchanged; bya is the matching
    /// empty teardown.
    /// </summary>
    internal static unsafe std._Fake_proxy_ptr_impl* bxz(std._Fake_proxy_ptr_impl* self, std._Fake_allocator* allocator, std._Container_base0* container)
    {
        return self;
    }

    internal static unsafe void bya(std._Fake_proxy_ptr_impl* self)
    {
    }

    /// <summary>
    /// Reports success with 1 without touching count or previousCount, so *previousCount keeps
    /// whatever value the caller put there.
    /// </summary>
    internal static unsafe int byb(CSyncObject* self, int count, int* previousCount)
    {
        return 1;
    }

    /// <summary>
    /// Initializes the Win32 critical section embedded at int offset 2 (byte 8) with a spin count
    /// of 0, and returns 0 when that succeeds.
    /// </summary>
    internal static unsafe int byc(CCriticalSection* self)
    {
        if (InitializeCriticalSectionAndSpinCount((_RTL_CRITICAL_SECTION*)((int*)self + 2), 0u) == 0)
        {
            uint error = GetLastError();
            // A positive Win32 error becomes an HRESULT by keeping its low 16 bits and OR-ing in
            // 0x80070000, so error 8 gives 0x80070008; zero or a value with the high bit already
            // set passes through unchanged.
            uint result = ((int)error > 0) ? ((error & 0xFFFFu) | 0x80070000u) : error;
            return (int)result;
        }

        return 0;
    }

    /// <summary>
    /// Waits until the section at byte 8 is entered and always returns 1; byc must have succeeded
    /// on the same object first.
    /// </summary>
    internal static unsafe int byg(CCriticalSection* self)
    {
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)((int*)self + 2));
        return 1;
    }

    /// <summary>
    /// This overload ignores dwTimeout and waits without limit, exactly like the overload above.
    /// </summary>
    internal static unsafe int byg(CCriticalSection* self, uint dwTimeout)
    {
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)((int*)self + 2));
        return 1;
    }

    /// <summary>
    /// Leaves the section that byg entered and returns 1; each byg call needs one matching byh on
    /// the same thread.
    /// </summary>
    internal static unsafe int byh(CCriticalSection* self)
    {
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)((int*)self + 2));
        return 1;
    }

    internal static unsafe ALERT_SCOPE* byp(ALERT_SCOPE* self)
    {
        return self;
    }

    /// <summary>
    /// Stores the enum as the object's first 32-bit word and returns self; byr through byv repeat
    /// this pattern for their own flag types.
    /// </summary>
    internal static unsafe ALERT_TYPE* byq(ALERT_TYPE* self, ALERT_TYPE._ENUM value)
    {
        *(int*)self = (int)value;
        return self;
    }

    internal static unsafe SEND_MAIL_FLAG* byr(SEND_MAIL_FLAG* self, SEND_MAIL_FLAG.__Enum value)
    {
        *(int*)self = (int)value;
        return self;
    }

    internal static unsafe POPUP_FLAG* bys(POPUP_FLAG* self, POPUP_FLAG.__Enum value)
    {
        *(int*)self = (int)value;
        return self;
    }

    internal static unsafe MAIL_DETAIL_FLAG* byt(MAIL_DETAIL_FLAG* self, MAIL_DETAIL_FLAG.__Enum value)
    {
        *(int*)self = (int)value;
        return self;
    }

    internal static unsafe POP_DETAIL_FLAG* byu(POP_DETAIL_FLAG* self, POP_DETAIL_FLAG.__Enum value)
    {
        *(int*)self = (int)value;
        return self;
    }

    internal static unsafe RECEIVE_UNDER_FLAG* byv(RECEIVE_UNDER_FLAG* self, RECEIVE_UNDER_FLAG.__Enum value)
    {
        *(int*)self = (int)value;
        return self;
    }

    /// <summary>
    /// Constructs nothing and returns self unchanged, as bze, bzf, bzo, bzt, bzy, cad, caq, car and
    /// cas do for their types.
    /// </summary>
    internal static unsafe APP_ALERT_FLAG* byw(APP_ALERT_FLAG* self)
    {
        return self;
    }

    /// <summary>
    /// Writes the fixed code 10 into the caller's ALERT_TYPE without reading self. The record kinds
    /// below write 4, 1, 8, 7, 2, 3, 11 and 6, and all of these codes are distinct.
    /// </summary>
    internal static unsafe ALERT_TYPE* byx(tagAPPLISTRUCT* self, ALERT_TYPE* alertType)
    {
        *(int*)alertType = 10;
        return alertType;
    }

    /// <summary>
    /// Copy-assigns in two steps: bzd copies the shared base part, then cig copies the member at
    /// int offset 15 (byte 60). Bytes 0 to 59 are the base, matching the 60 bytes that cfm frees.
    /// </summary>
    internal static unsafe tagAPPLISTRUCT* byz(tagAPPLISTRUCT* self, tagAPPLISTRUCT* _app)
    {
        bzd((tagALERTSETTINGBASE*)self, (tagALERTSETTINGBASE*)_app);
        cig((jp*)((int*)self + 15), (jp*)((int*)_app + 15));
        return self;
    }

    /// <summary>
    /// Destroys only the member at int offset 14 (byte 56) through eqc and never frees the object,
    /// unlike cfm.
    /// </summary>
    internal static unsafe void bzc(tagALERTSETTINGBASE* self)
    {
        eqc((bq*)((int*)self + 14));
    }

    internal static unsafe DEVICE_ALERT_FLAG* bze(DEVICE_ALERT_FLAG* self)
    {
        return self;
    }

    internal static unsafe DEVICE_COMPARE_MOD* bzf(DEVICE_COMPARE_MOD* self)
    {
        return self;
    }

    internal static unsafe ALERT_TYPE* bzg(tagDEVICESTRUCT* self, ALERT_TYPE* alertType)
    {
        *(int*)alertType = 4;
        return alertType;
    }

    /// <summary>
    /// Same two-step copy as byz, with the member at byte 60 copied through cil.
    /// </summary>
    internal static unsafe tagDEVICESTRUCT* bzi(tagDEVICESTRUCT* self, tagDEVICESTRUCT* _device)
    {
        bzd((tagALERTSETTINGBASE*)self, (tagALERTSETTINGBASE*)_device);
        cil((jq*)((int*)self + 15), (jq*)((int*)_device + 15));
        return self;
    }

    internal static unsafe ALERT_TYPE* bzk(tagWEBSTRUCT* self, ALERT_TYPE* alertType)
    {
        *(int*)alertType = 1;
        return alertType;
    }

    /// <summary>
    /// Same two-step copy, with the byte-60 member copied through ciq.
    /// </summary>
    internal static unsafe tagWEBSTRUCT* bzm(tagWEBSTRUCT* self, tagWEBSTRUCT* _web)
    {
        bzd((tagALERTSETTINGBASE*)self, (tagALERTSETTINGBASE*)_web);
        ciq((jr*)((int*)self + 15), (jr*)((int*)_web + 15));
        return self;
    }

    internal static unsafe PROCESS_ALERT_FLAG* bzo(PROCESS_ALERT_FLAG* self)
    {
        return self;
    }

    internal static unsafe ALERT_TYPE* bzp(tagPROCESSSTRUCT* self, ALERT_TYPE* alertType)
    {
        *(int*)alertType = 8;
        return alertType;
    }

    /// <summary>
    /// Same two-step copy, with the byte-60 member copied through civ.
    /// </summary>
    internal static unsafe tagPROCESSSTRUCT* bzr(tagPROCESSSTRUCT* self, tagPROCESSSTRUCT* _process)
    {
        bzd((tagALERTSETTINGBASE*)self, (tagALERTSETTINGBASE*)_process);
        civ((js*)((int*)self + 15), (js*)((int*)_process + 15));
        return self;
    }

    internal static unsafe SERVICE_ALERT_FLAG* bzt(SERVICE_ALERT_FLAG* self)
    {
        return self;
    }

    internal static unsafe ALERT_TYPE* bzu(tagSERVICESTRUCT* self, ALERT_TYPE* alertType)
    {
        *(int*)alertType = 7;
        return alertType;
    }

    /// <summary>
    /// Same two-step copy, with the byte-60 member copied through cja.
    /// </summary>
    internal static unsafe tagSERVICESTRUCT* bzw(tagSERVICESTRUCT* self, tagSERVICESTRUCT* _service)
    {
        bzd((tagALERTSETTINGBASE*)self, (tagALERTSETTINGBASE*)_service);
        cja((jt*)((int*)self + 15), (jt*)((int*)_service + 15));
        return self;
    }

    internal static unsafe PRINT_COMPARE_MOD* bzy(PRINT_COMPARE_MOD* self)
    {
        return self;
    }

    internal static unsafe ALERT_TYPE* bzz(tagPRINTSTRUCT* self, ALERT_TYPE* alertType)
    {
        *(int*)alertType = 2;
        return alertType;
    }

    /// <summary>
    /// This record has an extra plain word at int offset 15, which is copied by value. Its array
    /// member therefore sits one word later, at int offset 16 (byte 64), and goes through cjf.
    /// </summary>
    internal static unsafe tagPRINTSTRUCT* cab(tagPRINTSTRUCT* self, tagPRINTSTRUCT* _print)
    {
        bzd((tagALERTSETTINGBASE*)self, (tagALERTSETTINGBASE*)_print);
        *((int*)self + 15) = *((int*)_print + 15);
        cjf((ju*)((int*)self + 16), (ju*)((int*)_print + 16));
        return self;
    }

    internal static unsafe ACCOUNT_COMPARE_MOD* cad(ACCOUNT_COMPARE_MOD* self)
    {
        return self;
    }

    internal static unsafe ALERT_TYPE* cae(tagACCOUNTSTRUCT* self, ALERT_TYPE* alertType)
    {
        *(int*)alertType = 3;
        return alertType;
    }

    /// <summary>
    /// Same two-step copy, with the byte-60 member copied through cjk.
    /// </summary>
    internal static unsafe tagACCOUNTSTRUCT* cag(tagACCOUNTSTRUCT* self, tagACCOUNTSTRUCT* _account)
    {
        bzd((tagALERTSETTINGBASE*)self, (tagALERTSETTINGBASE*)_account);
        cjk((jv*)((int*)self + 15), (jv*)((int*)_account + 15));
        return self;
    }

    internal static unsafe ALERT_TYPE* cai(tagPERFALERTSTRUCT* self, ALERT_TYPE* alertType)
    {
        *(int*)alertType = 11;
        return alertType;
    }

    /// <summary>
    /// Same teardown as bzc: only the word-14 member is destroyed through eqc.
    /// </summary>
    internal static unsafe void cam(tagPERFALERTSTRUCT* self)
    {
        eqc((bq*)((int*)self + 14));
    }

    internal static unsafe EVENT_LOG_CLASS* caq(EVENT_LOG_CLASS* self)
    {
        return self;
    }

    internal static unsafe EVENT_LOG_TYPE* car(EVENT_LOG_TYPE* self)
    {
        return self;
    }

    internal static unsafe EVENT_ALERT_COMPARE_MOD* cas(EVENT_ALERT_COMPARE_MOD* self)
    {
        return self;
    }

    internal static unsafe ALERT_TYPE* cau(tagEVENTALERTSETTING* self, ALERT_TYPE* alertType)
    {
        *(int*)alertType = 6;
        return alertType;
    }

    /// <summary>
    /// Copies a record made of a plain word 0, a bq member at word 1, a plain word 2 and a
    /// CStringArray at word 3. The two members go through epw and epz before words 0 and 2 are
    /// copied by value.
    /// </summary>
    internal static unsafe tagANTIVIRUSSTRUCT* cba(tagANTIVIRUSSTRUCT* self, tagANTIVIRUSSTRUCT* _virus)
    {
        epw((CStringArray*)((int*)self + 3), (CStringArray*)((int*)_virus + 3));
        epz((bq*)((int*)self + 1), (bq*)((int*)_virus + 1));
        *(int*)self = *(int*)_virus;
        *((int*)self + 2) = *((int*)_virus + 2);
        return self;
    }

    /// <summary>
    /// Copies the kf member at word 1 through ckq, then the bq member at word 0 through epz, and
    /// returns self.
    /// </summary>
    internal static unsafe tagDirectoryProperty* cbf(tagDirectoryProperty* self, tagDirectoryProperty* _directoryProperty)
    {
        ckq((kf*)((int*)self + 1), (kf*)((int*)_directoryProperty + 1));
        epz((bq*)self, (bq*)_directoryProperty);
        return self;
    }

    /// <summary>
    /// Passes one address as both arguments to cmn, viewed as the two types that share the start of
    /// the object.
    /// </summary>
    internal static unsafe void cbh(std.ea* self)
    {
        cmn((std.hh*)self, (std.hi*)self);
    }

    /// <summary>
    /// Views the object as ez and calls cff. This method and the ten that follow it, down to ccx,
    /// share that body, so all eleven types must begin with the ez layout.
    /// </summary>
    internal static unsafe void ccd(ej* self)
    {
        cff((ez*)self);
    }

    internal static unsafe void ccf(ek* self)
    {
        cff((ez*)self);
    }

    internal static unsafe void cch(el* self)
    {
        cff((ez*)self);
    }

    internal static unsafe void ccj(em* self)
    {
        cff((ez*)self);
    }

    internal static unsafe void ccl(en* self)
    {
        cff((ez*)self);
    }

    internal static unsafe void ccn(eo* self)
    {
        cff((ez*)self);
    }

    internal static unsafe void ccp(ep* self)
    {
        cff((ez*)self);
    }

    internal static unsafe void ccr(eq* self)
    {
        cff((ez*)self);
    }

    internal static unsafe void cct(er* self)
    {
        cff((ez*)self);
    }

    internal static unsafe void ccv(es* self)
    {
        cff((ez*)self);
    }

    internal static unsafe void ccx(et* self)
    {
        cff((ez*)self);
    }

    /// <summary>
    /// Returns the object's second 32-bit word.
    /// </summary>
    internal static unsafe int cdj(Counter* self)
    {
        return *((int*)self + 1);
    }

    /// <summary>
    /// Byte offset 20 of an EVENTLOGRECORD holds its EventID, and masking keeps the low 16 bits, so
    /// 0x40000064 gives 100.
    /// </summary>
    internal static unsafe int cdv(CLogonoffEvtlog* self, _EVENTLOGRECORD* hEventLogonoff)
    {
        return *(int*)((sbyte*)hEventLogonoff + 20) & 0xFFFF;
    }

    /// <summary>
    /// Accepts any key and value and reports true; cfd and cfe likewise return true without reading
    /// their arguments.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cfc(ez* self, uint* key, tagALERTSETTINGBASE** newValue)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cfd(ez* self, uint* key)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cfe(ez* self)
    {
        return true;
    }

    /// <summary>
    /// Assigns through cgh, which does nothing when both pointers are the same.
    /// </summary>
    internal static unsafe std.ea* cfh(std.ea* self, std.ea* _Right)
    {
        cgh((std.cw*)self, (std.cw*)_Right);
        return self;
    }

    /// <summary>
    /// Zeroes both words before asking cnf for word 0, so the count in word 1 starts at 0 and word
    /// 0 holds whatever cnf returns for this object.
    /// </summary>
    internal static unsafe std.ea* cfi(std.ea* self)
    {
        *(int*)self = 0;
        *((int*)self + 1) = 0;
        *(int*)self = cnf((std.hi*)self);
        return self;
    }

    internal static unsafe void cfj(std.cw* self)
    {
        cmn((std.hh*)self, (std.hi*)self);
    }

    /// <summary>
    /// Always destroys the byte-56 member through eqc first. The 60-byte object is freed only when
    /// bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* cfm(tagALERTSETTINGBASE* self, uint flags)
    {
        eqc((bq*)((int*)self + 14));
        if ((flags & 1u) != 0)
        {
            delete(self, 60u);
        }

        // Returns the original address whether or not the object was freed.
        return self;
    }

    /// <summary>
    /// Sets the node word to 0, so the iterator refers to no node.
    /// </summary>
    internal static unsafe std.gi* cfn(std.gi* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe std.gj* cfo(std.gj* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Passes the same address as both of cmq's arguments; cge below does the same for std.he.
    /// </summary>
    internal static unsafe void cfq(std.gk* self)
    {
        cmq((std.ie*)self, (std.ig*)self);
    }

    internal static unsafe void cfr(std.gp* self)
    {
    }

    internal static unsafe void cfs(std.gt* self)
    {
    }

    /// <summary>
    /// The iterator's first word is a node address, and the element is stored 16 bytes into the
    /// node, so a node at 0x1000 yields 0x1010. cgw, cgz and cht compute the same address.
    /// </summary>
    internal static unsafe std.gv* cfu(std.gi* self)
    {
        return (std.gv*)(*(int*)self + 16);
    }

    /// <summary>
    /// Two iterators are unequal when their node words differ; cgx below returns the exact
    /// opposite.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cfv(std.gj* self, std.gj* _Right)
    {
        return *(int*)self != *(int*)_Right;
    }

    internal static unsafe std.gw* cfw(std.gw* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Builds the iterator from the node address held in word 1 of the ez object.
    /// </summary>
    internal static unsafe std.gi* cfz(ez* self, std.gi* iterator)
    {
        *(int*)iterator = *((int*)self + 1);
        return iterator;
    }

    /// <summary>
    /// Same setup as cfi, except that word 0 comes from cnm.
    /// </summary>
    internal static unsafe std.gk* cgd(std.gk* self)
    {
        *(int*)self = 0;
        *((int*)self + 1) = 0;
        *(int*)self = cnm((std.ig*)self);
        return self;
    }

    internal static unsafe void cge(std.he* self)
    {
        cmq((std.ie*)self, (std.ig*)self);
    }

    internal static unsafe std.hh* cgf(std.cw* self)
    {
        return (std.hh*)self;
    }

    internal static unsafe std.hi* cgg(std.cw* self)
    {
        return (std.hi*)self;
    }

    /// <summary>
    /// When self and _Right are the same, nothing is done. Otherwise chz would empty self, which is
    /// also the source, before cnh reads from it.
    /// </summary>
    internal static unsafe std.cw* cgh(std.cw* self, std.cw* _Right)
    {
        if (self != _Right)
        {
            chz(self);
            cnh(self, _Right, default);
        }

        return self;
    }

    /// <summary>
    /// _Parg is never read; the construction matches cfi.
    /// </summary>
    internal static unsafe std.cw* cgi(std.cw* self, std.hj* _Parg)
    {
        *(int*)self = 0;
        *((int*)self + 1) = 0;
        *(int*)self = cnf((std.hi*)self);
        return self;
    }

    /// <summary>
    /// Returns self viewed as std.hl with no adjustment; ewh does the same.
    /// </summary>
    internal static unsafe std.hl* cgj(std.dy* self)
    {
        return (std.hl*)self;
    }

    internal static unsafe std.hl* ewh(std.dy* self)
    {
        return (std.hl*)self;
    }

    /// <summary>
    /// Makes the string empty in its inline buffer: the size in word 4 becomes 0, the capacity in
    /// word 5 becomes 15, and the first byte becomes the terminating zero.
    /// </summary>
    internal static unsafe void cgl(std.dy* self)
    {
        *((int*)self + 4) = 0;
        *((int*)self + 5) = 15;
        *(sbyte*)self = 0;
    }

    internal static unsafe void cgo(std.gt._Bxty* self)
    {
    }

    /// <summary>
    /// A capacity of 16 or more means the characters live in a separate block whose address is in
    /// word 0; below 16 they are stored inline from byte 0. With capacity 15 the object's own
    /// address is returned, and with capacity 31 the stored pointer is returned.
    /// </summary>
    internal static unsafe sbyte* cgp(std.gt* self)
    {
        sbyte* text = (sbyte*)self;
        if (16u <= (uint)*((int*)self + 5))
        {
            text = *(sbyte**)self;
        }

        return text;
    }

    internal static unsafe std.hl* cgq(std.hl* self, std.hl* _Al)
    {
        return self;
    }

    internal static unsafe sbyte* cgr(std.hl* self, uint _Count)
    {
        void* memory;
        if (_Count >= 4096u)
        {
            memory = ctv(_Count);
        }
        else if (_Count != 0)
        {
            memory = @new(_Count);
        }
        else
        {
            memory = null;
        }

        return (sbyte*)memory;
    }

    /// <summary>
    /// Returns the pointer to the larger value; on a tie such as 5 and 5, the left pointer is
    /// returned.
    /// </summary>
    internal static unsafe uint* cgs(uint* _Left, uint* _Right)
    {
        return (*_Left >= *_Right) ? _Left : _Right;
    }

    internal static unsafe std.gv* cgv(std.gv* _Val)
    {
        return _Val;
    }

    internal static unsafe std.gv* cgw(std.gi* self)
    {
        return (std.gv*)(*(int*)self + 16);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cgx(std.gj* self, std.gj* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }

    /// <summary>
    /// Advances the iterator in place through chu, then returns the same iterator.
    /// </summary>
    internal static unsafe std.gj* cgy(std.gj* self)
    {
        chu((std.gw*)self);
        return self;
    }

    internal static unsafe std.gv* cgz(std.gj* self)
    {
        return (std.gv*)(*(int*)self + 16);
    }

    internal static unsafe std.ie* chc(std.he* self)
    {
        return (std.ie*)self;
    }

    internal static unsafe std.ig* chd(std.he* self)
    {
        return (std.ig*)self;
    }

    /// <summary>
    /// Sets the iterator's node word to whatever cnc returns for the key; the key is passed by
    /// pointer.
    /// </summary>
    internal static unsafe std.gj* che(std.he* self, std.gj* iterator, uint* _Keyval)
    {
        *(int*)iterator = cnc(self, _Keyval);
        return iterator;
    }

    /// <summary>
    /// Empties a list by passing the head's word 1 to cnd, then pointing the head's three link
    /// words back at the head and setting the count in word 1 to 0.
    /// </summary>
    internal static unsafe void chf(std.he* self)
    {
        std.ir* head = (std.ir*)*(int*)self;
        cnd((std.ie*)self, (std.ig*)self, (std.ir*)*((int*)head + 1));
        *((int*)head + 1) = (int)head;
        *(int*)head = (int)head;
        *((int*)head + 2) = (int)head;
        *((int*)self + 1) = 0;
    }

    /// <summary>
    /// Both overloads return an iterator positioned on the head node whose address is in word 0.
    /// </summary>
    internal static unsafe std.gj* chg(std.he* self, std.gj* iterator)
    {
        *(int*)iterator = *(int*)self;
        return iterator;
    }

    internal static unsafe std.gi* chg(std.he* self, std.gi* iterator)
    {
        *(int*)iterator = *(int*)self;
        return iterator;
    }

    /// <summary>
    /// _Parg is never read; the construction matches cgd.
    /// </summary>
    internal static unsafe std.he* chi(std.he* self, std.ih* _Parg)
    {
        *(int*)self = 0;
        *((int*)self + 1) = 0;
        *(int*)self = cnm((std.ig*)self);
        return self;
    }

    internal static unsafe std.hi* chj(std.ik* self)
    {
        return (std.hi*)self;
    }

    /// <summary>
    /// Only refreshes word 0 from cnf and leaves the count in word 1 as it was.
    /// </summary>
    internal static unsafe void chk(std.cw* self)
    {
        *(int*)self = cnf((std.hi*)self);
    }

    /// <summary>
    /// Unlike cgh, there is no self-assignment check, so self and _Right must be different objects.
    /// </summary>
    internal static unsafe void chl(std.cw* self, std.cw* _Right, std.cl tag)
    {
        chz(self);
        cnh(self, _Right, default);
    }

    internal static unsafe std.hl* chm(std.gp* self)
    {
        return (std.hl*)self;
    }

    internal static unsafe std.hl* ewl(std.gp* self)
    {
        return (std.hl*)self;
    }

    internal static unsafe void chn(std.dy* self, std.dy* _Right)
    {
    }

    /// <summary>
    /// Returns int.MaxValue whatever self holds; cia below returns uint.MaxValue.
    /// </summary>
    internal static unsafe uint cho(std.dy* self)
    {
        return int.MaxValue;
    }

    /// <summary>
    /// True when the capacity in word 5 is 16 or more, the same test cgp uses to choose the
    /// separate block.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool chq(std.gt* self)
    {
        return 16u <= (uint)*((int*)self + 5);
    }

    /// <summary>
    /// Copies exactly one byte from _Right to _Left.
    /// </summary>
    internal static unsafe void chr(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    /// <summary>
    /// Stores the node address as the iterator's only word; the list argument is not kept. cfn and
    /// cfw below do the same.
    /// </summary>
    internal static unsafe std.gj* cfo(std.gj* self, std.ir* node, std.ie* list)
    {
        *(int*)self = (int)node;
        return self;
    }

    internal static unsafe std.gi* cfn(std.gi* self, std.ir* node, std.ie* list)
    {
        *(int*)self = (int)node;
        return self;
    }

    internal static unsafe std.gv* chs(std.gv* _Val)
    {
        return _Val;
    }

    internal static unsafe std.gv* cht(std.gj* self)
    {
        return (std.gv*)(*(int*)self + 16);
    }

    internal static unsafe std.gw* cfw(std.gw* self, std.ir* _Pnode, std.ie* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    internal static unsafe std.ig* chv(std.iz* self)
    {
        return (std.ig*)self;
    }

    internal static unsafe void chw(std.ie* self, std.ir* _Ptr)
    {
    }

    internal static unsafe std.ie* ewj(std.he* self)
    {
        return (std.ie*)self;
    }

    /// <summary>
    /// Re-fetches word 0 from cnm without changing the count word.
    /// </summary>
    internal static unsafe void chx(std.he* self)
    {
        *(int*)self = cnm((std.ig*)self);
    }

    internal static unsafe std.hi* ewg(std.cw* self)
    {
        return (std.hi*)self;
    }

    internal static unsafe std.hj* chy(std.cw* self)
    {
        return (std.hj*)self;
    }

    internal static unsafe std.hj* ewm(std.cw* self)
    {
        return (std.hj*)self;
    }

    /// <summary>
    /// Empties a tree by walking from the node in the head's word 1. For each node whose byte 13 is
    /// zero, the word at node offset 8 goes to cnn, the walk moves to the node at offset 0, and the
    /// visited node is passed to cuf. Afterwards the head's three links point at the head and the
    /// count in word 1 is 0.
    /// </summary>
    internal static unsafe void chz(std.cw* self)
    {
        std.jd* head = (std.jd*)*(int*)self;
        std.jd* node = (std.jd*)*((int*)head + 1);
        // The test runs before the do-while, so a starting node whose byte 13 is nonzero is never
        // visited.
        if (*((sbyte*)node + 13) == 0)
        {
            do
            {
                cnn((std.hh*)self, (std.hi*)self, (int*)*((int*)node + 2));
                std.jd* erased = node;
                // The next address is read before erased goes to cuf, so the walk never reads a
                // node after handing it on.
                node = (std.jd*)*(int*)node;
                cuf((std.hi*)self, erased);
            }
            while (*((sbyte*)node + 13) == 0);
        }

        *((int*)head + 1) = (int)head;
        *(int*)head = (int)head;
        *((int*)head + 2) = (int)head;
        *((int*)self + 1) = 0;
    }

    internal static unsafe uint cia(std.hl* allocator)
    {
        return uint.MaxValue;
    }

    internal static unsafe std.hj* cic(std.jc* self)
    {
        return (std.hj*)self;
    }

    internal static unsafe std.hj* ewn(std.jc* self)
    {
        return (std.hj*)self;
    }

    internal static unsafe std.hi* ewk(std.ik* self)
    {
        return (std.hi*)self;
    }

    internal static unsafe void cid(std.hh* self, std.jd* _Ptr)
    {
    }

    /// <summary>
    /// Resizes the array to 0 elements through cqk.
    /// </summary>
    internal static unsafe void cif(jp* self)
    {
        cqk(self, 0, -1);
    }

    /// <summary>
    /// When self and src differ, resizes self to src's count in word 2, then passes self's data
    /// word, src's data word and that count to crm. Self's word 1 is read after the resize, so crm
    /// receives the storage as it is once resized.
    /// </summary>
    internal static unsafe void cig(jp* self, jp* src)
    {
        if (self != src)
        {
            cqk(self, *((int*)src + 2), -1);
            crm(*((int*)self + 1), *((int*)src + 1), *((int*)src + 2));
        }
    }

    /// <summary>
    /// Serializes the array through the archive.
    /// </summary>
    internal static unsafe void cii(jp* self, CArchive* archive)
    {
        // Bit 0 of the archive's word 6 clear: the current count from word 2 is written through
        // epp.
        if ((*((int*)archive + 6) & 1) == 0)
        {
            epp(archive, (uint)(*((int*)self + 2)));
        }
        else
        {
            // Bit 0 set: a count is read through epo and the array is resized to it, so crn below
            // gets storage that already matches the count.
            uint count = epo(archive);
            cqk(self, (int)count, -1);
        }

        // On both paths, crn receives the archive, the data pointer in word 1 and the count in
        // word 2.
        crn(archive, *((int*)self + 1), *((int*)self + 2));
    }

    /// <summary>
    /// Resizes the jq array to 0 through cql.
    /// </summary>
    internal static unsafe void cik(jq* self)
    {
        cql(self, 0, -1);
    }

    /// <summary>
    /// Same copy as cig: resize through cql, then element copy through cro.
    /// </summary>
    internal static unsafe void cil(jq* self, jq* src)
    {
        if (self != src)
        {
            cql(self, *((int*)src + 2), -1);
            cro(*((int*)self + 1), *((int*)src + 1), *((int*)src + 2));
        }
    }

    /// <summary>
    /// Same serialization as cii: the count goes through epp or epo, the resize through cql, and
    /// the elements through crp.
    /// </summary>
    internal static unsafe void cin(jq* self, CArchive* archive)
    {
        if ((*((int*)archive + 6) & 1) == 0)
        {
            epp(archive, (uint)(*((int*)self + 2)));
        }
        else
        {
            uint count = epo(archive);
            cql(self, (int)count, -1);
        }

        crp(archive, *((int*)self + 1), *((int*)self + 2));
    }

    /// <summary>
    /// Resizes the jr array to 0 through cqm.
    /// </summary>
    internal static unsafe void cip(jr* self)
    {
        cqm(self, 0, -1);
    }

    /// <summary>
    /// Same copy as cig, using cqm and crq.
    /// </summary>
    internal static unsafe void ciq(jr* self, jr* src)
    {
        if (self != src)
        {
            cqm(self, *((int*)src + 2), -1);
            crq(*((int*)self + 1), *((int*)src + 1), *((int*)src + 2));
        }
    }

    /// <summary>
    /// Same serialization as cii, using cqm and crr.
    /// </summary>
    internal static unsafe void cis(jr* self, CArchive* archive)
    {
        if ((*((int*)archive + 6) & 1) == 0)
        {
            epp(archive, (uint)(*((int*)self + 2)));
        }
        else
        {
            uint count = epo(archive);
            cqm(self, (int)count, -1);
        }

        crr(archive, *((int*)self + 1), *((int*)self + 2));
    }

    /// <summary>
    /// Resizes the js array to 0 through cqn.
    /// </summary>
    internal static unsafe void ciu(js* self)
    {
        cqn(self, 0, -1);
    }

    /// <summary>
    /// Same copy as cig, using cqn and crs.
    /// </summary>
    internal static unsafe void civ(js* self, js* src)
    {
        if (self != src)
        {
            cqn(self, *((int*)src + 2), -1);
            crs(*((int*)self + 1), *((int*)src + 1), *((int*)src + 2));
        }
    }

    /// <summary>
    /// Same serialization as cii, using cqn and crt.
    /// </summary>
    internal static unsafe void cix(js* self, CArchive* archive)
    {
        if ((*((int*)archive + 6) & 1) == 0)
        {
            epp(archive, (uint)(*((int*)self + 2)));
        }
        else
        {
            uint count = epo(archive);
            cqn(self, (int)count, -1);
        }

        crt(archive, *((int*)self + 1), *((int*)self + 2));
    }

    /// <summary>
    /// Resizes the jt array to 0 through cqo.
    /// </summary>
    internal static unsafe void ciz(jt* self)
    {
        cqo(self, 0, -1);
    }

    /// <summary>
    /// Same copy as cig, using cqo and cru.
    /// </summary>
    internal static unsafe void cja(jt* self, jt* src)
    {
        if (self != src)
        {
            cqo(self, *((int*)src + 2), -1);
            cru(*((int*)self + 1), *((int*)src + 1), *((int*)src + 2));
        }
    }

    /// <summary>
    /// Same serialization as cii, using cqo and crv.
    /// </summary>
    internal static unsafe void cjc(jt* self, CArchive* archive)
    {
        if ((*((int*)archive + 6) & 1) == 0)
        {
            epp(archive, (uint)(*((int*)self + 2)));
        }
        else
        {
            uint count = epo(archive);
            cqo(self, (int)count, -1);
        }

        crv(archive, *((int*)self + 1), *((int*)self + 2));
    }

    /// <summary>
    /// Resizes the ju array to 0 through cqp.
    /// </summary>
    internal static unsafe void cje(ju* self)
    {
        cqp(self, 0, -1);
    }

    /// <summary>
    /// Same copy as cig, using cqp and crw.
    /// </summary>
    internal static unsafe void cjf(ju* self, ju* src)
    {
        if (self != src)
        {
            cqp(self, *((int*)src + 2), -1);
            crw(*((int*)self + 1), *((int*)src + 1), *((int*)src + 2));
        }
    }

    /// <summary>
    /// Same serialization as cii, using cqp and crx.
    /// </summary>
    internal static unsafe void cjh(ju* self, CArchive* archive)
    {
        if ((*((int*)archive + 6) & 1) == 0)
        {
            epp(archive, (uint)(*((int*)self + 2)));
        }
        else
        {
            uint count = epo(archive);
            cqp(self, (int)count, -1);
        }

        crx(archive, *((int*)self + 1), *((int*)self + 2));
    }

    /// <summary>
    /// Resizes the jv array to 0 through cqq.
    /// </summary>
    internal static unsafe void cjj(jv* self)
    {
        cqq(self, 0, -1);
    }

    /// <summary>
    /// Same copy as cig, using cqq and cry.
    /// </summary>
    internal static unsafe void cjk(jv* self, jv* src)
    {
        if (self != src)
        {
            cqq(self, *((int*)src + 2), -1);
            cry(*((int*)self + 1), *((int*)src + 1), *((int*)src + 2));
        }
    }

    /// <summary>
    /// Same serialization as cii, using cqq and crz.
    /// </summary>
    internal static unsafe void cjm(jv* self, CArchive* archive)
    {
        if ((*((int*)archive + 6) & 1) == 0)
        {
            epp(archive, (uint)(*((int*)self + 2)));
        }
        else
        {
            uint count = epo(archive);
            cqq(self, (int)count, -1);
        }

        crz(archive, *((int*)self + 1), *((int*)self + 2));
    }

    /// <summary>
    /// Same serialization as cii for jw: the resize goes through cqr and the elements through csb.
    /// </summary>
    internal static unsafe void cjq(jw* self, CArchive* archive)
    {
        if ((*((int*)archive + 6) & 1) == 0)
        {
            epp(archive, (uint)(*((int*)self + 2)));
        }
        else
        {
            uint count = epo(archive);
            cqr(self, (int)count, -1);
        }

        csb(archive, *((int*)self + 1), *((int*)self + 2));
    }

    /// <summary>
    /// Same serialization as cii for jx, using cqs and csd.
    /// </summary>
    internal static unsafe void cju(jx* self, CArchive* archive)
    {
        if ((*((int*)archive + 6) & 1) == 0)
        {
            epp(archive, (uint)(*((int*)self + 2)));
        }
        else
        {
            uint count = epo(archive);
            cqs(self, (int)count, -1);
        }

        csd(archive, *((int*)self + 1), *((int*)self + 2));
    }

    /// <summary>
    /// Same guarded copy as cig for jy: cqt resizes to src's count before cse receives both data
    /// words.
    /// </summary>
    internal static unsafe void cjw(jy* self, jy* src)
    {
        if (self != src)
        {
            cqt(self, *((int*)src + 2), -1);
            cse(*((int*)self + 1), *((int*)src + 1), *((int*)src + 2));
        }
    }

    /// <summary>
    /// Same serialization as cii, using cqt and csf.
    /// </summary>
    internal static unsafe void cjy(jy* self, CArchive* archive)
    {
        if ((*((int*)archive + 6) & 1) == 0)
        {
            epp(archive, (uint)(*((int*)self + 2)));
        }
        else
        {
            uint count = epo(archive);
            cqt(self, (int)count, -1);
        }

        csf(archive, *((int*)self + 1), *((int*)self + 2));
    }

    /// <summary>
    /// Same guarded copy for jz, using cqu and csg.
    /// </summary>
    internal static unsafe void cka(jz* self, jz* src)
    {
        if (self != src)
        {
            cqu(self, *((int*)src + 2), -1);
            csg(*((int*)self + 1), *((int*)src + 1), *((int*)src + 2));
        }
    }

    /// <summary>
    /// Same serialization as cii, using cqu and csh.
    /// </summary>
    internal static unsafe void ckc(jz* self, CArchive* archive)
    {
        if ((*((int*)archive + 6) & 1) == 0)
        {
            epp(archive, (uint)(*((int*)self + 2)));
        }
        else
        {
            uint count = epo(archive);
            cqu(self, (int)count, -1);
        }

        csh(archive, *((int*)self + 1), *((int*)self + 2));
    }

    /// <summary>
    /// Same guarded copy for ka, using cqv and csi.
    /// </summary>
    internal static unsafe void cke(ka* self, ka* src)
    {
        if (self != src)
        {
            cqv(self, *((int*)src + 2), -1);
            csi(*((int*)self + 1), *((int*)src + 1), *((int*)src + 2));
        }
    }

    /// <summary>
    /// Same serialization as cii, using cqv and csj.
    /// </summary>
    internal static unsafe void ckg(ka* self, CArchive* archive)
    {
        if ((*((int*)archive + 6) & 1) == 0)
        {
            epp(archive, (uint)(*((int*)self + 2)));
        }
        else
        {
            uint count = epo(archive);
            cqv(self, (int)count, -1);
        }

        csj(archive, *((int*)self + 1), *((int*)self + 2));
    }

    /// <summary>
    /// Same guarded copy for kb, using cqw and csk.
    /// </summary>
    internal static unsafe void cki(kb* self, kb* src)
    {
        if (self != src)
        {
            cqw(self, *((int*)src + 2), -1);
            csk(*((int*)self + 1), *((int*)src + 1), *((int*)src + 2));
        }
    }

    /// <summary>
    /// Same serialization as cii, using cqw and csl.
    /// </summary>
    internal static unsafe void ckk(kb* self, CArchive* archive)
    {
        if ((*((int*)archive + 6) & 1) == 0)
        {
            epp(archive, (uint)(*((int*)self + 2)));
        }
        else
        {
            uint count = epo(archive);
            cqw(self, (int)count, -1);
        }

        csl(archive, *((int*)self + 1), *((int*)self + 2));
    }

    /// <summary>
    /// Same guarded copy for ke: cqx resizes to src's count in word 2 before csm receives both data
    /// words and that count.
    /// </summary>
    internal static unsafe void ckm(ke* self, ke* src)
    {
        if (self != src)
        {
            cqx(self, *((int*)src + 2), -1);
            csm(*((int*)self + 1), *((int*)src + 1), *((int*)src + 2));
        }
    }
}
