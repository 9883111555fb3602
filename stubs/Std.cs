// Stands in for the C++ standard library: the red-black tree's nodes (std.ir and std.jd, 24 bytes:
// left 0, parent 4, right 8, colour byte 12, "is head" byte 13, key 16, value 20) and the
// vector of 84-byte print settings (std.ty: first 0, last 4, end of capacity 8).
internal partial class Module1
{
    internal static unsafe int cnm(std.ig* self)
    {
        // An empty tree's head links to itself, is black and is marked as the head.
        int head = (int)@new(24u);
        *(int*)head = head;
        *((int*)head + 1) = head;
        *((int*)head + 2) = head;
        *((byte*)head + 12) = 1;
        *((byte*)head + 13) = 1;
        return head;
    }

    internal static unsafe int cnf(std.hi* self)
    {
        // std.jd nodes have std.ir's shape.
        return cnm((std.ig*)self);
    }

    internal static unsafe void cnd(std.ie* self, std.ig* allocator, std.ir* node)
    {
        // Right subtrees recurse and the left spine loops; a child that is the head ends a branch.
        while (*((byte*)node + 13) == 0)
        {
            cnd(self, allocator, (std.ir*)*((int*)node + 2));
            std.ir* erased = node;
            node = (std.ir*)*(int*)node;
            delete(erased, 24u);
        }
    }

    internal static unsafe void cnn(std.hh* self, std.hi* allocator, int* node)
    {
        cnd((std.ie*)self, (std.ig*)allocator, (std.ir*)node);
    }

    internal static unsafe void cuf(std.hi* self, std.jd* node)
    {
        delete(node, 24u);
    }

    internal static unsafe void cmq(std.ie* self, std.ig* allocator)
    {
        int head = *(int*)self;
        cnd(self, allocator, (std.ir*)*((int*)head + 1));
        delete((void*)head, 24u);
    }

    internal static unsafe void cmn(std.hh* self, std.hi* allocator)
    {
        cmq((std.ie*)self, (std.ig*)allocator);
    }

    internal static unsafe int cnc(std.he* self, uint* key)
    {
        // The lowest node whose key is not below the key, then the head unless the keys are equal.
        int head = *(int*)self;
        int found = head;
        for (int node = *((int*)head + 1); *((byte*)node + 13) == 0;)
        {
            if (*(uint*)(node + 16) < *key)
            {
                node = *((int*)node + 2);
            }
            else
            {
                found = node;
                node = *(int*)node;
            }
        }

        return (found == head || *key < *(uint*)(found + 16)) ? head : found;
    }

    internal static unsafe std.gw* chu(std.gw* self)
    {
        int node = *(int*)self;
        if (*((byte*)*((int*)node + 2) + 13) == 0)
        {
            // The next node is the smallest of the right subtree.
            node = *((int*)node + 2);
            while (*((byte*)*(int*)node + 13) == 0)
            {
                node = *(int*)node;
            }
        }
        else
        {
            // Else the first ancestor reached from its left; past the largest that is the head.
            int parent = *((int*)node + 1);
            while (*((byte*)parent + 13) == 0 && node == *((int*)parent + 2))
            {
                node = parent;
                parent = *((int*)node + 1);
            }

            node = parent;
        }

        *(int*)self = node;
        return self;
    }

    private static unsafe int CopyNodes(int node, int parent, int head)
    {
        if (*((byte*)node + 13) != 0)
        {
            return head;
        }

        int copy = (int)@new(24u);
        memmove((void*)copy, (void*)node, 24u);
        *((int*)copy + 1) = parent;
        *(int*)copy = CopyNodes(*(int*)node, copy, head);
        *((int*)copy + 2) = CopyNodes(*((int*)node + 2), copy, head);
        return copy;
    }

    internal static unsafe void cnh(std.cw* self, std.cw* _Right, std.cw._Copy_tag tag)
    {
        // self is empty here (its callers clear it first); the head then links the copy's root,
        // smallest and largest nodes.
        int head = *(int*)self;
        int root = CopyNodes(*((int*)*(int*)_Right + 1), head, head);
        *((int*)head + 1) = root;
        *((int*)self + 1) = *((int*)_Right + 1);
        int smallest = root;
        int largest = root;
        while (*((byte*)smallest + 13) == 0 && *((byte*)*(int*)smallest + 13) == 0)
        {
            smallest = *(int*)smallest;
        }

        while (*((byte*)largest + 13) == 0 && *((byte*)*((int*)largest + 2) + 13) == 0)
        {
            largest = *((int*)largest + 2);
        }

        *(int*)head = smallest;
        *((int*)head + 2) = largest;
    }

    internal static unsafe void eap(std.ty* self, uint where, tagPRINTSTRUCT* value)
    {
        // Full: the elements move to a buffer of eat's capacity, with the new one built at where.
        int first = *(int*)self;
        int last = *((int*)self + 1);
        uint size = (uint)(last - first) / 84u;
        if (size == eaw(self))
        {
            bxq();
        }

        uint capacity = eat(self, size + 1u);
        int buffer = (int)eax((std.ub*)self, capacity);
        int built = buffer + ((int)where - first);
        caa((tagPRINTSTRUCT*)built, value);
        ebf((tagPRINTSTRUCT*)first, (tagPRINTSTRUCT*)where, (tagPRINTSTRUCT*)buffer, (std.ub*)self);
        ebf((tagPRINTSTRUCT*)where, (tagPRINTSTRUCT*)last, (tagPRINTSTRUCT*)(built + 84), (std.ub*)self);
        dvn(self, (tagPRINTSTRUCT*)first, (tagPRINTSTRUCT*)last);
        delete((void*)first, (uint)(*((int*)self + 2) - first));
        *(int*)self = buffer;
        *((int*)self + 1) = buffer + (int)(size + 1u) * 84;
        *((int*)self + 2) = buffer + (int)capacity * 84;
    }

    internal static unsafe tagPRINTSTRUCT* ebf(tagPRINTSTRUCT* _First, tagPRINTSTRUCT* _Last, tagPRINTSTRUCT* _Dest, std.ub* _Al)
    {
        return ebc(_First, _Last, _Dest, _Al);
    }

    internal static unsafe tagPRINTSTRUCT* ebc(tagPRINTSTRUCT* _First, tagPRINTSTRUCT* _Last, tagPRINTSTRUCT* _Dest, std.ub* _Al)
    {
        for (; _First != _Last; _First = (tagPRINTSTRUCT*)((int)_First + 84))
        {
            caa(_Dest, _First);
            _Dest = (tagPRINTSTRUCT*)((int)_Dest + 84);
        }

        return _Dest;
    }

    internal static unsafe void dvi(std.ty* self)
    {
        dvn(self, (tagPRINTSTRUCT*)*(int*)self, (tagPRINTSTRUCT*)*((int*)self + 1));
        delete((void*)*(int*)self, (uint)(*((int*)self + 2) - *(int*)self));
        *(int*)self = 0;
        *((int*)self + 1) = 0;
        *((int*)self + 2) = 0;
    }
}
