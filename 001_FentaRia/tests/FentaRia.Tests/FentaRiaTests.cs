using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

public class FentaRiaTests : IDisposable
{
    const string Endpoint = "BasicHttpBinding_IJalleNexLicenseService";
    readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    readonly string exe;

    public FentaRiaTests()
    {
        Directory.CreateDirectory(folder);
        exe = Path.Combine(folder, "Client.exe");
        File.WriteAllBytes(exe, new byte[] { 1, 2, 3 });
    }

    public void Dispose()
    {
        Directory.Delete(folder, true);
    }

    // FentaRia's entry point, as `FentaRia <args>` runs it
    static int Run(params string[] args)
    {
        string fentaRia = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FentaRia.exe");
        return AppDomain.CurrentDomain.ExecuteAssembly(fentaRia, args);
    }

    string WriteConfig(string appSettings, string endpoints)
    {
        string text = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<configuration>\n  <appSettings>\n" + appSettings +
            "  </appSettings>\n  <system.serviceModel>\n    <client>\n" + endpoints + "    </client>\n  </system.serviceModel>\n</configuration>\n";
        File.WriteAllText(exe + ".config", text);
        return text;
    }

    [Fact]
    public void PointsTheLicenseEndpointAtTheLicensingAddressAndStampsVersion1()
    {
        WriteConfig("    <add key=\"Server\" value=\"main\" />\n",
            "      <endpoint address=\"http://old.example/licensing\" binding=\"basicHttpBinding\" contract=\"ILicense\" name=\"" + Endpoint + "\" />\n" +
            "      <endpoint address=\"http://other.example/report\" binding=\"basicHttpBinding\" contract=\"IReport\" name=\"Report\" />\n");

        Assert.Equal(0, Run(exe));

        XDocument config = XDocument.Load(exe + ".config");
        var endpoints = config.Descendants("endpoint").ToDictionary(e => (string)e.Attribute("name"), e => (string)e.Attribute("address"));
        var settings = config.Descendants("appSettings").Single().Elements("add").ToDictionary(e => (string)e.Attribute("key"), e => (string)e.Attribute("value"));
        Assert.Equal("http://licenses.example:8000/licensing", endpoints[Endpoint]);
        Assert.Equal("http://other.example/report", endpoints["Report"]);
        Assert.Equal("1", settings["ConfigVersion"]);
        Assert.Equal("main", settings["Server"]);
    }

    [Fact]
    public void ArgumentCountAndMissingConfigGiveTheirExitCodes()
    {
        Assert.Equal(1, Run());
        Assert.Equal(1, Run(exe, exe));
        Assert.Equal(2, Run(exe));
    }

    [Fact]
    public void LeavesUnchangedAConfigAtVersion1OrWithoutTheEndpoint()
    {
        string current = WriteConfig("    <add key=\"ConfigVersion\" value=\"1\" />\n",
            "      <endpoint address=\"http://old.example/licensing\" binding=\"basicHttpBinding\" contract=\"ILicense\" name=\"" + Endpoint + "\" />\n");
        Assert.Equal(0, Run(exe));
        Assert.Equal(current, File.ReadAllText(exe + ".config"));

        string other = WriteConfig("    <add key=\"Server\" value=\"main\" />\n",
            "      <endpoint address=\"http://other.example/report\" binding=\"basicHttpBinding\" contract=\"IReport\" name=\"Report\" />\n");
        Assert.Equal(0, Run(exe));
        Assert.Equal(other, File.ReadAllText(exe + ".config"));
    }

    [Fact]
    public void PrintsTheErrorOfAMalformedConfigAndLeavesIt()
    {
        string malformed = "<?xml version=\"1.0\"?>\n<configuration><appSettings><add key=\"a\" value=\"b\"></appSettings></configuration>\n";
        File.WriteAllText(exe + ".config", malformed);
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            Assert.Equal(0, Run(exe));
        }
        finally
        {
            Console.SetOut(console);
        }

        Assert.Contains("appSettings", output.ToString());
        Assert.Equal(malformed, File.ReadAllText(exe + ".config"));
    }
}
