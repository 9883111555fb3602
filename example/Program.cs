// Plays the host's part: builds a print alert setting, keeps it in the print-settings vector,
// copies it, stores its items in an archive file and reads an interval from an INI file.
using System;
using System.IO;
using System.Runtime.InteropServices;
using ATL;
using static Module1;

internal static unsafe class Example
{
    private static sbyte* Text(string text)
    {
        // Every object the module reaches lies on its low heap.
        sbyte* copy = (sbyte*)@new((uint)text.Length + 1u);
        Marshal.Copy(System.Text.Encoding.ASCII.GetBytes(text), 0, (nint)copy, text.Length);
        return copy;
    }

    private static void Main()
    {
        // A print setting is 84 bytes: its CString name at int 14 and its two items in ju at 16.
        int* setting = (int*)@new(84u);
        eqa((bq*)(setting + 14), Text("Office printer"));
        cqp((ju*)(setting + 16), 2, -1);
        tagPRINTALERTSTRUCT* first = dzx((ju*)(setting + 16), 0);
        tagPRINTALERTSTRUCT* second = dzx((ju*)(setting + 16), 1);
        *(int*)first = 50;
        *(int*)second = 200;

        std.ty* settings = dvb((std.ty*)@new(12u));
        eae(settings, (tagPRINTSTRUCT*)setting);
        eae(settings, (tagPRINTSTRUCT*)setting);
        ALERT_TYPE* type = (ALERT_TYPE*)@new(4u);
        Console.WriteLine($"vector: {duz(settings)} settings, type code {*(int*)bzz((tagPRINTSTRUCT*)setting, type)}");

        int* copy = (int*)@new(84u);
        cab((tagPRINTSTRUCT*)copy, (tagPRINTSTRUCT*)setting);
        Console.WriteLine($"copy: {Marshal.PtrToStringAnsi(copy[14])}, {dzw((ju*)(copy + 16))} items");

        string archivePath = Path.Combine(Path.GetTempPath(), "print-items.bin");
        using (FileStream stored = File.Create(archivePath))
        {
            cjh((ju*)(setting + 16), OpenArchive(stored, false));
        }

        int* loaded = (int*)@new(20u);
        using (FileStream read = File.OpenRead(archivePath))
        {
            cjh((ju*)loaded, OpenArchive(read, true));
        }

        Console.WriteLine($"archive: {new FileInfo(archivePath).Length} bytes, loaded {dzw((ju*)loaded)} items: {*(int*)dzx((ju*)loaded, 0)}, {*(int*)dzx((ju*)loaded, 1)}");

        string ini = Path.Combine(Path.GetTempPath(), "print-alert.ini");
        File.WriteAllText(ini, "[Print]\r\nPagesPerJob=" + (*(int*)second + 5) + "\r\n");
        uint pages = GetPrivateProfileInt(Text("Print"), Text("PagesPerJob"), 0, Text(ini));
        Console.WriteLine($"ini: PagesPerJob={pages}");

        dva(settings);
        Console.WriteLine($"released: {duz(settings)} settings left");
    }
}
