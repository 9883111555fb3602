/*
 * Resizes, copies and serializes the module's typed arrays, which share one header: data at int 1,
 * count at int 2, allocated count at int 3 and grow step at int 4. Each typed resize routine
 * passes its element size to ResizeElements, and dwd also has it free the CString elements a
 * shrink drops. The 8-byte move routines copy raw bytes with memmove, and the archive routines
 * hand 8-byte items to dwe as pairs of 4-byte elements. ckq assigns one kf array from another by
 * resizing it and then copying its bytes.
 */
using System;
using System.Runtime.InteropServices;
using ATL;

internal partial class Module1
{
    /// <summary>
    /// Resize of a typed array (int 1 data, int 2 count, int 3 allocated, int 4 grow step). Kept
    /// elements stay and new ones are zero; a count of 0 frees the data.
    /// </summary>
    private static unsafe void ResizeElements(void* self, int newCount, int growBy, uint elementSize, bool strings)
    {
        // A negative count throws before the header or data is touched, so the array stays as it
        // was.
        if (newCount < 0)
        {
            AfxThrowInvalidArgException();
        }

        // -1 keeps the grow step.
        if (growBy != -1)
        {
            *((int*)self + 4) = growBy;
        }

        int count = *((int*)self + 2);
        // Only string arrays free the elements past the new count, and they do it before the block
        // may be freed or moved: with count 5 and newCount 2, slots 2, 3 and 4 lose their text.
        for (int n = newCount; strings && n < count; n++)
        {
            eqc((bq*)(*((int*)self + 1) + n * 4));
        }

        // Zero releases the whole block, passing the allocated byte size so delete files it under
        // the same 8-byte step that @new gave it.
        if (newCount == 0)
        {
            delete((void*)*((int*)self + 1), (uint)*((int*)self + 3) * elementSize);
            *((int*)self + 1) = 0;
            *((int*)self + 3) = 0;
        }
        else if (newCount > *((int*)self + 3))
        {
            // Past the allocated count the elements move to a block grown by at least the step.
            int allocated = Math.Max(newCount, *((int*)self + 3) + *((int*)self + 4));
            // Example with 8-byte elements, 3 allocated and step 4: asking for 5 gives Max(5, 7) =
            // 7 slots, a 56-byte block. A step of 0 allocates exactly newCount.
            int data = (int)@new((uint)allocated * elementSize);
            // Only the count live elements move; the slots from count up to newCount are cleared
            // below.
            memmove((void*)data, (void*)*((int*)self + 1), (uint)count * elementSize);
            // The old block goes back with its allocated size; an array that had none has data 0,
            // which delete ignores.
            delete((void*)*((int*)self + 1), (uint)*((int*)self + 3) * elementSize);
            *((int*)self + 1) = data;
            *((int*)self + 3) = allocated;
        }

        // Slots inside the allocation may hold what an earlier shrink dropped.
        if (newCount > count)
        {
            // Example: count 2 growing to 5 with 8-byte elements clears 24 bytes, starting 16
            // bytes into the data.
            NativeMemory.Clear((void*)(*((int*)self + 1) + count * (int)elementSize), (uint)(newCount - count) * elementSize);
        }

        *((int*)self + 2) = newCount;
    }

    /// <summary>
    /// cqk to cqx differ only in their pointer type: each resizes 8-byte elements and frees nothing
    /// inside them when shrinking.
    /// </summary>
    internal static unsafe void cqk(jp* self, int newCount, int growBy)
    {
        ResizeElements(self, newCount, growBy, 8u, false);
    }

    internal static unsafe void cql(jq* self, int newCount, int growBy)
    {
        ResizeElements(self, newCount, growBy, 8u, false);
    }

    internal static unsafe void cqm(jr* self, int newCount, int growBy)
    {
        ResizeElements(self, newCount, growBy, 8u, false);
    }

    internal static unsafe void cqn(js* self, int newCount, int growBy)
    {
        ResizeElements(self, newCount, growBy, 8u, false);
    }

    internal static unsafe void cqo(jt* self, int newCount, int growBy)
    {
        ResizeElements(self, newCount, growBy, 8u, false);
    }

    internal static unsafe void cqp(ju* self, int newCount, int growBy)
    {
        ResizeElements(self, newCount, growBy, 8u, false);
    }

    internal static unsafe void cqq(jv* self, int newCount, int growBy)
    {
        ResizeElements(self, newCount, growBy, 8u, false);
    }

    internal static unsafe void cqr(jw* self, int newCount, int growBy)
    {
        ResizeElements(self, newCount, growBy, 8u, false);
    }

    internal static unsafe void cqs(jx* self, int newCount, int growBy)
    {
        ResizeElements(self, newCount, growBy, 8u, false);
    }

    internal static unsafe void cqt(jy* self, int newCount, int growBy)
    {
        ResizeElements(self, newCount, growBy, 8u, false);
    }

    internal static unsafe void cqu(jz* self, int newCount, int growBy)
    {
        ResizeElements(self, newCount, growBy, 8u, false);
    }

    internal static unsafe void cqv(ka* self, int newCount, int growBy)
    {
        ResizeElements(self, newCount, growBy, 8u, false);
    }

    internal static unsafe void cqw(kb* self, int newCount, int growBy)
    {
        ResizeElements(self, newCount, growBy, 8u, false);
    }

    internal static unsafe void cqx(ke* self, int newCount, int growBy)
    {
        ResizeElements(self, newCount, growBy, 8u, false);
    }

    /// <summary>
    /// Elements of this array are 56 bytes, so 3 of them take a 168-byte block.
    /// </summary>
    internal static unsafe void dny(sw* self, int newCount, int growBy)
    {
        ResizeElements(self, newCount, growBy, 56u, false);
    }

    /// <summary>
    /// Elements of this array are 28 bytes; growth past the allocation still copies only the live
    /// ones.
    /// </summary>
    internal static unsafe void doa(sx* self, int newCount, int growBy)
    {
        ResizeElements(self, newCount, growBy, 28u, false);
    }

    /// <summary>
    /// Elements are 4-byte CString words, so a shrink frees each dropped string's text; epw reuses
    /// this resize for a CStringArray.
    /// </summary>
    internal static unsafe void dwd(tz* self, int newCount, int growBy)
    {
        ResizeElements(self, newCount, growBy, 4u, true);
    }

    /// <summary>
    /// count is in 8-byte items, not bytes: 3 items move 24 bytes. crm to csm are the same copy for
    /// different item types.
    /// </summary>
    internal static unsafe void crm(int dest, int src, int count)
    {
        memmove((void*)dest, (void*)src, (uint)count * 8u);
    }

    internal static unsafe void cro(int dest, int src, int count)
    {
        memmove((void*)dest, (void*)src, (uint)count * 8u);
    }

    internal static unsafe void crq(int dest, int src, int count)
    {
        memmove((void*)dest, (void*)src, (uint)count * 8u);
    }

    internal static unsafe void crs(int dest, int src, int count)
    {
        memmove((void*)dest, (void*)src, (uint)count * 8u);
    }

    internal static unsafe void cru(int dest, int src, int count)
    {
        memmove((void*)dest, (void*)src, (uint)count * 8u);
    }

    internal static unsafe void crw(int dest, int src, int count)
    {
        memmove((void*)dest, (void*)src, (uint)count * 8u);
    }

    internal static unsafe void cry(int dest, int src, int count)
    {
        memmove((void*)dest, (void*)src, (uint)count * 8u);
    }

    internal static unsafe void cse(int dest, int src, int count)
    {
        memmove((void*)dest, (void*)src, (uint)count * 8u);
    }

    internal static unsafe void csg(int dest, int src, int count)
    {
        memmove((void*)dest, (void*)src, (uint)count * 8u);
    }

    internal static unsafe void csi(int dest, int src, int count)
    {
        memmove((void*)dest, (void*)src, (uint)count * 8u);
    }

    internal static unsafe void csk(int dest, int src, int count)
    {
        memmove((void*)dest, (void*)src, (uint)count * 8u);
    }

    internal static unsafe void csm(int dest, int src, int count)
    {
        memmove((void*)dest, (void*)src, (uint)count * 8u);
    }

    internal static unsafe void crn(CArchive* archive, int data, int count)
    {
        // An 8-byte item moves as two of dwe's 4-byte elements.
        dwe(archive, (uint*)data, count * 2);
    }

    /// <summary>
    /// crp to csl repeat crn for their own item types; 3 items reach dwe as 6 four-byte elements.
    /// </summary>
    internal static unsafe void crp(CArchive* archive, int data, int count)
    {
        dwe(archive, (uint*)data, count * 2);
    }

    internal static unsafe void crr(CArchive* archive, int data, int count)
    {
        dwe(archive, (uint*)data, count * 2);
    }

    internal static unsafe void crt(CArchive* archive, int data, int count)
    {
        dwe(archive, (uint*)data, count * 2);
    }

    internal static unsafe void crv(CArchive* archive, int data, int count)
    {
        dwe(archive, (uint*)data, count * 2);
    }

    internal static unsafe void crx(CArchive* archive, int data, int count)
    {
        dwe(archive, (uint*)data, count * 2);
    }

    internal static unsafe void crz(CArchive* archive, int data, int count)
    {
        dwe(archive, (uint*)data, count * 2);
    }

    internal static unsafe void csb(CArchive* archive, int data, int count)
    {
        dwe(archive, (uint*)data, count * 2);
    }

    internal static unsafe void csd(CArchive* archive, int data, int count)
    {
        dwe(archive, (uint*)data, count * 2);
    }

    internal static unsafe void csf(CArchive* archive, int data, int count)
    {
        dwe(archive, (uint*)data, count * 2);
    }

    internal static unsafe void csh(CArchive* archive, int data, int count)
    {
        dwe(archive, (uint*)data, count * 2);
    }

    internal static unsafe void csj(CArchive* archive, int data, int count)
    {
        dwe(archive, (uint*)data, count * 2);
    }

    internal static unsafe void csl(CArchive* archive, int data, int count)
    {
        dwe(archive, (uint*)data, count * 2);
    }

    internal static unsafe void ckq(kf* self, kf* src)
    {
        // Assigning an array to itself is skipped, so nothing is resized or copied.
        if (self != src)
        {
            // The -1 keeps self's grow step; the resize makes room for src's count, or frees
            // self's data when src is empty.
            ResizeElements(self, *((int*)src + 2), -1, 8u, false);
            // The resize zeroed any new slots; this overwrites them and the kept ones with src's
            // raw 8-byte items.
            memmove((void*)*((int*)self + 1), (void*)*((int*)src + 1), (uint)*((int*)src + 2) * 8u);
        }
    }
}
