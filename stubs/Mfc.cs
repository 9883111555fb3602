// Stands in for MFC and ATL: their exceptions, CArchive over a stream, CString, the copy of a
// CStringArray, the CWinApp destructor and the value slot of the uint map (tw).
using System;
using System.IO;
using System.Runtime.InteropServices;
using ATL;

// MFC's archive exception; m_cause 3 means the archive ended early.
internal sealed class CArchiveException : Exception
{
    internal readonly int m_cause;

    internal CArchiveException(int cause) : base("archive exception " + cause)
    {
        m_cause = cause;
    }
}

internal partial class Module1
{
    internal static void AfxThrowInvalidArgException()
    {
        throw new ArgumentException("invalid argument");
    }

    internal static void AfxThrowMemoryException()
    {
        throw new OutOfMemoryException();
    }

    internal static void AfxThrowArchiveException(int cause, int name)
    {
        throw new CArchiveException(cause);
    }

    /// <summary>
    /// A 28-byte archive over the stream: its first 8 bytes hold a handle to the stream, and bit 0
    /// of int 6 is set when loading.
    /// </summary>
    internal static unsafe CArchive* OpenArchive(Stream stream, bool loading)
    {
        CArchive* self = (CArchive*)@new(28);
        *(nint*)self = GCHandle.ToIntPtr(GCHandle.Alloc(stream));
        *((int*)self + 6) = loading ? 1 : 0;
        return self;
    }

    private static unsafe Stream ArchiveStream(CArchive* self)
    {
        return (Stream)GCHandle.FromIntPtr(*(nint*)self).Target;
    }

    internal static unsafe void epn(CArchive* self, void* buffer, uint count)
    {
        ArchiveStream(self).Write(new ReadOnlySpan<byte>(buffer, (int)count));
    }

    internal static unsafe uint epm(CArchive* self, void* buffer, uint count)
    {
        // A stream may hand out less than asked; only its end makes the count short.
        uint read = 0;
        for (int got = 1; read < count && got != 0; read += (uint)got)
        {
            got = ArchiveStream(self).Read(new Span<byte>((byte*)buffer + read, (int)(count - read)));
        }

        return read;
    }

    internal static unsafe void epp(CArchive* self, uint count)
    {
        epn(self, &count, 4u);
    }

    internal static unsafe uint epo(CArchive* self)
    {
        uint count = 0;
        if (epm(self, &count, 4u) != 4u)
        {
            AfxThrowArchiveException(3, 0);
        }

        return count;
    }

    internal static unsafe bq* eqa(bq* self, sbyte* text)
    {
        // The word holds a heap copy of the text with its NUL; empty text needs no copy.
        int length = Text(text).Length;
        *(int*)self = 0;
        if (length > 0)
        {
            *(int*)self = (int)@new((uint)length + 1u);
            memmove((void*)*(int*)self, text, (uint)length);
        }

        return self;
    }

    private static unsafe ReadOnlySpan<byte> Text(void* text)
    {
        // A null address reads as the empty string.
        return MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)text);
    }

    internal static unsafe void eqc(bq* self)
    {
        delete((void*)*(int*)self, (uint)Text((void*)*(int*)self).Length + 1u);
        *(int*)self = 0;
    }

    internal static unsafe bq* epz(bq* self, bq* src)
    {
        if (self != src)
        {
            eqc(self);
            eqa(self, (sbyte*)*(int*)src);
        }

        return self;
    }

    internal static unsafe int epq(bq* self, sbyte* text)
    {
        return Text((void*)*(int*)self).SequenceCompareTo(Text(text));
    }

    internal static unsafe void esm(CArchive* archive, int data, int count)
    {
        // Each string goes as its length, then its bytes without the NUL.
        for (int n = 0; n < count; n++)
        {
            bq* item = (bq*)(data + n * 4);
            if ((*((int*)archive + 6) & 1) == 0)
            {
                int length = Text((void*)*(int*)item).Length;
                epp(archive, (uint)length);
                epn(archive, (void*)*(int*)item, (uint)length);
            }
            else
            {
                uint length = epo(archive);
                eqc(item);
                if (length != 0)
                {
                    *(int*)item = (int)@new(length + 1u);
                    if (epm(archive, (void*)*(int*)item, length) != length)
                    {
                        AfxThrowArchiveException(3, 0);
                    }
                }
            }
        }
    }

    internal static unsafe void epw(CStringArray* self, CStringArray* src)
    {
        // A CStringArray has tz's layout, so it resizes as tz does and then assigns each string.
        dwd((tz*)self, *((int*)src + 2), -1);
        for (int n = 0; n < *((int*)src + 2); n++)
        {
            epz((bq*)(*((int*)self + 1) + n * 4), (bq*)(*((int*)src + 1) + n * 4));
        }
    }

    internal static unsafe void eup(CWinApp* self)
    {
        // The stand-in application object holds only its name, a CString at int 1.
        eqc((bq*)((int*)self + 1));
    }

    internal static unsafe uint* dvy(tw* self, uint key)
    {
        // The table (int 1) of int 2 buckets, 17 when unset, is made on first use; an entry keeps
        // its key at 0, its value at 4 and the next entry of its bucket at 8.
        if (*((int*)self + 1) == 0)
        {
            *((int*)self + 2) = *((int*)self + 2) == 0 ? 17 : *((int*)self + 2);
            *((int*)self + 1) = (int)@new((uint)*((int*)self + 2) * 4u);
        }

        int* bucket = (int*)*((int*)self + 1) + key % (uint)*((int*)self + 2);
        for (int entry = *bucket; entry != 0; entry = *((int*)entry + 2))
        {
            if (*(uint*)entry == key)
            {
                return (uint*)entry + 1;
            }
        }

        tw.CAssoc* added = (tw.CAssoc*)@new(12u);
        dxd(added, key);
        *((int*)added + 2) = *bucket;
        *bucket = (int)added;
        *((int*)self + 3) += 1;
        return (uint*)added + 1;
    }
}
