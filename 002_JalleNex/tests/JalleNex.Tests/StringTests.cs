/*
 * Checks Module1's string helpers on the 24-byte std::string values and C strings built by Native:
 * trimming, case-insensitive compare and search, last-occurrence search, blank tests and right
 * padding.
 */
using Xunit;

public unsafe class StringTests
{
    [Fact]
    public void TrimRemovesTheCharacterFromBothEnds()
    {
        byte* mem = stackalloc byte[24];
        // Only leading and trailing x are removed, so the inner x stays, and a string of only x
        // becomes empty.
        Assert.Equal("abxc", Native.Text(Module1.trim(Native.String(mem, "xxabxcxx"), (sbyte)'x')));
        Assert.Equal("", Native.Text(Module1.trim(Native.String(mem, "xxx"), (sbyte)'x')));
        Assert.Equal("ab xc", new string(Module1.trim(Native.CString(mem, "  ab xc  "), (sbyte)' ')));
    }

    [Fact]
    public void CompareAndFindIgnoreCase()
    {
        byte* a = stackalloc byte[24];
        byte* b = stackalloc byte[24];
        Assert.Equal(0, Module1.compare(Native.CString(a, "JalleNex"), Native.CString(b, "jALLEnEX"), 8));
        // compare returns -1, 0 or 1 over the given length, ignoring case: c sorts before D, and b
        // sorts after A.
        Assert.Equal(-1, Module1.compare(Native.CString(a, "abc"), Native.CString(b, "ABD"), 3));
        Assert.Equal(1, Module1.compare(Native.CString(a, "b"), Native.CString(b, "A"), 1));

        sbyte* text = Native.CString(a, "License");
        Assert.True(Module1.find(text, 7, (sbyte)'C') == text + 2);
        // The length bounds the search, and the first 2 characters of License hold no c.
        Assert.True(Module1.find(text, 2, (sbyte)'c') == null);

        std.fm* s = Native.String(a, "Hello World");
        Assert.Equal(6, Module1.find(s, Native.CString(b, "WORLD"), 0u));
        // Offset 7 starts past the match at 6, so the search gives -1.
        Assert.Equal(-1, Module1.find(s, Native.CString(b, "world"), 7u));
        Assert.Equal(-1, Module1.find(s, Native.CString(b, "planet"), 0u));
    }

    [Fact]
    public void StrlstrFindsTheLastOccurrence()
    {
        byte* a = stackalloc byte[24];
        byte* b = stackalloc byte[24];
        sbyte* text = Native.CString(a, "abcabcab");
        // bc occurs at 1 and at 4, and the later one is returned.
        Assert.True(Module1.strlstr(text, Native.CString(b, "bc")) == text + 4);
        Assert.True(Module1.strlstr(text, Native.CString(b, "cb")) == null);
    }

    [Fact]
    public void BlankOrEmptyAndRightPad()
    {
        byte* mem = stackalloc byte[24];
        Assert.True(Module1.IsBlankOrEmpty(Native.String(mem, "")));
        Assert.True(Module1.IsBlankOrEmpty(Native.String(mem, "   ")));
        Assert.False(Module1.IsBlankOrEmpty(Native.String(mem, " a ")));

        Assert.Equal("ab...", Native.Text(Module1.add_right_pad(Native.String(mem, "ab"), 5u, (sbyte)'.')));
        // Padding only lengthens, so a string already longer than 5 is left as it is.
        Assert.Equal("abcdef", Native.Text(Module1.add_right_pad(Native.String(mem, "abcdef"), 5u, (sbyte)'.')));
    }
}
