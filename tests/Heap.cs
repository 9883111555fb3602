using System.Runtime.InteropServices;
using Xunit;
using static Module1;

// Freed blocks are reused by the next request of their size, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

internal static unsafe class Heap
{
    // Objects live on the module's low heap, laid out in 4-byte words.
    internal static int* Ints(int count) => (int*)@new((uint)count * 4u);

    internal static sbyte* Text(string text)
    {
        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(text);
        sbyte* copy = (sbyte*)@new((uint)bytes.Length + 1u);
        Marshal.Copy(bytes, 0, (nint)copy, bytes.Length);
        return copy;
    }

    internal static string Read(void* cstring) => Marshal.PtrToStringAnsi(*(int*)cstring) ?? "";

    // A typed array (class slot, data, count, allocated, grow step) holding 8-byte items.
    internal static int* Items(params int[] words)
    {
        int* array = Ints(5);
        cqk((jp*)array, words.Length / 2, -1);
        for (int n = 0; n < words.Length; n++)
        {
            *((int*)array[1] + n) = words[n];
        }

        return array;
    }

    // A tree head with the nodes 10 (value 100), 20 (root, 200) and 30 (300) linked by hand.
    internal static int Link3(int* tree)
    {
        int head = tree[0];
        int root = Node(head, head, 20u);
        int* rootNode = (int*)root;
        rootNode[0] = Node(head, root, 10u);
        rootNode[2] = Node(head, root, 30u);
        ((int*)head)[0] = rootNode[0];
        ((int*)head)[1] = root;
        ((int*)head)[2] = rootNode[2];
        tree[1] = 3;
        return root;
    }

    private static int Node(int head, int parent, uint key)
    {
        int* node = Ints(6);
        node[0] = head;
        node[1] = parent;
        node[2] = head;
        node[4] = (int)key;
        node[5] = (int)key * 10;
        return (int)node;
    }
}
