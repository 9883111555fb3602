// Stands in for Win32 on this machine: the critical section, the last error, profile ints from
// INI files, folders, files and the system's message texts.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

internal partial class Module1
{
    [ThreadStatic]
    private static uint lastError;

    internal static unsafe int InitializeCriticalSectionAndSpinCount(_RTL_CRITICAL_SECTION* section, uint spinCount)
    {
        // The section's first 8 bytes hold a handle to the monitor that locks it; a monitor is
        // re-entrant for the thread that holds it.
        *(nint*)section = GCHandle.ToIntPtr(GCHandle.Alloc(new object()));
        return 1;
    }

    internal static unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* section)
    {
        Monitor.Enter(GCHandle.FromIntPtr(*(nint*)section).Target);
    }

    internal static unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* section)
    {
        Monitor.Exit(GCHandle.FromIntPtr(*(nint*)section).Target);
    }

    internal static uint GetLastError()
    {
        return lastError;
    }

    private static int Fail(uint error)
    {
        lastError = error;
        return 0;
    }

    private static unsafe string HostPath(sbyte* path)
    {
        // Backslashes separate folders in the module's paths.
        return new string(path).Replace('\\', '/');
    }

    internal static unsafe uint GetPrivateProfileIntA(sbyte* section, sbyte* key, int nDefault, sbyte* file)
    {
        string path = HostPath(file);
        if (!File.Exists(path))
        {
            return (uint)nDefault;
        }

        bool inSection = false;
        foreach (string row in File.ReadLines(path))
        {
            string line = row.Trim();
            int equals = line.IndexOf('=');
            if (line.StartsWith('['))
            {
                inSection = line.Trim('[', ']', ' ').Equals(new string(section), StringComparison.OrdinalIgnoreCase);
            }
            else if (inSection && equals > 0 && line[..equals].Trim().Equals(new string(key), StringComparison.OrdinalIgnoreCase))
            {
                // The leading whole number counts; a value without one reads as 0.
                Match number = Regex.Match(line[(equals + 1)..].Trim(), @"^[-+]?\d+");
                return number.Success ? (uint)int.Parse(number.Value) : 0u;
            }
        }

        return (uint)nDefault;
    }

    internal static unsafe int CreateDirectoryA(sbyte* lpPathName, _SECURITY_ATTRIBUTES* lpSecurityAttributes)
    {
        string path = HostPath(lpPathName);
        if (Directory.Exists(path) || File.Exists(path))
        {
            return Fail(183);
        }

        if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(path))))
        {
            return Fail(3);
        }

        Directory.CreateDirectory(path);
        return 1;
    }

    internal static unsafe int DeleteFileA(sbyte* lpFileName)
    {
        string path = HostPath(lpFileName);
        if (!File.Exists(path))
        {
            return Fail(Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(path))) ? 2u : 3u);
        }

        File.Delete(path);
        return 1;
    }

    internal static unsafe uint FormatMessageA(uint dwFlags, void* lpSource, uint dwMessageId, uint dwLanguageId, sbyte* lpBuffer, uint nSize, sbyte** Arguments)
    {
        // The system's text for the code is this machine's own, with its terminating NUL.
        byte[] text = Encoding.UTF8.GetBytes(Marshal.GetPInvokeErrorMessage((int)dwMessageId));
        if (text.Length >= nSize)
        {
            return 0;
        }

        Marshal.Copy(text, 0, (nint)lpBuffer, text.Length);
        lpBuffer[text.Length] = 0;
        return (uint)text.Length;
    }
}
