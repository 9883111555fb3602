/*
 * Accessors and serializers for several record arrays, a pointer-based vector of 84-byte print
 * records, and a few thin Win32 and application wrappers. The array objects keep a data pointer at
 * byte offset 4 and an element count at offset 8. Index accessors bounds-check against that count
 * and compute data + index × element size, with sizes of 56, 28, 16, 12, 8 or 4 bytes.
 * Serialization writes or reads the count through a CArchive, resizes the array when loading, and
 * then moves the element bytes in chunks small enough that each byte count fits in a signed 32-bit
 * int. The vector is three pointers (begin, end, capacity end) at offsets 0, 4 and 8, all stored
 * as 32-bit ints; its helpers divide pointer differences by 84, grow capacity by half, and
 * construct with caa or clean up with cac.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Returns -1 reinterpreted as a position when the int at offset 12 is non-zero, and null when
    /// it is zero, so a null result signals there is nothing to iterate.
    /// </summary>
    internal static unsafe __POSITION* dtg(tv * h)
    {
        return (__POSITION*)(*(int*)((nint)h + 12) != 0 ? -1 : 0);
    }

    /// <summary>
    /// Reads the element count at offset 8; dtm reads the same field, so the two always return the
    /// same value.
    /// </summary>
    internal static unsafe int dtl(sw* h)
    {
        return *(int*)((nint)h + 8);
    }

    internal static unsafe int dtm(sw* h)
    {
        return *(int*)((nint)h + 8);
    }

    /// <summary>
    /// Empties the array by asking dny for a new size of zero; -1 is forwarded unchanged as dny's
    /// third argument.
    /// </summary>
    internal static unsafe void dtn(sw* h)
    {
        dny(h, 0, -1);
    }

    /// <summary>
    /// Bounds-checked access to 56-byte records: an index outside 0..count-1 raises an
    /// invalid-argument exception, and null is returned only if that call comes back.
    /// </summary>
    internal static unsafe tagEventLogStruct * dto(sw* h, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)h + 8))
        {
            // Example: index 3 gives data + 3 × 56 = data + 168.
            return (tagEventLogStruct*)(nIndex * 56 + *(int*)((nint)h + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Copy-assigns src into h: dny resizes h to src's count, then dwi copies each 56-byte record
    /// from src's buffer into h's.
    /// </summary>
    internal static unsafe void dtp(sw* h, sw* src)
    {
        // Self-assignment does nothing; with h == src, the resize and the copy would act on the
        // same buffer they read from.
        if (h != src)
        {
            dny(h, *(int*)((nint)src + 8), -1);
            dwi((tagEventLogStruct*)*(int*)((nint)h + 4), (tagEventLogStruct*)*(int*)((nint)src + 4), *(int*)((nint)src + 8));
        }
    }

    /// <summary>
    /// Serializes the 56-byte record array in both directions; bit 0 of the archive's flag word at
    /// offset 24 clear means storing, set means loading.
    /// </summary>
    internal static unsafe void dtr(sw* h, CArchive * A_0)
    {
        if ((*(int*)((nint)A_0 + 24) & 1) == 0)
        {
            epp(A_0, (uint)(*(int*)((nint)h + 8)));
        }
        else
        {
            // When loading, the count read back through epo becomes the new size, so the buffer
            // has room before dwj fills it.
            uint num = epo(A_0);
            dny(h, (int)num, -1);
        }
        // Runs in both directions: dwj writes or reads the element bytes according to the same
        // archive flag.
        dwj(A_0, (tagEventLogStruct*)*(int*)((nint)h + 4), *(int*)((nint)h + 8));
    }

    internal static unsafe int dtt(sx * h)
    {
        return *(int*)((nint)h + 8);
    }

    internal static unsafe int dtu(sx * h)
    {
        return *(int*)((nint)h + 8);
    }

    internal static unsafe void dtv(sx* h)
    {
        doa(h, 0, -1);
    }

    /// <summary>
    /// Same bounds-checked access as dto, for 28-byte records: index 2 yields data + 56.
    /// </summary>
    internal static unsafe tagPrintStruct * dtw(sx* h, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)h + 8))
        {
            return (tagPrintStruct*)(nIndex * 28 + *(int*)((nint)h + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Same store/load pattern as dtr, with doa resizing and dwk moving the 28-byte records.
    /// </summary>
    internal static unsafe void dty(sx* h, CArchive * A_0)
    {
        if ((*(int*)((nint)A_0 + 24) & 1) == 0)
        {
            epp(A_0, (uint)(*(int*)((nint)h + 8)));
        }
        else
        {
            uint num = epo(A_0);
            doa(h, (int)num, -1);
        }
        dwk(A_0, (tagPrintStruct*)*(int*)((nint)h + 4), *(int*)((nint)h + 8));
    }

    /// <summary>
    /// dvy yields the value slot for key, and newValue is written through it as a 32-bit int,
    /// keeping its bit pattern.
    /// </summary>
    internal static unsafe void dub(tw* h, uint key, uint newValue)
    {
        *(int*)dvy(h, key) = (int)newValue;
    }

    internal static unsafe int dug(tz * h)
    {
        return *(int*)((nint)h + 8);
    }

    /// <summary>
    /// Returns the address of 4-byte element nIndex after the same bounds check; the result points
    /// into the array buffer.
    /// </summary>
    internal static unsafe ATL.bq* duh(tz * h, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)h + 8))
        {
            return (ATL.bq*)(nIndex * 4 + *(int*)((nint)h + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Same store/load pattern, resizing with dwd and handing the buffer and count to esm.
    /// </summary>
    internal static unsafe void duj(tz* h, CArchive * A_0)
    {
        if ((*(int*)((nint)A_0 + 24) & 1) == 0)
        {
            epp(A_0, (uint)(*(int*)((nint)h + 8)));
        }
        else
        {
            uint num = epo(A_0);
            dwd(h, (int)num, -1);
        }
        esm(A_0, *(int*)((nint)h + 4), *(int*)((nint)h + 8));
    }

    /// <summary>
    /// eqc cleans up the member at offset 8. The 16-byte block is freed only when bit 0 of A_0 is
    /// set, and the pointer is returned either way.
    /// </summary>
    internal static unsafe void* dul(tagLOGOFFINFOSTRUCT * h, uint A_0)
    {
        eqc((ATL.bq*)((nint)h + 8));
        if ((A_0 & 1) != 0)
        {
            delete(h, 16u);
        }
        return h;
    }

    /// <summary>
    /// Same pattern for a 12-byte object whose cleaned-up member starts at offset 0.
    /// </summary>
    internal static unsafe void* dun(tagPRINTINFOSTRUCT * h, uint A_0)
    {
        eqc((ATL.bq*)h);
        if ((A_0 & 1) != 0)
        {
            delete(h, 12u);
        }
        return h;
    }

    /// <summary>
    /// Same pattern for a 36-byte object, with dql doing the member cleanup.
    /// </summary>
    internal static unsafe void* duq(tagLogoffLogStruct * h, uint A_0)
    {
        dql(h);
        if ((A_0 & 1) != 0)
        {
            delete(h, 36u);
        }
        return h;
    }

    internal static unsafe void dus(tv.CAssoc* h)
    {
        eqc((ATL.bq*)h);
    }

    /// <summary>
    /// Same pattern for the 4-byte object itself: eqc cleans it, then it is freed when bit 0 of A_0
    /// is set.
    /// </summary>
    internal static unsafe void* dux(ATL.bq * h, uint A_0)
    {
        eqc(h);
        if ((A_0 & 1) != 0)
        {
            delete(h, 4u);
        }
        return h;
    }

    internal static unsafe void duy(tv.CPair* h)
    {
        eqc((ATL.bq*)h);
    }

    internal static unsafe uint duz(std.ty * h)
    {
        // Element count is (end − begin) / 84; for example, a 420-byte span gives 5.
        return (uint)((*(int*)((nint)h + 4) - *(int*)h) / 84);
    }

    internal static unsafe void dva(std.ty * h)
    {
        dvi(h);
    }

    /// <summary>
    /// Zeroes begin, end and capacity end, giving an empty vector with no buffer.
    /// </summary>
    internal static unsafe std.ty * dvb(std.ty * h)
    {
        *(int*)h = 0;
        *(int*)((nint)h + 4) = 0;
        *(int*)((nint)h + 8) = 0;
        return h;
    }

    /// <summary>
    /// Compares the stored element pointers; dvl below is the matching equality test.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dvd(std.ua * h, std.ua* _Right)
    {
        return *(int*)h != *(int*)_Right;
    }

    internal static unsafe tagPRINTSTRUCT * dvf(std.ua * h)
    {
        return (tagPRINTSTRUCT*)*(int*)h;
    }

    internal static unsafe std.ua * dvg(std.ua * h)
    {
        *(int*)h = 0;
        return h;
    }

    internal static unsafe std.ub * dvh(std.ty * h)
    {
        return (std.ub*)h;
    }

    /// <summary>
    /// dvj fills n with the end pointer (offset 4) and dvk with begin (offset 0), which together
    /// give a half-open range.
    /// </summary>
    internal static unsafe std.ua * dvj(std.ty * h, std.ua * n)
    {
        *(int*)n = *(int*)((nint)h + 4);
        return n;
    }

    internal static unsafe std.ua * dvk(std.ty * h, std.ua * n)
    {
        *(int*)n = *(int*)h;
        return n;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dvl(std.ua* h, std.ua* _Right)
    {
        return *(int*)h == *(int*)_Right;
    }

    /// <summary>
    /// Advances the iterator by one 84-byte element.
    /// </summary>
    internal static unsafe std.ua * dve(std.ua * h)
    {
        *(int*)h = *(int*)h + 84;
        return h;
    }

    /// <summary>
    /// Stores _Parg as the iterator's position; _Pvector is not used.
    /// </summary>
    internal static unsafe std.ua * dvg(std.ua * h, tagPRINTSTRUCT * _Parg, std._Container_base0 * _Pvector)
    {
        *(int*)h = (int)_Parg;
        return h;
    }

    internal static unsafe std.ub * dvm(std.uc * h)
    {
        return (std.ub*)h;
    }

    /// <summary>
    /// Runs cac on each 84-byte element from _First up to but excluding _Last; an empty range does
    /// nothing.
    /// </summary>
    internal static unsafe void dvn(std.ty * h, tagPRINTSTRUCT * _First, tagPRINTSTRUCT * _Last)
    {
        tagPRINTSTRUCT * ptr = _First;
        if (_First != _Last)
        {
            do
            {
                cac(ptr);
                ptr = (tagPRINTSTRUCT*)((nint)ptr + 84);
            }
            while (ptr != _Last);
        }
    }

    internal static unsafe void dvp(std.ua * h, std.ua * _Right)
    {
    }

    /// <summary>
    /// Moves nCount 32-bit values through the archive; a null buffer is rejected only when nCount
    /// is non-zero.
    /// </summary>
    internal static unsafe void dwe(CArchive* ar, uint* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        // Storing path: the buffer goes to epn one chunk at a time.
        if ((*(int*)((nint)ar + 24) & 1) == 0)
        {
            uint num = (uint)nCount;
            uint* ptr = pElements;
            if (nCount != 0)
            {
                do
                {
                    // Chunks are capped at 536870911 elements, so chunk × 4 stays within a signed
                    // 32-bit byte count (2147483644). A count of 600000000 takes two passes:
                    // 536870911, then 63129089.
                    int num2 = ((num < 536870911) ? ((int)num) : 536870911);
                    epn(ar, ptr, (uint)num2 * 4u);
                    num -= (uint)num2;
                    ptr += num2;
                }
                while (num > 0);
            }
        }
        else
        {
            // Loading path: every chunk must arrive in full.
            uint num4 = (uint)nCount;
            uint* ptr2 = pElements;
            if (nCount == 0)
            {
                return;
            }
            while (true)
            {
                int num5 = ((num4 < 536870911) ? ((int)num4) : 536870911);
                uint num7 = (uint)num5 * 4u;
                // A short read from epm leaves the loop and falls through to the archive
                // exception.
                if (epm(ar, ptr2, num7) != num7)
                {
                    break;
                }
                num4 -= (uint)num5;
                ptr2 += num5;
                if (num4 <= 0)
                {
                    return;
                }
            }
            // Reached only after a partial read; cause 3 is the end-of-file cause in MFC's
            // CArchiveException.
            AfxThrowArchiveException(3, 0);
        }
    }

    /// <summary>
    /// Same chunked transfer for 16-byte records; the cap of 134217727 keeps each chunk at no more
    /// than 2147483632 bytes.
    /// </summary>
    internal static unsafe void dwf(CArchive* ar, tagLOGOFFINFOSTRUCT * pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        if ((*(int*)((nint)ar + 24) & 1) == 0)
        {
            uint num = (uint)nCount;
            tagLOGOFFINFOSTRUCT * ptr = pElements;
            if (nCount != 0)
            {
                do
                {
                    int num2 = ((num < 134217727) ? ((int)num) : 134217727);
                    uint num3 = (uint)num2 * 16u;
                    epn(ar, ptr, num3);
                    num -= (uint)num2;
                    ptr = (tagLOGOFFINFOSTRUCT*)((nint)ptr + (nint)num3);
                }
                while (num > 0);
            }
        }
        else
        {
            uint num4 = (uint)nCount;
            tagLOGOFFINFOSTRUCT * ptr2 = pElements;
            if (nCount == 0)
            {
                return;
            }
            while (true)
            {
                int num5 = ((num4 < 134217727) ? ((int)num4) : 134217727);
                uint num7 = (uint)num5 * 16u;
                if (epm(ar, ptr2, num7) != num7)
                {
                    break;
                }
                num4 -= (uint)num5;
                ptr2 = (tagLOGOFFINFOSTRUCT*)((nint)ptr2 + (nint)num7);
                if (num4 <= 0)
                {
                    return;
                }
            }
            AfxThrowArchiveException(3, 0);
        }
    }

    /// <summary>
    /// Same chunked transfer for 12-byte records, with a cap of 178956970 elements (2147483640
    /// bytes).
    /// </summary>
    internal static unsafe void dwg(CArchive* ar, tagPRINTINFOSTRUCT * pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        if ((*(int*)((nint)ar + 24) & 1) == 0)
        {
            uint num = (uint)nCount;
            tagPRINTINFOSTRUCT * ptr = pElements;
            if (nCount != 0)
            {
                do
                {
                    int num2 = ((num < 178956970) ? ((int)num) : 178956970);
                    uint num3 = (uint)num2 * 12u;
                    epn(ar, ptr, num3);
                    num -= (uint)num2;
                    ptr = (tagPRINTINFOSTRUCT*)((nint)ptr + (nint)num3);
                }
                while (num > 0);
            }
        }
        else
        {
            uint num4 = (uint)nCount;
            tagPRINTINFOSTRUCT * ptr2 = pElements;
            if (nCount == 0)
            {
                return;
            }
            while (true)
            {
                int num5 = ((num4 < 178956970) ? ((int)num4) : 178956970);
                uint num7 = (uint)num5 * 12u;
                if (epm(ar, ptr2, num7) != num7)
                {
                    break;
                }
                num4 -= (uint)num5;
                ptr2 = (tagPRINTINFOSTRUCT*)((nint)ptr2 + (nint)num7);
                if (num4 <= 0)
                {
                    return;
                }
            }
            AfxThrowArchiveException(3, 0);
        }
    }

    /// <summary>
    /// Same chunked transfer for 36-byte records, with a cap of 59652323 elements (2147483628
    /// bytes).
    /// </summary>
    internal static unsafe void dwh(CArchive* ar, tagLogoffLogStruct * pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        if ((*(int*)((nint)ar + 24) & 1) == 0)
        {
            uint num = (uint)nCount;
            tagLogoffLogStruct * ptr = pElements;
            if (nCount != 0)
            {
                do
                {
                    int num2 = ((num < 59652323) ? ((int)num) : 59652323);
                    uint num3 = (uint)num2 * 36u;
                    epn(ar, ptr, num3);
                    num -= (uint)num2;
                    ptr = (tagLogoffLogStruct*)((nint)ptr + (nint)num3);
                }
                while (num > 0);
            }
        }
        else
        {
            uint num4 = (uint)nCount;
            tagLogoffLogStruct * ptr2 = pElements;
            if (nCount == 0)
            {
                return;
            }
            while (true)
            {
                int num5 = ((num4 < 59652323) ? ((int)num4) : 59652323);
                uint num7 = (uint)num5 * 36u;
                if (epm(ar, ptr2, num7) != num7)
                {
                    break;
                }
                num4 -= (uint)num5;
                ptr2 = (tagLogoffLogStruct*)((nint)ptr2 + (nint)num7);
                if (num4 <= 0)
                {
                    return;
                }
            }
            AfxThrowArchiveException(3, 0);
        }
    }

    /// <summary>
    /// Copies nCount 56-byte records one by one with dnc, which takes the destination first.
    /// </summary>
    internal static unsafe void dwi(tagEventLogStruct * pDest, tagEventLogStruct * pSrc, int nCount)
    {
        if (nCount != 0)
        {
            if (pDest == null || pSrc == null)
            {
                AfxThrowInvalidArgException();
            }
            // The byte distance between the two buffers lets one pointer walk both, since pSrc +
            // num is always the matching destination record.
            int num = (int)((nint)pDest - (nint)pSrc);
            do
            {
                nCount--;
                dnc((tagEventLogStruct*)((nint)pSrc + num), pSrc);
                pSrc = (tagEventLogStruct*)((nint)pSrc + 56);
            }
            while (nCount != 0);
        }
    }

    /// <summary>
    /// Chunked archive transfer for 56-byte records; the cap of 38347922 keeps each chunk at no
    /// more than 2147483632 bytes.
    /// </summary>
    internal static unsafe void dwj(CArchive* ar, tagEventLogStruct * pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        if ((*(int*)((nint)ar + 24) & 1) == 0)
        {
            uint num = (uint)nCount;
            tagEventLogStruct * ptr = pElements;
            if (nCount != 0)
            {
                do
                {
                    int num2 = ((num < 38347922) ? ((int)num) : 38347922);
                    uint num3 = (uint)num2 * 56u;
                    epn(ar, ptr, num3);
                    num -= (uint)num2;
                    ptr = (tagEventLogStruct*)((nint)ptr + (nint)num3);
                }
                while (num > 0);
            }
        }
        else
        {
            uint num4 = (uint)nCount;
            tagEventLogStruct * ptr2 = pElements;
            if (nCount == 0)
            {
                return;
            }
            while (true)
            {
                int num5 = ((num4 < 38347922) ? ((int)num4) : 38347922);
                uint num7 = (uint)num5 * 56u;
                if (epm(ar, ptr2, num7) != num7)
                {
                    break;
                }
                num4 -= (uint)num5;
                ptr2 = (tagEventLogStruct*)((nint)ptr2 + (nint)num7);
                if (num4 <= 0)
                {
                    return;
                }
            }
            AfxThrowArchiveException(3, 0);
        }
    }

    /// <summary>
    /// Chunked archive transfer for 28-byte records; the cap of 76695844 gives at most 2147483632
    /// bytes per chunk.
    /// </summary>
    internal static unsafe void dwk(CArchive* ar, tagPrintStruct * pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        if ((*(int*)((nint)ar + 24) & 1) == 0)
        {
            uint num = (uint)nCount;
            tagPrintStruct * ptr = pElements;
            if (nCount != 0)
            {
                do
                {
                    int num2 = ((num < 76695844) ? ((int)num) : 76695844);
                    uint num3 = (uint)num2 * 28u;
                    epn(ar, ptr, num3);
                    num -= (uint)num2;
                    ptr = (tagPrintStruct*)((nint)ptr + (nint)num3);
                }
                while (num > 0);
            }
        }
        else
        {
            uint num4 = (uint)nCount;
            tagPrintStruct * ptr2 = pElements;
            if (nCount == 0)
            {
                return;
            }
            while (true)
            {
                int num5 = ((num4 < 76695844) ? ((int)num4) : 76695844);
                uint num7 = (uint)num5 * 28u;
                if (epm(ar, ptr2, num7) != num7)
                {
                    break;
                }
                num4 -= (uint)num5;
                ptr2 = (tagPrintStruct*)((nint)ptr2 + (nint)num7);
                if (num4 <= 0)
                {
                    return;
                }
            }
            AfxThrowArchiveException(3, 0);
        }
    }

    internal static unsafe tagPRINTSTRUCT * dwl(tagPRINTSTRUCT * _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Zeroes the three pointers like dvb; the tag argument only selects this overload.
    /// </summary>
    internal static unsafe std.uc * dwm(std.uc * h, std._Zero_then_variadic_args_t A_0)
    {
        *(int*)h = 0;
        *(int*)((nint)h + 4) = 0;
        *(int*)((nint)h + 8) = 0;
        return h;
    }

    internal static unsafe std.ue * dwn(std.ue * _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Same per-element cac walk as dvn; _Al is not used.
    /// </summary>
    internal static unsafe void dwo(tagPRINTSTRUCT * _First, tagPRINTSTRUCT * _Last, std.ub * _Al)
    {
        if (_First != _Last)
        {
            do
            {
                cac(_First);
                _First = (tagPRINTSTRUCT*)((nint)_First + 84);
            }
            while (_First != _Last);
        }
    }

    internal static unsafe std.ue * dwu(std.ue * h)
    {
        *(int*)h = 0;
        *(int*)((nint)h + 4) = 0;
        *(int*)((nint)h + 8) = 0;
        return h;
    }

    internal static unsafe std.ub * dwv(std.ub * h)
    {
        return h;
    }

    /// <summary>
    /// Element comparer for 32-bit keys: a null pointer raises an invalid-argument exception,
    /// otherwise equal values give 1 and unequal values give 0.
    /// </summary>
    internal static unsafe int dxb(uint* pElement1, uint* pElement2)
    {
        if (pElement1 == null || pElement2 == null)
        {
            AfxThrowInvalidArgException();
        }
        return (*pElement1 == *pElement2) ? 1 : 0;
    }

    internal static unsafe void dxc(std.ub * __unnamed000, tagPRINTSTRUCT * _Ptr)
    {
        cac(_Ptr);
    }

    /// <summary>
    /// Stores the key in the first int of the association; other fields are not touched here.
    /// </summary>
    internal static unsafe tw.CAssoc* dxd(tw.CAssoc* h, uint key)
    {
        *(int*)h = (int)key;
        return h;
    }

    /// <summary>
    /// Initializes the key member at offset 0 from the string key through eqa.
    /// </summary>
    internal static unsafe tv.CAssoc* dxe(tv.CAssoc* h, sbyte* key)
    {
        eqa((ATL.bq*)h, key);
        return h;
    }

    internal static unsafe tw.CPair* dxf(tw.CPair* h, uint keyval)
    {
        *(int*)h = (int)keyval;
        return h;
    }

    internal static unsafe tv.CPair* dxg(tv.CPair* h, sbyte* keyval)
    {
        eqa((ATL.bq*)h, keyval);
        return h;
    }

    /// <summary>
    /// String key comparer: the stored pointer is read out of pElement2 and compared with epq, and
    /// a zero result maps to 1.
    /// </summary>
    internal static unsafe int dxh(ATL.bq* pElement1, sbyte** pElement2)
    {
        if (pElement1 == null || pElement2 == null)
        {
            AfxThrowInvalidArgException();
        }
        sbyte* value = (sbyte*)*(int*)pElement2;
        return (epq(pElement1, value) == 0) ? 1 : 0;
    }

    /// <summary>
    /// The data of a CPlex block starts 8 bytes past the block's address.
    /// </summary>
    internal static unsafe void * dxi(CPlex * h)
    {
        return (void*)((nint)h + 8);
    }

    /// <summary>
    /// Checked copy through dye that turns its error codes into exceptions: 0 and 80 return
    /// quietly, 12 raises a memory exception, and 22, 34 or any other code raises an
    /// invalid-argument exception.
    /// </summary>
    internal static unsafe void dxk(void* _S1, uint _S1max, void* _S2, uint _N)
    {
        switch (dye(_S1, _S1max, _S2, _N))
        {
            default:
                AfxThrowInvalidArgException();
                break;
            case 0:
            case 80:
                break;
            case 12:
                AfxThrowMemoryException();
                break;
            case 22:
            case 34:
                AfxThrowInvalidArgException();
                break;
        }
    }

    /// <summary>
    /// Forwards unchanged to GetPrivateProfileIntA; CreateDirectory, DeleteFile and FormatMessage
    /// below wrap their A-suffixed functions the same way.
    /// </summary>
    internal static unsafe uint GetPrivateProfileInt(sbyte* lpAppName, sbyte* lpKeyName, int nDefault, sbyte* lpFileName)
    {
        return GetPrivateProfileIntA(lpAppName, lpKeyName, nDefault, lpFileName);
    }

    internal static unsafe int CreateDirectory(sbyte* lpPathName, _SECURITY_ATTRIBUTES* lpSecurityAttributes)
    {
        return CreateDirectoryA(lpPathName, lpSecurityAttributes);
    }

    /// <summary>
    /// Returns the 64-bit time value stored at the start of the CTime.
    /// </summary>
    internal static unsafe long dxo(ATL.CTime * h)
    {
        return *(long*)h;
    }

    internal static unsafe void delete(void* A_0, void* A_1, r.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe int dxs(CStringArray * h)
    {
        return *(int*)((nint)h + 8);
    }

    internal static unsafe long dxt(ATL.CTimeSpan * h)
    {
        return *(long*)h;
    }

    /// <summary>
    /// Sets the date value to 0.0 and the status int at offset 8 to 0.
    /// </summary>
    internal static unsafe ATL.COleDateTime* dxu(ATL.COleDateTime* h)
    {
        *(double*)h = 0.0;
        *(int*)((nint)h + 8) = 0;
        return h;
    }

    internal static unsafe void dxz(CException* h)
    {
    }

    internal static unsafe int DeleteFile(sbyte* lpFileName)
    {
        return DeleteFileA(lpFileName);
    }

    internal static unsafe void* dyd(uint nSize)
    {
        return @new(nSize);
    }

    internal static unsafe uint FormatMessage(uint dwFlags, void* lpSource, uint dwMessageId, uint dwLanguageId, sbyte* lpBuffer, uint nSize, sbyte** Arguments)
    {
        return FormatMessageA(dwFlags, lpSource, dwMessageId, dwLanguageId, lpBuffer, nSize, Arguments);
    }

    /// <summary>
    /// A zero-length request succeeds even with null pointers. Otherwise a null destination or
    /// source sets errno 22, and a destination smaller than the source sets errno 34, each after
    /// calling _invalid_parameter_noinfo.
    /// </summary>
    internal static unsafe int dye(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
        {
            return 0;
        }
        if (_Destination == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        // Example: copying 100 bytes into a 64-byte destination returns 34 here and copies
        // nothing.
        if (_DestinationSize < _SourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        // memmove copies overlapping source and destination correctly.
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    /// <summary>
    /// Placement form: returns _Where without allocating, and the matching delete overload does
    /// nothing.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, r.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe AFX_MSGMAP * dyi(CLV_EventLogModuleApp * h)
    {
        return dyj();
    }

    internal static unsafe void dym(CLV_EventLogModuleApp * h)
    {
        eup((CWinApp*)h);
    }

    /// <summary>
    /// Returns 5000 whatever the application object holds.
    /// </summary>
    internal static unsafe uint dyp(CWinApp * h)
    {
        return 5000u;
    }

    internal static unsafe void * dyq(CWinApp * h)
    {
        return null;
    }

    internal static unsafe uint dyr(CWinApp * h)
    {
        return 0u;
    }

    /// <summary>
    /// Each of these six methods reads one bit of the flag word at offset 172 and returns the
    /// masked value (for example 0x20 or 0), not 0 or 1.
    /// </summary>
    internal static unsafe int dys(CWinApp * h)
    {
        return *(int*)((nint)h + 172) & 0x20;
    }

    internal static unsafe int dyt(CWinApp * h)
    {
        return *(int*)((nint)h + 172) & 0x10;
    }

    internal static unsafe int dyu(CWinApp * h)
    {
        return *(int*)((nint)h + 172) & 8;
    }

    internal static unsafe int dyv(CWinApp * h)
    {
        return *(int*)((nint)h + 172) & 4;
    }

    internal static unsafe int dyw(CWinApp * h)
    {
        return *(int*)((nint)h + 172) & 2;
    }

    internal static unsafe int dyx(CWinApp * h)
    {
        return *(int*)((nint)h + 172) & 1;
    }

    internal static unsafe void delete(void* A_0, void* A_1, aa.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void * @new(uint __unnamed000, void* _Where, aa.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Returns the first int of the compare object.
    /// </summary>
    internal static unsafe int dzc(PRINT_COMPARE_MOD * h)
    {
        return *(int*)h;
    }

    /// <summary>
    /// Returns true whatever alert holds, so every alert passes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dzf(PrintAlertChecker * h, tagALERTSTRUCT* alert)
    {
        return true;
    }

    internal static unsafe std.us* dzj(std.us* h)
    {
        *(int*)h = 0;
        return h;
    }

    /// <summary>
    /// dzs and dzt both return the stored element pointer unchanged.
    /// </summary>
    internal static unsafe tagPRINTSTRUCT * dzs(std.us* h)
    {
        return (tagPRINTSTRUCT*)*(int*)h;
    }

    internal static unsafe tagPRINTSTRUCT * dzt(std.us* h)
    {
        return (tagPRINTSTRUCT*)*(int*)h;
    }

    /// <summary>
    /// Same begin/end extraction as the std.ua overloads, for the std.us iterator type.
    /// </summary>
    internal static unsafe std.us * dvj(std.ty * h, std.us * n)
    {
        *(int*)n = *(int*)((nint)h + 4);
        return n;
    }

    internal static unsafe std.us * dvk(std.ty * h, std.us * n)
    {
        *(int*)n = *(int*)h;
        return n;
    }

    internal static unsafe std.us * dzj(std.us * h, tagPRINTSTRUCT * A_0, std._Container_base0 * A_1)
    {
        *(int*)h = (int)A_0;
        return h;
    }

    internal static unsafe tagPRINTSTRUCT * dzv(std.ua * h)
    {
        return (tagPRINTSTRUCT*)*(int*)h;
    }

    internal static unsafe int dzw(ju * h)
    {
        return *(int*)((nint)h + 8);
    }

    /// <summary>
    /// Bounds-checked access to 8-byte elements; index 4 maps to data + 32.
    /// </summary>
    internal static unsafe tagPRINTALERTSTRUCT * dzx(ju * h, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)h + 8))
        {
            return (tagPRINTALERTSTRUCT*)(nIndex * 8 + *(int*)((nint)h + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Bounds-checked access to 12-byte elements; index 4 maps to data + 48.
    /// </summary>
    internal static unsafe tagPRINTINFOSTRUCT * dzy(tu * h, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)h + 8))
        {
            return (tagPRINTINFOSTRUCT*)(nIndex * 12 + *(int*)((nint)h + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    internal static unsafe std.ue * ead(std.ue * _Val)
    {
        return _Val;
    }

    internal static unsafe void eae(std.ty * h, tagPRINTSTRUCT * _Val)
    {
        eaf(h, _Val);
    }

    /// <summary>
    /// Appends a copy of n. With spare capacity, caa constructs it in place at end and end moves by
    /// 84; when end equals capacity end, eap takes over with the end position.
    /// </summary>
    internal static unsafe void eaf(std.ty* h, tagPRINTSTRUCT* n)
    {
        int* ptr = (int*)((nint)h + 4);
        if (*ptr != *(int*)((nint)h + 8))
        {
            caa((tagPRINTSTRUCT*)*ptr, n);
            *ptr += 84;
        }
        else
        {
            eap(h, (uint)*ptr, n);
        }
    }

    /// <summary>
    /// Appends without a capacity check, so the caller must already know that end is below capacity
    /// end.
    /// </summary>
    internal static unsafe void eag(std.ty * h, tagPRINTSTRUCT * n)
    {
        caa((tagPRINTSTRUCT*)*(int*)((nint)h + 4), n);
        *(int*)((nint)h + 4) = *(int*)((nint)h + 4) + 84;
    }

    internal static unsafe void eai(std.ty * h, tagPRINTSTRUCT * A_0, tagPRINTSTRUCT * A_1)
    {
    }

    internal static unsafe tagPRINTSTRUCT * ean(tagPRINTSTRUCT * _Arg)
    {
        return _Arg;
    }

    internal static unsafe void eao(std.ub * __unnamed000, tagPRINTSTRUCT * _Ptr, tagPRINTSTRUCT * h)
    {
        caa(_Ptr, h);
    }

    /// <summary>
    /// Growth policy: the new capacity is the current capacity plus half, clamped to the maximum of
    /// 51130563 elements and raised to _Newsize if that is larger.
    /// </summary>
    internal static unsafe uint eat(std.ty * h, uint _Newsize)
    {
        uint num = (uint)((*(int*)((nint)h + 8) - *(int*)h) / 84);
        uint num2 = num >> 1;
        // Written as a subtraction so that num + num2 cannot overflow; for example, capacity
        // 40000000 plus half 20000000 exceeds the limit and returns the maximum.
        if (num > 51130563 - num2)
        {
            return 51130563u;
        }
        uint num3 = num2 + num;
        // Example: capacity 10 grows to 15, but a request for 20 returns 20.
        if (num3 < _Newsize)
        {
            return _Newsize;
        }
        return num3;
    }

    /// <summary>
    /// Forwards to ebf, passing the vector as the allocator argument; eav does the same through ebc
    /// and returns its result.
    /// </summary>
    internal static unsafe void eau(std.ty * h, tagPRINTSTRUCT * _First, tagPRINTSTRUCT * _Last, tagPRINTSTRUCT * _Dest)
    {
        ebf(_First, _Last, _Dest, (std.ub*)h);
    }

    internal static unsafe tagPRINTSTRUCT * eav(std.ty * h, tagPRINTSTRUCT * _First, tagPRINTSTRUCT * _Last, tagPRINTSTRUCT * _Dest)
    {
        return ebc(_First, _Last, _Dest, (std.ub*)h);
    }

    /// <summary>
    /// 51130563 is the largest count whose byte size, 51130563 × 84 = 4294967292, fits in 32 bits.
    /// </summary>
    internal static unsafe uint eaw(std.ty * h)
    {
        return 51130563u;
    }

    /// <summary>
    /// Allocates raw storage for _Count records; counts above the maximum go to bxq before the
    /// multiplication.
    /// </summary>
    internal static unsafe tagPRINTSTRUCT * eax(std.ub * h, uint _Count)
    {
        if (_Count > 51130563)
        {
            bxq();
        }
        uint num = _Count * 84;
        void* result;
        // Requests of 4096 bytes or more use ctv and smaller ones use new. For example, 48 records
        // (4032 bytes) take new, 49 records (4116 bytes) take ctv, and zero yields null.
        if (num >= 4096)
        {
            result = ctv(num);
        }
        else if (num != 0)
        {
            result = @new(num);
        }
        else
        {
            result = null;
        }
        return (tagPRINTSTRUCT*)result;
    }

    internal static unsafe std.ub * exg(std.ty * h)
    {
        return (std.ub*)h;
    }

    internal static unsafe void eay(std.ty * h, tagPRINTSTRUCT * _First, tagPRINTSTRUCT * _Last, tagPRINTSTRUCT * _Dest, std.cl __unnamed003)
    {
        ebf(_First, _Last, _Dest, (std.ub*)h);
    }

    /// <summary>
    /// Capacity in elements: (capacity end − begin) / 84.
    /// </summary>
    internal static unsafe uint eaz(std.ty * h)
    {
        return (uint)((*(int*)((nint)h + 8) - *(int*)h) / 84);
    }

    internal static unsafe uint eba(std.ub * A_0)
    {
        return 51130563u;
    }

    internal static unsafe std.ub * exh(std.uc * h)
    {
        return (std.ub*)h;
    }

    internal static unsafe void * ebb(tagPRINTSTRUCT * _It)
    {
        return _It;
    }

    internal static unsafe tagPRINTSTRUCT * ebd(tagPRINTSTRUCT ** _It)
    {
        return (tagPRINTSTRUCT*)*(int*)_It;
    }

    /// <summary>
    /// Byte size for _Count records, with the same maximum check as eax.
    /// </summary>
    internal static uint ebe(uint _Count)
    {
        if (_Count > 51130563)
        {
            bxq();
        }
        return _Count * 84;
    }

    /// <summary>
    /// Copies the second pointer field into the first and returns it, so both fields end up equal.
    /// </summary>
    internal static unsafe tagPRINTSTRUCT * ebg(std.uf * h)
    {
        int mylast = *(int*)((nint)h + 4);
        *(int*)h = mylast;
        return (tagPRINTSTRUCT*)mylast;
    }
}
