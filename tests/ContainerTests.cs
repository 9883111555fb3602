/*
 * Exercises the module's containers over raw heap words: a vector of print settings that grows by
 * copying whole settings, the vector's growth rule and size cap, number-keyed hash maps, key and
 * string comparisons, and ordered trees built by Heap.Link3. The tree tests find keys, walk the
 * nodes in key order, copy one tree onto another and clear them. The last test destroys each tree
 * kind and each alert-map wrapper, then checks that all four node blocks come back from the heap.
 * Because freed blocks return on the next request of their size, a block handed out again by @new
 * serves as proof that it was released.
 */
using System;
using System.Collections.Generic;
using ATL;
using Xunit;
using static Heap;
using static Module1;

public unsafe class ContainerTests
{
    [Fact]
    public void PrintSettingsVectorGrowsAndHoldsIndependentCopiesInOrder()
    {
        // The vector's three words start at zero. Each pushed setting is 21 words, or 84 bytes,
        // with its name string at word 14 and an item array at word 16 whose count, at word 18, is
        // 1.
        std.ty* vector = dvb((std.ty*)Ints(3));
        int* setting = Ints(21);
        eqa((bq*)(setting + 14), Text("printer"));
        cqp((ju*)(setting + 16), 1, -1);
        for (int n = 0; n < 60; n++)
        {
            setting[1] = n;
            // Only word 1 changes between pushes, which ties each copy to its place in the order
            // check below.
            eaf(vector, (tagPRINTSTRUCT*)setting);
        }

        // A capacity of 63 for 60 items matches growth by half, as checked in the next test: 1, 2,
        // 3, 4, 6, 9, 13, 19, 28, 42, 63.
        Assert.Equal((60u, 63u), (duz(vector), eaz(vector)));
        var seen = new List<int>();
        var strings = new HashSet<int>();
        std.ua* it = (std.ua*)Ints(1);
        std.ua* end = (std.ua*)Ints(1);
        for (dvk(vector, it), dvj(vector, end); !dvl(it, end); dve(it))
        {
            int* copy = (int*)dvf(it);
            Assert.Equal("printer", Read(copy + 14));
            Assert.Equal(1, copy[18]);
            strings.Add(copy[14]);
            seen.Add(copy[1]);
        }

        // Sixty distinct name pointers show that every copy holds its own string.
        Assert.Equal(60, strings.Count);
        Assert.Equal(System.Linq.Enumerable.Range(0, 60), seen);
        dva(vector);
        // Releasing the vector zeroes its three words.
        Assert.Equal(new int[3], new Span<int>(vector, 3).ToArray());
        // "printer" and its NUL take 8 bytes, so a request for 8 bytes gets back one of the freed
        // copies' names.
        Assert.Contains((int)@new(8u), strings);
    }

    [Fact]
    public void VectorGrowthFollowsEatUpToItsCap()
    {
        int* vector = Ints(3);
        // Word 2 is the end of storage and the start is 0, so 840 bytes of 84-byte settings is a
        // capacity of 10. Growing by half gives 15, which covers 11, while 20 exceeds 15 and is
        // taken as asked.
        vector[2] = 10 * 84;
        Assert.Equal((15u, 20u), (eat((std.ty*)vector, 11u), eat((std.ty*)vector, 20u)));
        // The product wraps past the int range but still reads back as a capacity of 40,000,000.
        // Half again gives 60,000,000, which is above the cap of 4,294,967,295 / 84 = 51,130,563,
        // so the cap is returned.
        vector[2] = unchecked(40000000 * 84);
        Assert.Equal(51130563u, eat((std.ty*)vector, 1u));
        // One setting past the cap throws.
        Assert.Throws<InvalidOperationException>(() => eax(null, 51130564u));

        // 49 settings take 4116 bytes, so ctv serves them.
        Assert.True(eax(null, 0u) == null);
        Assert.InRange((long)eax(null, 49u), 1L, int.MaxValue);
    }

    [Fact]
    public void MapsSetValuesByKeyAndCompareElements()
    {
        int* map = Ints(4);
        // With no entries this reads null; after the first insert it does not.
        Assert.True(dtg((tv*)map) == null);
        dub((tw*)map, 7u, 1u);
        // Setting 7 a second time replaces its value without adding an entry, so the count at word
        // 3 stays 2.
        dub((tw*)map, 7u, 2u);
        // 24 lands in 7's bucket of 17.
        dub((tw*)map, 24u, 3u);
        Assert.Equal(2, map[3]);
        Assert.Equal((2u, 3u), (*dvy((tw*)map, 7u), *dvy((tw*)map, 24u)));
        Assert.True(dtg((tv*)map) != null);

        int* pair = Ints(3);
        dxf((tw.CPair*)pair, 9u);
        dxd((tw.CAssoc*)(pair + 1), 9u);
        // Both the pair and the association hold key 9. dxb gives 1 for equal keys and 0 against
        // the zero word at pair + 2.
        Assert.Equal((1, 0), (dxb((uint*)pair, (uint*)(pair + 1)), dxb((uint*)pair, (uint*)(pair + 2))));
        Assert.Throws<ArgumentException>(() => dxb(null, (uint*)pair));

        int* names = Ints(2);
        dxe((tv.CAssoc*)names, Text("Application"));
        dxg((tv.CPair*)(names + 1), Text("System"));
        sbyte* system = Text("System");
        // The names are compared by their text, since system points at a separate copy of
        // "System".
        Assert.Equal((0, 1), (dxh((bq*)names, &system), dxh((bq*)(names + 1), &system)));
        Assert.Throws<ArgumentException>(() => dxh((bq*)names, null));
        // Releasing both names zeroes their words.
        dus((tv.CAssoc*)names);
        duy((tv.CPair*)(names + 1));
        Assert.Equal((0, 0), (names[0], names[1]));
    }

    [Fact]
    public void TreesFindWalkCopyAndClear()
    {
        // Word 0 holds the head node and word 1 the count.
        int* tree = Ints(2);
        chi((std.he*)tree, null);
        Link3(tree);
        uint key = 20u;
        std.gj* found = (std.gj*)Ints(1);
        // The key pointer taken from the found iterator is followed by the value, so key 20 yields
        // 200.
        Assert.Equal(200, *((int*)cgz(che((std.he*)tree, found, &key)) + 1));
        key = 25u;
        // A missing key yields the head, which serves as the end.
        Assert.Equal(tree[0], *(int*)che((std.he*)tree, found, &key));

        // A std.cw tree of three nodes copies over one that holds a node already.
        int* source = Ints(2);
        int* copy = Ints(2);
        cgi((std.cw*)source, null);
        cgi((std.cw*)copy, null);
        Link3(source);
        Link3(copy);
        // Assigning the three-node source replaces the node the copy already holds and sets its
        // count to 3.
        cfh((std.ea*)copy, (std.ea*)source);
        Assert.Equal(3, copy[1]);
        var keys = new List<int>();
        std.gj* end = (std.gj*)Ints(1);
        chg((std.he*)copy, end);
        // The walk starts at the head's first word, which is the leftmost node, and must visit 10,
        // 20 and 30 in order.
        for (*(int*)found = *(int*)copy[0]; !cgx(found, end); cgy(found))
        {
            Assert.NotEqual(source[0], *(int*)found);
            keys.Add(*(int*)cht(found));
        }

        Assert.Equal(new[] { 10, 20, 30 }, keys);

        // Clearing leaves the head in place, so finds return the head and the tree can be linked
        // again.
        chf((std.he*)tree);
        chz((std.cw*)copy);
        Assert.Equal((0, 0), (tree[1], copy[1]));
        Assert.Equal(tree[0], *(int*)che((std.he*)tree, found, &key));
        Link3(tree);
        key = 30u;
        Assert.Equal(300, *((int*)cgz(che((std.he*)tree, found, &key)) + 1));
    }

    [Fact]
    public void DestroyingTreesAndAlertMapsFreesEveryNode()
    {
        var destroy = new Action<nint>[]
        {
            t => cge((std.he*)t), t => cfq((std.gk*)t), t => cfj((std.cw*)t), t => cbh((std.ea*)t),
            t => ccd((ej*)(t - 4)), t => ccf((ek*)(t - 4)), t => cch((el*)(t - 4)), t => ccj((em*)(t - 4)),
            t => ccl((en*)(t - 4)), t => ccn((eo*)(t - 4)), t => ccp((ep*)(t - 4)), t => ccr((eq*)(t - 4)),
            t => cct((er*)(t - 4)), t => ccv((es*)(t - 4)), t => ccx((et*)(t - 4)),
        };
        foreach (var free in destroy)
        {
            // The alert maps hold their tree at int 1.
            int* tree = Ints(3) + 1;
            cgd((std.gk*)tree);
            int root = Link3(tree);
            // The head and the three nodes are all 24-byte blocks. After destruction, each of the
            // next four 24-byte requests must return one of them.
            var nodes = new HashSet<int> { tree[0], root, *(int*)root, *((int*)root + 2) };
            free((nint)tree);
            for (int n = 0; n < 4; n++)
            {
                Assert.Contains((int)@new(24u), nodes);
            }
        }
    }
}
