// The module's own types. The routines reach every field through int offsets of the 32-bit
// layout (see ../README.md), so these declare no fields.

internal struct tagALERTSETTINGBASE { }
internal struct tagALERTSTRUCT { }
internal struct tagAPPLISTRUCT { }
internal struct tagDEVICESTRUCT { }
internal struct tagWEBSTRUCT { }
internal struct tagPROCESSSTRUCT { }
internal struct tagSERVICESTRUCT { }
/// <summary>
/// 84 bytes: ints 1-13 are plain fields, a CString sits at int 14 and an item array (ju) at int 16.
/// caa builds a copy; cac releases the items and then the base.
/// </summary>
internal struct tagPRINTSTRUCT { }
internal struct tagACCOUNTSTRUCT { }
internal struct tagPERFALERTSTRUCT { }
internal struct tagEVENTALERTSETTING { }
internal struct tagANTIVIRUSSTRUCT { }
internal struct tagDirectoryProperty { }
/// <summary>
/// 56 bytes of plain data, which dnc copies int by int.
/// </summary>
internal struct tagEventLogStruct { }
internal struct tagPrintStruct { }
internal struct tagLOGOFFINFOSTRUCT { }
internal struct tagPRINTINFOSTRUCT { }
/// <summary>
/// Begins with a CString word, which dql frees.
/// </summary>
internal struct tagLogoffLogStruct { }
/// <summary>
/// One 8-byte item of a ju array; the example stores a value in its first int.
/// </summary>
internal struct tagPRINTALERTSTRUCT { }

internal struct ALERT_SCOPE { }
internal struct ALERT_TYPE { internal enum _ENUM { } }
internal struct SEND_MAIL_FLAG { internal enum __Enum { } }
internal struct POPUP_FLAG { internal enum __Enum { } }
internal struct MAIL_DETAIL_FLAG { internal enum __Enum { } }
internal struct POP_DETAIL_FLAG { internal enum __Enum { } }
internal struct RECEIVE_UNDER_FLAG { internal enum __Enum { } }
internal struct APP_ALERT_FLAG { }
internal struct DEVICE_ALERT_FLAG { }
internal struct PROCESS_ALERT_FLAG { }
internal struct SERVICE_ALERT_FLAG { }
internal struct DEVICE_COMPARE_MOD { }
internal struct PRINT_COMPARE_MOD { }
internal struct ACCOUNT_COMPARE_MOD { }
internal struct EVENT_ALERT_COMPARE_MOD { }
internal struct EVENT_LOG_CLASS { }
internal struct EVENT_LOG_TYPE { }

// Typed arrays: int 0 class slot, int 1 data, int 2 count, int 3 allocated, int 4 grow step.
internal struct jp { }
internal struct jq { }
internal struct jr { }
internal struct js { }
internal struct jt { }
/// <summary>
/// cqp resizes this array as 8-byte elements.
/// </summary>
internal struct ju { }
internal struct jv { }
internal struct jw { }
internal struct jx { }
internal struct jy { }
internal struct jz { }
internal struct ka { }
internal struct kb { }
internal struct ke { }
/// <summary>
/// 8-byte elements; ckq assigns one array from another by resizing and byte copy.
/// </summary>
internal struct kf { }
/// <summary>
/// 56-byte elements, resized by dny.
/// </summary>
internal struct sw { }
/// <summary>
/// 28-byte elements, resized by doa.
/// </summary>
internal struct sx { }
/// <summary>
/// Its elements are 4-byte CString words freed on shrink; a CStringArray shares this layout.
/// </summary>
internal struct tz { }
internal struct tu { }

// Alert maps: the tree of ez sits at int 1.
internal struct ez { }
internal struct ej { }
internal struct ek { }
internal struct el { }
internal struct em { }
internal struct en { }
internal struct eo { }
internal struct ep { }
internal struct eq { }
internal struct er { }
internal struct es { }
internal struct et { }

internal struct tv { internal struct CAssoc { } internal struct CPair { } }
/// <summary>
/// A uint map: bucket table at int 1, bucket count at int 2 (17 when unset at first use), entry
/// count at int 3. Each 12-byte CAssoc holds its key, value and next link.
/// </summary>
internal struct tw { internal struct CAssoc { } internal struct CPair { } }

internal struct Counter { }
internal struct CLogonoffEvtlog { }
internal struct PrintAlertChecker { }
internal struct CLV_EventLogModuleApp { }
