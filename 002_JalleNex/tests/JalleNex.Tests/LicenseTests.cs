/*
 * Checks equality of ProductLicense and Module records built in stack memory through Module1
 * setters, with their dates written straight in as COleDateTime bytes. Every field is expected to
 * count, so changing any one makes the records unequal.
 */
using Xunit;

public unsafe class LicenseTests
{
    /// <summary>
    /// Builds a license in the caller's memory. No setter is used for the date, so it is written as
    /// raw bytes at offset 8 after the constructor has run.
    /// </summary>
    static ProductLicense* License(byte* mem, int id, int productId, double date, byte userCount)
    {
        ProductLicense* license = Module1.ConstructProductLicense((ProductLicense*)mem);
        Module1.SetProductLicenseId(license, id);
        Module1.SetProductId(license, productId);
        Native.Date(mem + 8, date);
        Module1.SetUserCount(license, userCount);
        return license;
    }

    [Fact]
    public void ProductLicensesAreEqualWhenEveryFieldIs()
    {
        byte* a = stackalloc byte[36];
        byte* b = stackalloc byte[36];
        Assert.True(Module1.ProductLicensesEqual(License(a, 1, 3, 45000, 5), License(b, 1, 3, 45000, 5)));
        Assert.False(Module1.ProductLicensesNotEqual(License(a, 1, 3, 45000, 5), License(b, 1, 3, 45000, 5)));

        // Each case changes just one field of b: the id, the product id, the date, then the user
        // count.
        Assert.False(Module1.ProductLicensesEqual(License(a, 1, 3, 45000, 5), License(b, 2, 3, 45000, 5)));
        Assert.False(Module1.ProductLicensesEqual(License(a, 1, 3, 45000, 5), License(b, 1, 4, 45000, 5)));
        Assert.False(Module1.ProductLicensesEqual(License(a, 1, 3, 45000, 5), License(b, 1, 3, 45001, 5)));
        Assert.True(Module1.ProductLicensesNotEqual(License(a, 1, 3, 45000, 5), License(b, 1, 3, 45000, 6)));
    }

    [Fact]
    public void ModulesAreEqualWithTheSameIdAndDate()
    {
        byte* a = stackalloc byte[16];
        byte* b = stackalloc byte[16];
        // A Module is read with its id at offset 0 and its date at offset 4.
        Module1.SetModuleId((Module*)a, 4);
        Module1.SetModuleId((Module*)b, 4);
        Native.Date(a + 4, 45000);
        Native.Date(b + 4, 45000);
        Assert.True(Module1.ModulesEqual((Module*)a, (Module*)b));
        Assert.False(Module1.ModulesNotEqual((Module*)a, (Module*)b));

        // Keeping the same date value but setting the null status is enough to make the modules
        // differ.
        Native.Date(b + 4, 45000, 2);
        Assert.False(Module1.ModulesEqual((Module*)a, (Module*)b));
        Assert.True(Module1.ModulesNotEqual((Module*)a, (Module*)b));

        // Restoring the valid date leaves the id as the only difference.
        Native.Date(b + 4, 45000);
        Module1.SetModuleId((Module*)b, 5);
        Assert.False(Module1.ModulesEqual((Module*)a, (Module*)b));
        Assert.True(Module1.ModulesNotEqual((Module*)a, (Module*)b));
    }
}
