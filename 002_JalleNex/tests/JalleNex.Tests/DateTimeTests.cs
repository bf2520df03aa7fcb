/*
 * Checks the COleDateTime comparisons in Module1 on values built by Native.Date, each holding a
 * day count and a status. Dates less than half a second apart are expected to be equal, and the
 * status decides the result before the value does.
 */
using Xunit;

public unsafe class DateTimeTests
{
    /// <summary>
    /// One second as a fraction of a day, so 0.4 * Second is 0.4 s.
    /// </summary>
    const double Second = 1.0 / 86400.0;

    [Fact]
    public void EqualityAllowsHalfASecondAndFollowsStatus()
    {
        // Each Native.Date call rewrites these buffers, so every assertion compares fresh values.
        byte* a = stackalloc byte[16];
        byte* b = stackalloc byte[16];
        Assert.True(Module1.DatesEqual(Native.Date(a, 45000.5), Native.Date(b, 45000.5 + 0.4 * Second)));
        Assert.False(Module1.DatesNotEqual(Native.Date(a, 45000.5), Native.Date(b, 45000.5 - 0.4 * Second)));
        Assert.False(Module1.DatesEqual(Native.Date(a, 45000.5), Native.Date(b, 45000.5 + 0.6 * Second)));
        Assert.True(Module1.DatesNotEqual(Native.Date(a, 45000.5), Native.Date(b, 45000.5 + 0.6 * Second)));

        // A null date never equals a valid one with the same value, two null dates are equal
        // whatever their values, and two invalid dates are not equal.
        Assert.False(Module1.DatesEqual(Native.Date(a, 45000.5), Native.Date(b, 45000.5, 2)));
        Assert.True(Module1.DatesEqual(Native.Date(a, 1, 2), Native.Date(b, 7, 2)));
        Assert.False(Module1.DatesEqual(Native.Date(a, 1, 1), Native.Date(b, 1, 1)));
    }

    [Fact]
    public void OrderingComparesValidDatesWithTimeOfDayBeforeDayZero()
    {
        byte* a = stackalloc byte[16];
        byte* b = stackalloc byte[16];
        Assert.True(Module1.DateBefore(Native.Date(a, 45000.25), Native.Date(b, 45000.5)));
        Assert.False(Module1.DateAfter(Native.Date(a, 45000.25), Native.Date(b, 45000.5)));
        Assert.True(Module1.DateAfter(Native.Date(a, 45001), Native.Date(b, 45000.5)));

        // -1.25 is 6 a.m. and -1.5 noon of the same day before 30 December 1899
        Assert.True(Module1.DateBefore(Native.Date(a, -1.25), Native.Date(b, -1.5)));
        Assert.True(Module1.DateAfter(Native.Date(a, -1.5), Native.Date(b, -1.25)));

        // Neither ordering holds when one side is invalid or null.
        Assert.False(Module1.DateBefore(Native.Date(a, 1, 1), Native.Date(b, 2)));
        Assert.False(Module1.DateAfter(Native.Date(a, 2), Native.Date(b, 1, 2)));
    }
}
