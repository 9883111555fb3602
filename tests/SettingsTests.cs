/*
 * Checks the alert setting records at the word level: the type code each alert kind reports, the
 * flag setters, deep copies of setting, antivirus and directory records, event log copies, small
 * time and counter readers, and the application object's message map and flag bits. The copy tests
 * release the source after copying and then allocate blocks of the same sizes. A copy that still
 * pointed at the source's string or items would therefore read the new contents. Settings come
 * from Setting, which fills plain words, puts a name at word 14 and places three 8-byte items at a
 * chosen word.
 */
using System;
using System.IO;
using ATL;
using Xunit;
using static Heap;
using static Module1;

public unsafe class SettingsTests
{
    [Fact]
    public void EachAlertKindHasItsTypeCodeAndTheFlagSettersStoreTheirValue()
    {
        ALERT_TYPE* type = (ALERT_TYPE*)Ints(1);
        // Each getter writes its kind's code into type and returns that pointer, so the codes are
        // read back through the result.
        Assert.Equal(
            new[] { 10, 4, 1, 8, 7, 2, 3, 11, 6 },
            new[]
            {
                *(int*)byx(null, type), *(int*)bzg(null, type), *(int*)bzk(null, type),
                *(int*)bzp(null, type), *(int*)bzu(null, type), *(int*)bzz(null, type),
                *(int*)cae(null, type), *(int*)cai(null, type), *(int*)cau(null, type),
            });

        int* flags = Ints(6);
        // Each setter stores its value in one word, so the six setters fill six words in order.
        byq((ALERT_TYPE*)flags, (ALERT_TYPE._ENUM)1);
        byr((SEND_MAIL_FLAG*)(flags + 1), (SEND_MAIL_FLAG.__Enum)2);
        bys((POPUP_FLAG*)(flags + 2), (POPUP_FLAG.__Enum)3);
        byt((MAIL_DETAIL_FLAG*)(flags + 3), (MAIL_DETAIL_FLAG.__Enum)4);
        byu((POP_DETAIL_FLAG*)(flags + 4), (POP_DETAIL_FLAG.__Enum)5);
        byv((RECEIVE_UNDER_FLAG*)(flags + 5), (RECEIVE_UNDER_FLAG.__Enum)6);
        Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, new Span<int>(flags, 6).ToArray());
    }

    /// <summary>
    /// Words before itemsAt hold 100 plus their index, except word 14, which the name overwrites.
    /// The five-word array from Items is then copied in at itemsAt.
    /// </summary>
    private static int* Setting(int itemsAt, string name)
    {
        int* setting = Ints(itemsAt + 5);
        for (int n = 0; n < itemsAt; n++)
        {
            setting[n] = 100 + n;
        }

        eqa((bq*)(setting + 14), Text(name));
        int* items = Items(7, 8, 9, 10, 11, 12);
        new Span<int>(items, 5).CopyTo(new Span<int>(setting + itemsAt, 5));
        return setting;
    }

    [Fact]
    public void SettingCopiesOutliveTheirReleasedSource()
    {
        // The print setting keeps its items one word later, at 16, so for it word 15 is a plain
        // value.
        var kinds = new (Action<nint, nint> copy, int itemsAt)[]
        {
            ((d, s) => byz((tagAPPLISTRUCT*)d, (tagAPPLISTRUCT*)s), 15),
            ((d, s) => bzi((tagDEVICESTRUCT*)d, (tagDEVICESTRUCT*)s), 15),
            ((d, s) => bzm((tagWEBSTRUCT*)d, (tagWEBSTRUCT*)s), 15),
            ((d, s) => bzr((tagPROCESSSTRUCT*)d, (tagPROCESSSTRUCT*)s), 15),
            ((d, s) => bzw((tagSERVICESTRUCT*)d, (tagSERVICESTRUCT*)s), 15),
            ((d, s) => cab((tagPRINTSTRUCT*)d, (tagPRINTSTRUCT*)s), 16),
            ((d, s) => cag((tagACCOUNTSTRUCT*)d, (tagACCOUNTSTRUCT*)s), 15),
        };
        foreach (var (copy, itemsAt) in kinds)
        {
            int* source = Setting(itemsAt, "disk");
            // The destination starts with a different name and with 55 at word 0.
            int* copied = Setting(itemsAt, "old name");
            copied[0] = 55;
            copy((nint)copied, (nint)source);

            // Releasing the source frees its string and items; new blocks then take their place.
            cfm((tagALERTSETTINGBASE*)source, 0u);
            cif((jp*)(source + itemsAt));
            // "junk" and "disk" both take 5 bytes and the items are the same size, so this setting
            // takes over the freed blocks.
            Setting(itemsAt, "junk");

            Assert.Equal(0, source[14]);
            // Word 0 is left as it was, while words 1 to 13 are copied.
            Assert.Equal(55, copied[0]);
            Assert.Equal(new Span<int>(source + 1, 13).ToArray(), new Span<int>(copied + 1, 13).ToArray());
            // For the print kind, word 15 holds 115 and is copied. For the others it begins the
            // item array, whose first word is expected to read 0.
            Assert.Equal(itemsAt == 16 ? 115 : 0, copied[15]);
            Assert.Equal("disk", Read(copied + 14));
            // The items still read 7 to 12 after the source's were freed, so the copy has its own
            // data.
            Assert.Equal(new[] { 7, 8, 9, 10, 11, 12 }, new Span<int>((void*)copied[itemsAt + 1], 6).ToArray());
        }

        int* perf = Setting(15, "cpu");
        int* account = Setting(15, "admin");
        // Both release the name at word 14.
        cam((tagPERFALERTSTRUCT*)perf);
        bzc((tagALERTSETTINGBASE*)account);
        Assert.Equal((0, 0), (perf[14], account[14]));
    }

    [Fact]
    public void AntivirusAndDirectorySettingsCopyTheirStringsAndArrays()
    {
        // Words 0 and 2 are plain values, word 1 is a name and words 3 to 7 are a string array of
        // two paths.
        int* virus = Ints(8);
        virus[0] = 1;
        virus[2] = 2;
        eqa((bq*)(virus + 1), Text("engine"));
        dwd((tz*)(virus + 3), 2, -1);
        eqa(duh((tz*)(virus + 3), 0), Text("c:\\"));
        eqa(duh((tz*)(virus + 3), 1), Text("d:\\"));
        int* virusCopy = Ints(8);
        cba((tagANTIVIRUSSTRUCT*)virusCopy, (tagANTIVIRUSSTRUCT*)virus);
        // dxs reports the copied string array's count.
        Assert.Equal((1, 2, "engine", 2), (virusCopy[0], virusCopy[2], Read(virusCopy + 1), dxs((CStringArray*)(virusCopy + 3))));
        Assert.Equal("d:\\", Read(duh((tz*)(virusCopy + 3), 1)));

        int* directory = Ints(6);
        eqa((bq*)directory, Text("logs"));
        // Two 8-byte items go into an array at words 1 to 5, so the data pointer sits at word 2.
        new Span<int>(Items(1, 2, 3, 4), 5).CopyTo(new Span<int>(directory + 1, 5));
        int* directoryCopy = Ints(6);
        cbf((tagDirectoryProperty*)directoryCopy, (tagDirectoryProperty*)directory);
        Assert.Equal("logs", Read(directoryCopy));
        Assert.Equal(new[] { 1, 2, 3, 4 }, new Span<int>((void*)directoryCopy[2], 4).ToArray());
    }

    [Fact]
    public void EventLogRecordsCopyAndTimeValuesRead()
    {
        int* source = Ints(42);
        int* dest = Ints(42);
        for (int n = 0; n < 42; n++)
        {
            source[n] = n * 3;
        }

        // All 42 words are expected to copy, and a null destination throws.
        dwi((tagEventLogStruct*)dest, (tagEventLogStruct*)source, 3);
        Assert.Equal(new Span<int>(source, 42).ToArray(), new Span<int>(dest, 42).ToArray());
        Assert.Throws<ArgumentException>(() => dwi(null, (tagEventLogStruct*)source, 1));

        int* logoff = Ints(9);
        eqa((bq*)logoff, Text("user"));
        // Releasing a logoff record zeroes its name at word 0.
        duq((tagLogoffLogStruct*)logoff, 0u);
        Assert.Equal(0, logoff[0]);

        int* record = Ints(6);
        record[5] = 0x12344321;
        // cdv returns the low 16 bits of word 5, so 0x12344321 gives 0x4321.
        Assert.Equal(0x4321, cdv(null, (_EVENTLOGRECORD*)record));
        record[1] = 9;
        Assert.Equal(9, cdj((Counter*)record));
        *(long*)record = 1L << 40;
        // Both time readers return the 64-bit value in the first two words.
        Assert.Equal(1L << 40, dxo((CTime*)record));
        Assert.Equal(1L << 40, dxt((CTimeSpan*)record));
        record[2] = 5;
        // Word 2 is set first so that the clearing is seen across all three words.
        dxu((COleDateTime*)record);
        Assert.Equal(new int[3], new Span<int>(record, 3).ToArray());
    }

    [Fact]
    public void TheApplicationObjectKeepsOneMessageMapAndItsFlagBits()
    {
        int* app = Ints(44);
        // The message map is one shared object: any app pointer, even null, gets the same one.
        Assert.True(dyi((CLV_EventLogModuleApp*)app) != null);
        Assert.True(dyi((CLV_EventLogModuleApp*)app) == dyi(null));

        app[43] = 0x21;
        CWinApp* winApp = (CWinApp*)app;
        // 0x21 sets bits 0 and 5. One getter returns 0x20, the last returns 1 and the other four
        // return 0.
        Assert.Equal(new[] { 0x20, 0, 0, 0, 0, 1 }, new[] { dys(winApp), dyt(winApp), dyu(winApp), dyv(winApp), dyw(winApp), dyx(winApp) });

        eqa((bq*)(app + 1), Text("EventLogModule"));
        // Releasing the app zeroes its name at word 1.
        dym((CLV_EventLogModuleApp*)app);
        Assert.Equal(0, app[1]);
    }
}
