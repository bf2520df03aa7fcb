using Xunit;

// Short native values laid out as the 32-bit program lays them out, in memory the caller provides.
internal static unsafe class Native
{
    // std::string with its characters inline: size at +16, capacity 15 at +20
    internal static std.fm* String(byte* mem, string text)
    {
        CString(mem, text);
        *(int*)(mem + 16) = text.Length;
        *(int*)(mem + 20) = 15;
        return (std.fm*)mem;
    }

    internal static sbyte* CString(byte* mem, string text)
    {
        for (int i = 0; i < text.Length; i++)
            mem[i] = (byte)text[i];
        mem[text.Length] = 0;
        return (sbyte*)mem;
    }

    internal static string Text(std.fm* s)
    {
        int size = *(int*)((byte*)s + 16);
        Assert.Equal(0, ((byte*)s)[size]);
        return new string((sbyte*)s, 0, size);
    }

    // COleDateTime: the date at +0, the status at +8 (0 valid, 1 invalid, 2 null)
    internal static ATL.COleDateTime* Date(byte* mem, double date, int status = 0)
    {
        *(double*)mem = date;
        *(int*)(mem + 8) = status;
        return (ATL.COleDateTime*)mem;
    }
}
