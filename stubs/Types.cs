// Stand-in declarations for the outside types (C++ standard library, ATL, MFC, Win32) that the
// module's routines name. Their memory is reached through int offsets, so none declares fields.

namespace std
{
    internal struct _Container_base0 { }
    internal struct _Fake_allocator { }
    internal struct _Fake_proxy_ptr_impl { }
    internal struct _Iterator_base0 { }
    internal struct _Iterator_base12 { }
    internal struct _Zero_then_variadic_args_t { }
    internal struct cl { }
    internal struct cw { internal struct _Copy_tag { } }
    internal struct de { }
    internal struct dy { }
    internal struct ea { }
    internal struct exception_ptr { }
    internal struct gi { }
    internal struct gj { }
    internal struct gk { }
    internal struct gp { }
    internal struct gt { internal struct _Bxty { } }
    internal struct gv { }
    internal struct gw { }
    internal struct he { }
    internal struct hh { }
    internal struct hi { }
    internal struct hj { }
    internal struct hl { }
    internal struct ie { }
    internal struct ig { }
    internal struct ih { }
    internal struct ik { }
    internal struct ir { }
    internal struct iz { }
    internal struct jc { }
    internal struct jd { }
    internal struct ty { }
    internal struct ua { }
    internal struct ub { }
    internal struct uc { }
    internal struct ue { }
    internal struct uf { }
    internal struct us { }
}

namespace ATL
{
    internal struct bq { }
    internal struct CTime { }
    internal struct CTimeSpan { }
    internal struct COleDateTime { }
}

namespace r
{
    internal struct __clr_placement_new_t { }
}

namespace aa
{
    internal struct __clr_placement_new_t { }
}

/// <summary>
/// Declares no fields, unlike MFC's CArchive, which holds its file, buffer and mode; here
/// OpenArchive lays out a 28-byte block with a stream handle and a load bit.
/// </summary>
internal struct CArchive { }
internal struct CStringArray { }
internal struct CWinApp { }
internal struct CSyncObject { }
internal struct CCriticalSection { }
internal struct CPlex { }
internal struct CException { }
internal struct AFX_MSGMAP { }
internal struct __POSITION { }
internal struct _SECURITY_ATTRIBUTES { }
internal struct _EVENTLOGRECORD { }
internal struct _RTL_CRITICAL_SECTION { }
