/*
 * Checks the module's typed item arrays at the level of raw 4-byte words on the low heap: copying
 * one array into another, resizing, bounds-checked indexing, emptying, and storing to and loading
 * from an archive over a memory stream. Every array is read through the layout that Heap.Items
 * builds, with the data pointer at word 1 and the count at word 2. The archive test first stores
 * every array kind in one pass. It then loads them back from the same stream in the same order, so
 * the store and load sequences must stay in step.
 */
using System;
using System.IO;
using System.Linq;
using ATL;
using Xunit;
using static Heap;
using static Module1;

public unsafe class ArrayTests
{
    [Fact]
    public void EveryItemArrayCopiesIntoAnEmptyOne()
    {
        // Thirteen copy routines, each taking the destination first and the source second. The
        // pointers travel as nint because pointer types cannot be generic type arguments.
        var copies = new Action<nint, nint>[]
        {
            (d, s) => cig((jp*)d, (jp*)s), (d, s) => cil((jq*)d, (jq*)s), (d, s) => ciq((jr*)d, (jr*)s),
            (d, s) => civ((js*)d, (js*)s), (d, s) => cja((jt*)d, (jt*)s), (d, s) => cjf((ju*)d, (ju*)s),
            (d, s) => cjk((jv*)d, (jv*)s), (d, s) => cjw((jy*)d, (jy*)s), (d, s) => cka((jz*)d, (jz*)s),
            (d, s) => cke((ka*)d, (ka*)s), (d, s) => cki((kb*)d, (kb*)s), (d, s) => ckm((ke*)d, (ke*)s),
            (d, s) => ckq((kf*)d, (kf*)s),
        };
        foreach (var copy in copies)
        {
            // Six words make three 8-byte items, so the source's count is 3 and its data holds all
            // six words.
            int* source = Items(1, 2, 3, 4, 5, 6);
            int* copied = Ints(5);
            // A fresh destination must end up with the same count and the same six words behind
            // its data pointer.
            copy((nint)copied, (nint)source);
            Assert.Equal(3, copied[2]);
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, new Span<int>((void*)copied[1], 6).ToArray());
        }
    }

    [Fact]
    public void ResizeKeepsItemsZeroesNewOnesAndUsesTheGrowStep()
    {
        // Two words give a one-item array. Resizing it to 2 with a grow step of 4 is expected to
        // leave 5 slots allocated and to store the step at word 4.
        int* items = Items(1, 2);
        cqk((jp*)items, 2, 4);
        Assert.Equal((5, 4), (items[3], items[4]));
        // The data pointer is kept so the next resize can show that growing to 5 fits the 5 slots
        // already allocated and needs no new block. The -1 leaves the grow step at 4.
        int data = items[1];
        cqk((jp*)items, 5, -1);
        Assert.Equal((data, 4), (items[1], items[4]));
        // Five 8-byte items span ten words. The first item keeps 1 and 2, and every slot added by
        // either resize reads zero.
        Assert.Equal(new[] { 1, 2, 0, 0, 0, 0, 0, 0, 0, 0 }, new Span<int>((void*)items[1], 10).ToArray());
        // A negative size is rejected.
        Assert.Throws<ArgumentException>(() => cqk((jp*)items, -1, -1));

        // Dropped strings are released, and a slot that comes back reads empty.
        int* strings = Ints(5);
        dwd((tz*)strings, 2, -1);
        eqa(duh((tz*)strings, 1), Text("gone"));
        dwd((tz*)strings, 1, -1);
        dwd((tz*)strings, 2, -1);
        // Shrinking to 1 and growing back to 2 must leave a zero word in slot 1, not the pointer
        // set before the shrink.
        Assert.Equal(0, *(int*)duh((tz*)strings, 1));
        // Emptying clears the data pointer, the count and the allocated count.
        cif((jp*)items);
        Assert.Equal((0, 0, 0), (items[1], items[2], items[3]));
    }

    [Fact]
    public void IndexedAccessChecksItsBoundsAndArraysEmpty()
    {
        // Four arrays are sized to 2 through their resize routines. The fifth is built by hand as
        // two 12-byte items in a 24-byte block with a count of 2.
        int* records = Ints(5);
        int* prints = Ints(5);
        int* strings = Ints(5);
        int* alerts = Ints(5);
        int* infos = Ints(5);
        dny((sw*)records, 2, -1);
        doa((sx*)prints, 2, -1);
        dwd((tz*)strings, 2, -1);
        cqp((ju*)alerts, 2, -1);
        infos[1] = (int)@new(24u);
        infos[2] = 2;
        // Each entry pairs an indexed accessor with its array and its item size in bytes, so item
        // 1 must start stride bytes past the data pointer.
        var access = new (Func<int, nint> at, nint array, int stride)[]
        {
            (n => (nint)dto((sw*)records, n), (nint)records, 56), (n => (nint)dtw((sx*)prints, n), (nint)prints, 28),
            (n => (nint)duh((tz*)strings, n), (nint)strings, 4), (n => (nint)dzx((ju*)alerts, n), (nint)alerts, 8),
            (n => (nint)dzy((tu*)infos, n), (nint)infos, 12),
        };
        foreach (var (at, array, stride) in access)
        {
            *(int*)at(1) = 77;
            Assert.Equal(77, *(int*)(((int*)array)[1] + stride));
            // Index -1 and index 2, which equals the count, both lie outside and must throw.
            Assert.Throws<ArgumentException>(() => at(-1));
            Assert.Throws<ArgumentException>(() => at(2));
        }

        // All six getters report 2 for arrays sized to 2.
        Assert.Equal(new[] { 2, 2, 2, 2, 2, 2 }, new[] { dtl((sw*)records), dtm((sw*)records), dtt((sx*)prints), dtu((sx*)prints), dug((tz*)strings), dzw((ju*)alerts) });
        // Emptying records and prints clears both the data pointer and the count.
        dtn((sw*)records);
        dtv((sx*)prints);
        Assert.Equal((0, 0, 0, 0), (records[1], records[2], prints[1], prints[2]));
    }

    [Fact]
    public void ArraysStoreTheirCountFirstAndLoadBack()
    {
        // Each routine both stores and loads, depending on the archive it is given.
        var serializers = new Action<nint, nint>[]
        {
            (a, ar) => cii((jp*)a, (CArchive*)ar), (a, ar) => cin((jq*)a, (CArchive*)ar), (a, ar) => cis((jr*)a, (CArchive*)ar),
            (a, ar) => cix((js*)a, (CArchive*)ar), (a, ar) => cjc((jt*)a, (CArchive*)ar), (a, ar) => cjh((ju*)a, (CArchive*)ar),
            (a, ar) => cjm((jv*)a, (CArchive*)ar), (a, ar) => cjq((jw*)a, (CArchive*)ar), (a, ar) => cju((jx*)a, (CArchive*)ar),
            (a, ar) => cjy((jy*)a, (CArchive*)ar), (a, ar) => ckc((jz*)a, (CArchive*)ar), (a, ar) => ckg((ka*)a, (CArchive*)ar),
            (a, ar) => ckk((kb*)a, (CArchive*)ar),
        };
        int* records = Ints(5);
        int* prints = Ints(5);
        int* strings = Ints(5);
        dny((sw*)records, 2, -1);
        doa((sx*)prints, 1, -1);
        // Records are 14 words and prints are 7, so two records and one print are filled whole.
        new Span<int>((void*)records[1], 28).Fill(5);
        new Span<int>((void*)prints[1], 7).Fill(6);
        dwd((tz*)strings, 2, -1);
        eqa(duh((tz*)strings, 0), Text("Security"));
        eqa(duh((tz*)strings, 1), Text("System"));
        int* raw = Ints(9);
        new Span<int>(raw, 9).Fill(8);

        var stream = new MemoryStream();
        CArchive* store = OpenArchive(stream, false);
        foreach (var serialize in serializers)
        {
            // Each store gets a fresh three-item array.
            serialize((nint)Items(1, 2, 3, 4, 5, 6), (nint)store);
        }

        dtr((sw*)records, store);
        dty((sx*)prints, store);
        duj((tz*)strings, store);
        // The last arguments 2, 3 and 1 are expected to move 8, 9 and 9 words. That is why the
        // loads below land at word offsets 0, 8 and 17 of a 26-word buffer.
        dwf(store, (tagLOGOFFINFOSTRUCT*)raw, 2);
        dwg(store, (tagPRINTINFOSTRUCT*)raw, 3);
        dwh(store, (tagLogoffLogStruct*)raw, 1);
        // The first array's count of 3 is written before its items, as the stream's first 4 bytes.
        Assert.Equal(3, BitConverter.ToInt32(stream.ToArray(), 0));

        // Loading rewinds the same stream and must read back in the order things were stored.
        stream.Position = 0;
        CArchive* load = OpenArchive(stream, true);
        foreach (var serialize in serializers)
        {
            int* loaded = Ints(5);
            serialize((nint)loaded, (nint)load);
            // A loaded array's count times two gives its word count, so this one check covers both
            // the count and the items.
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, new Span<int>((void*)loaded[1], loaded[2] * 2).ToArray());
        }

        int* loadedRecords = Ints(5);
        int* loadedPrints = Ints(5);
        int* loadedStrings = Ints(5);
        int* loadedRaw = Ints(26);
        dtr((sw*)loadedRecords, load);
        dty((sx*)loadedPrints, load);
        duj((tz*)loadedStrings, load);
        dwf(load, (tagLOGOFFINFOSTRUCT*)loadedRaw, 2);
        dwg(load, (tagPRINTINFOSTRUCT*)(loadedRaw + 8), 3);
        dwh(load, (tagLogoffLogStruct*)(loadedRaw + 17), 1);
        Assert.Equal(new Span<int>((void*)records[1], 28).ToArray(), new Span<int>((void*)loadedRecords[1], loadedRecords[2] * 14).ToArray());
        Assert.Equal(new Span<int>((void*)prints[1], 7).ToArray(), new Span<int>((void*)loadedPrints[1], loadedPrints[2] * 7).ToArray());
        Assert.Equal(("Security", "System"), (Read(duh((tz*)loadedStrings, 0)), Read(duh((tz*)loadedStrings, 1))));
        // The expected words are eight, then nine, then nine, each run taken from the start of the
        // source.
        Assert.Equal(new Span<int>(raw, 8).ToArray().Concat(new Span<int>(raw, 9).ToArray()).Concat(new Span<int>(raw, 9).ToArray()), new Span<int>(loadedRaw, 26).ToArray());
        // Ending exactly at the stream's length shows that loading consumed every stored byte and
        // no more.
        Assert.Equal(stream.Length, stream.Position);
    }

    [Fact]
    public void AnArchiveThatEndsEarlyRaisesEndOfFile()
    {
        // A count of 3 items but the bytes of one.
        var stream = new MemoryStream(new byte[] { 3, 0, 0, 0, 1, 0, 0, 0, 2, 0, 0, 0 });
        CArchive* load = OpenArchive(stream, true);
        // Cause 3 is the archive's end-of-file code. It arises here because the bytes run out
        // after the first of the three items.
        Assert.Equal(3, Assert.Throws<CArchiveException>(() => cii((jp*)Ints(5), load)).m_cause);
        // A null destination throws an argument error.
        Assert.Throws<ArgumentException>(() => dwe(load, null, 1));
    }
}
