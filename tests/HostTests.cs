/*
 * Checks the module's low-level helpers against this machine: the small-string layout and its
 * inline buffer, raw block allocation, an unsigned max, the critical section across two threads, a
 * checked memory copy with its error codes, and the Win32 calls for profile ints, folders, files
 * and message texts. The Win32 checks work in a fresh temporary folder and pass paths with
 * backslashes. The last test checks how small word-copying helpers treat the first and second word
 * of their targets.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;
using static Heap;
using static Module1;

public unsafe class HostTests
{
    [Fact]
    public void SmallStringsStayInlineAndRawBlocksFitInAnInt()
    {
        // The six words are a 16-byte inline buffer, the size at word 4 and the capacity at word
        // 5.
        int* text = Ints(6);
        cgl((std.dy*)text);
        Assert.Equal((0, 15), (text[4], text[5]));
        // A capacity of 15 keeps the text in the inline buffer, so the data pointer is the
        // object's own start.
        Assert.False(chq((std.gt*)text));
        Assert.True(cgp((std.gt*)text) == (sbyte*)text);

        sbyte* buffer = cgr(null, 16u);
        chr(buffer, Text("x"));
        text[0] = (int)buffer;
        // Once the capacity exceeds 15, word 0 is read as a pointer to an outside block.
        text[5] = 16;
        Assert.True(chq((std.gt*)text));
        Assert.Equal("x", new string(cgp((std.gt*)text)));

        // A zero-byte request returns null. The other blocks must fit in a positive int because
        // the tests keep pointers in int words.
        Assert.True(cgr(null, 0u) == null);
        foreach (nint block in new[] { (nint)cgr(null, 4096u), (nint)bxr(8u), (nint)dyd(8u) })
        {
            Assert.InRange((long)block, 1L, int.MaxValue);
        }

        uint big = 0x80000000u;
        uint small = 5u;
        // 0x80000000 would be negative as an int, so picking it over 5 shows that the comparison
        // is unsigned.
        Assert.True(cgs(&big, &small) == &big);
        Assert.True(cgs(&small, &small) == &small);
    }

    [Fact]
    public void TheCriticalSectionHoldsOffOtherThreadsButNotItsOwner()
    {
        nint section = (nint)Ints(8);
        // Setting up the section is expected to return 0.
        Assert.Equal(0, byc((CCriticalSection*)section));
        byg((CCriticalSection*)section);
        // The owner enters twice, the second time with an extra argument of 10, and its own second
        // enter must not block.
        byg((CCriticalSection*)section, 10u);
        var other = new Thread(() =>
        {
            byg((CCriticalSection*)section);
            byh((CCriticalSection*)section);
        });
        other.Start();
        // The other thread waits while the owner holds the section.
        Assert.False(other.Join(200));
        byh((CCriticalSection*)section);
        // After two enters one leave is not enough, so the other thread stays held off until the
        // second leave.
        Assert.False(other.Join(200));
        byh((CCriticalSection*)section);
        Assert.True(other.Join(5000));
    }

    [Fact]
    public void TheCheckedCopyMovesOverlapsAndReportsBadArguments()
    {
        byte* bytes = (byte*)@new(8u);
        "01234567"u8.CopyTo(new Span<byte>(bytes, 8));
        // Copying 0123 two bytes forward over itself gives 01012367. A plain byte-by-byte forward
        // copy would instead repeat 01.
        Assert.Equal(0, dye(bytes + 2, 6u, bytes, 4u));
        Assert.Equal("01012367", Marshal.PtrToStringAnsi((nint)bytes, 8));
        // A zero count succeeds even with null pointers.
        Assert.Equal(0, dye(null, 0u, null, 0u));

        // A null destination returns EINVAL (22), and a 2-byte destination for 4 bytes returns
        // ERANGE (34). Both codes are also left in errno.
        Assert.Equal((22, 22), (dye(null, 4u, bytes, 4u), *_errno()));
        Assert.Equal((34, 34), (dye(bytes, 2u, bytes, 4u), *_errno()));
        // The other copy throws an argument error in the same two cases.
        Assert.Throws<ArgumentException>(() => dxk(bytes, 8u, null, 4u));
        Assert.Throws<ArgumentException>(() => dxk(bytes, 2u, bytes, 4u));
    }

    [Fact]
    public void ProfileIntsFoldersFilesAndMessagesComeFromThisMachine()
    {
        string folder = Path.Combine(Path.GetTempPath(), "module-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        string ini = Path.Combine(folder, "alert.ini");
        // The value in the Other section must not leak into Alert. Section names match without
        // regard to case, and spaces around the key and the value are trimmed.
        File.WriteAllText(ini, "[Other]\r\nInterval=5\r\n[Alert]\r\n Interval = 42 \r\n");
        sbyte* file = Text(ini);
        Assert.Equal(42u, GetPrivateProfileInt(Text("alert"), Text("Interval"), 7, file));
        Assert.Equal(7u, GetPrivateProfileInt(Text("Alert"), Text("Missing"), 7, file));
        Assert.Equal(7u, GetPrivateProfileInt(Text("None"), Text("Interval"), 7, file));

        // Backslashes in the path become the host's separators.
        sbyte* sub = Text(folder + "\\logs");
        Assert.Equal(1, CreateDirectory(sub, null));
        Assert.True(Directory.Exists(Path.Combine(folder, "logs")));
        // Error 183 means the folder already exists, and error 3 means its parent is missing.
        Assert.Equal((0, 183u), (CreateDirectory(sub, null), GetLastError()));
        Assert.Equal((0, 3u), (CreateDirectory(Text(folder + "\\no\\logs"), null), GetLastError()));

        Assert.Equal(1, DeleteFile(file));
        // With the file gone and its folder still present, the error is 2.
        Assert.Equal((0, 2u), (DeleteFile(file), GetLastError()));

        sbyte* message = (sbyte*)@new(256u);
        // 0x1000 asks for the system's text. The text is written with a terminating NUL, and its
        // length without the NUL is returned.
        uint length = FormatMessage(0x1000u, null, 2u, 0u, message, 256u, null);
        Assert.InRange(length, 1u, 255u);
        Assert.Equal((int)length, new string(message).Length);
        // A 2-byte buffer cannot hold the text and its NUL, so nothing is written and 0 is
        // returned.
        Assert.Equal(0u, FormatMessage(0x1000u, null, 2u, 0u, message, 2u, null));
    }

    [Fact]
    public void ExceptionPointersAndIteratorBasesCopyTheirWords()
    {
        int* words = Ints(4);
        words[2] = 5;
        words[3] = 6;
        // bxp copies the two words at words + 2 and returns its destination, and bxo then zeroes
        // both words.
        Assert.True(bxp((std.exception_ptr*)words, (std.exception_ptr*)(words + 2)) == words);
        Assert.Equal((5, 6), (words[0], words[1]));
        bxo((std.exception_ptr*)words);
        Assert.Equal((0, 0), (words[0], words[1]));

        words[1] = 9;
        // bxy takes only the first word of its source and leaves word 1 at 9. bxx takes the first
        // word and leaves word 1 at 0.
        bxy((std._Iterator_base12*)words, (std._Iterator_base12*)(words + 2));
        Assert.Equal((5, 9), (words[0], words[1]));
        bxx((std._Iterator_base12*)words, (std._Iterator_base12*)(words + 3));
        Assert.Equal((6, 0), (words[0], words[1]));
    }
}
