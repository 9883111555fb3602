using ATL;

internal partial class Module1
{
    internal static unsafe tagALERTSETTINGBASE* bzd(tagALERTSETTINGBASE* self, tagALERTSETTINGBASE* src)
    {
        // Ints 1-13 are plain fields; the CString at 14 takes its own copy of the text. The class
        // slot at 0 stays the target's.
        for (int n = 1; n <= 13; n++)
        {
            *((int*)self + n) = *((int*)src + n);
        }

        epz((bq*)((int*)self + 14), (bq*)((int*)src + 14));
        return self;
    }

    internal static unsafe tagPRINTSTRUCT* caa(tagPRINTSTRUCT* self, tagPRINTSTRUCT* src)
    {
        // Builds in raw memory: the class slots come from the source, the CString (14) and the item
        // array at 16 start empty, then cab assigns the rest.
        *(int*)self = *(int*)src;
        *((int*)self + 14) = 0;
        *((int*)self + 16) = *((int*)src + 16);
        for (int n = 17; n <= 20; n++)
        {
            *((int*)self + n) = 0;
        }

        return cab(self, src);
    }

    internal static unsafe void cac(tagPRINTSTRUCT* self)
    {
        cje((ju*)((int*)self + 16));
        bzc((tagALERTSETTINGBASE*)self);
    }

    internal static unsafe tagEventLogStruct* dnc(tagEventLogStruct* self, tagEventLogStruct* src)
    {
        // The 56-byte record is plain data, as dwj's raw transfer of it shows.
        for (int n = 0; n < 14; n++)
        {
            *((int*)self + n) = *((int*)src + n);
        }

        return self;
    }

    internal static unsafe void dql(tagLogoffLogStruct* self)
    {
        eqc((bq*)self);
    }

    internal static unsafe void cff(ez* self)
    {
        cfq((std.gk*)((int*)self + 1));
    }

    private static int messageMap;

    internal static unsafe AFX_MSGMAP* dyj()
    {
        // One map for the module's life: no base map (int 0) and an entry list (int 1) that holds
        // only the all-zero end entry, so no message has a handler.
        if (messageMap == 0)
        {
            int map = (int)@new(8u);
            *((int*)map + 1) = (int)@new(24u);
            messageMap = map;
        }

        return (AFX_MSGMAP*)messageMap;
    }
}
