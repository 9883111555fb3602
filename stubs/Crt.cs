// Stands in for the C runtime: operator new and delete on a heap below 2 GiB, memmove, errno,
// the invalid-parameter handler, exception_ptr copies and the vector's length error.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal partial class Module1
{
    [DllImport("libc")]
    private static extern nint mmap(nint address, nuint length, int protection, int flags, int file, nint offset);

    // The files keep pointers in 4-byte ints, so every block comes from one region reserved at a
    // fixed address below 2 GiB (read/write, private, anonymous, fixed without replacing).
    private const int heapBase = 0x40000000;
    private const int heapSize = 0x10000000;
    private static int heapTop;
    private static readonly Dictionary<uint, Stack<int>> freeBlocks = new Dictionary<uint, Stack<int>>();

    internal static unsafe void* @new(uint size)
    {
        // Blocks are kept in 8-byte steps; a freed block serves the next request of its step.
        uint step = (Math.Max(size, 1u) + 7u) & ~7u;
        lock (freeBlocks)
        {
            if (heapTop == 0)
            {
                if (mmap(heapBase, heapSize, 3, 0x100022, -1, 0) != heapBase)
                {
                    throw new OutOfMemoryException("the low heap region could not be reserved");
                }

                heapTop = heapBase;
            }

            if (freeBlocks.TryGetValue(step, out Stack<int> blocks) && blocks.Count != 0)
            {
                int block = blocks.Pop();
                NativeMemory.Clear((void*)block, step);
                return (void*)block;
            }

            if (step > (uint)(heapBase + heapSize - heapTop))
            {
                throw new OutOfMemoryException("the low heap is full");
            }

            heapTop += (int)step;
            return (void*)(heapTop - (int)step);
        }
    }

    internal static unsafe void delete(void* block, uint size)
    {
        if (block == null)
        {
            return;
        }

        uint step = (Math.Max(size, 1u) + 7u) & ~7u;
        lock (freeBlocks)
        {
            if (!freeBlocks.TryGetValue(step, out Stack<int> blocks))
            {
                freeBlocks[step] = blocks = new Stack<int>();
            }

            blocks.Push((int)block);
        }
    }

    internal static unsafe void* ctv(uint size)
    {
        // Big blocks come from the same region; delete with their byte size frees them.
        return @new(size);
    }

    internal static unsafe void* memmove(void* destination, void* source, uint count)
    {
        Buffer.MemoryCopy(source, destination, count, count);
        return destination;
    }

    [ThreadStatic]
    private static int errnoSlot;

    internal static unsafe int* _errno()
    {
        // One slot a thread, on the low heap so its address stays put.
        if (errnoSlot == 0)
        {
            errnoSlot = (int)@new(4);
        }

        return (int*)errnoSlot;
    }

    internal static void _invalid_parameter_noinfo()
    {
        // The handler returns, so the caller goes on to report its own error code.
    }

    internal static unsafe void __ExceptionPtrCopy(void* self, void* other)
    {
        // An exception_ptr is two words; nothing here captures an exception, so there is no count
        // to share.
        *(int*)self = *(int*)other;
        *((int*)self + 1) = *((int*)other + 1);
    }

    internal static unsafe void __ExceptionPtrDestroy(void* self)
    {
        *(int*)self = 0;
        *((int*)self + 1) = 0;
    }

    internal static void bxq()
    {
        throw new InvalidOperationException("vector too long");
    }
}
