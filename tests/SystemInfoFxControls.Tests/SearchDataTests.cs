using System;
using System.Data;
using System.IO;
using System.Linq;
using SystemInfoFxControls;
using Xunit;

// The search's data (dsAssetAgent) and the label catalogue, read as SearchResults.doSearch reads them.
public class SearchDataTests : ScratchHost
{
    const string Inventory =
        "<CIM><MESSAGE><MULTIREQ><SIMPLEREQ><IMETHODCALL><IPARAMVALUE>" +
        "<INSTANCE CLASSNAME='Win32_Processor'><PROPERTY NAME='Name' TYPE='string'><VALUE>Example CPU 3.0GHz</VALUE></PROPERTY></INSTANCE>" +
        "<INSTANCE CLASSNAME='Win32_ComputerSystem'><PROPERTY NAME='TotalPhysicalMemory' TYPE='string'><VALUE>0.5</VALUE></PROPERTY></INSTANCE>" +
        "<INSTANCE CLASSNAME='Win32_NetworkAdapterConfiguration'><PROPERTY.ARRAY NAME='IPAddress' TYPE='string'>" +
        "<VALUE.ARRAY><VALUE>192.0.2.7</VALUE><VALUE>fe80::1</VALUE></VALUE.ARRAY></PROPERTY.ARRAY></INSTANCE>" +
        "</IPARAMVALUE></IMETHODCALL></SIMPLEREQ></MULTIREQ></MESSAGE></CIM>";

    static dsAssetAgent Load(string inventory)
    {
        string dir = Path.Combine(Root, Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        if (inventory != null)
        {
            File.WriteAllText(Path.Combine(dir, "SystemInfoAA.xml"), inventory);
        }
        // The pages and the search read SystemInfoAA.xml from the current directory.
        Environment.CurrentDirectory = dir;
        dsAssetAgent ds = new dsAssetAgent();
        ds.loadAAResults();
        ds.loadProperties();
        return ds;
    }

    static string[] Pages(dsAssetAgent ds, string text)
    {
        // doSearch's two passes: matching values through their class property, then matching labels.
        var byValue = ds.Tables["AAResults"].Select("Value Like '%" + text + "%'")
            .SelectMany(r => ds.Tables["SIPages"].Select("Class = '" + r["Class"] + "' and AAProperty ='" + r["AAProperty"] + "'"));
        var byLabel = ds.Tables["SIPages"].Select("Label Like '%" + text + "%'");
        return byValue.Concat(byLabel).Select(r => (string)r["Page"]).Distinct().OrderBy(p => p).ToArray();
    }

    [Fact]
    public void Search_finds_pages_by_value_and_by_label()
    {
        dsAssetAgent ds = Load(Inventory);

        Assert.Equal(new[] { "SIComputer", "SIProcessor" }, Pages(ds, "example cpu"));
        Assert.Equal(new[] { "SIComputer", "SIMemoryRAM" }, Pages(ds, "memory"));
        Assert.Empty(Pages(ds, "nothing like this"));
        DataRow page = ds.Tables["SIPages"].Select("Page = 'SIMemoryRAM'")[0];
        Assert.Equal("Memory (RAM)", page["PageName"]);
    }

    [Fact]
    public void Each_value_of_an_array_property_is_a_row()
    {
        dsAssetAgent ds = Load(Inventory);

        DataRow[] rows = ds.Tables["AAResults"].Select("Class = 'Win32_NetworkAdapterConfiguration' and AAProperty = 'IPAddress'");
        Assert.Equal(new[] { "192.0.2.7", "fe80::1" }, rows.Select(r => (string)r["Value"]).ToArray());
        Assert.Equal(new[] { "SINetworking" }, Pages(ds, "192.0.2"));
    }

    [Fact]
    public void Without_an_inventory_only_labels_are_found()
    {
        dsAssetAgent ds = Load(null);

        Assert.Equal(0, ds.Tables["AAResults"].Rows.Count);
        Assert.Equal(new[] { "SIProcessor", "SIComputer" }.OrderBy(p => p), Pages(ds, "processor"));
    }

    [Fact]
    public void Every_catalogue_page_is_one_the_search_opens()
    {
        string[] opened = { "SIComputer", "SIMellaDor", "SIWindows", "SIProcessor", "SISystemBoard", "SIBIOS",
            "SIMemoryRAM", "SIHardDrives", "SIOpticalDrives", "SIDisplay", "SIKeyboard", "SIMouse", "SIPrinters",
            "SINetworking", "SIModem", "SIInstalledPrograms", "SIDrivers", "SIHotfixes", "SIUSBDevices", "SIFireWire" };
        dsAssetAgent ds = Load(null);

        foreach (DataRow row in ds.Tables["SIPages"].Rows)
        {
            Assert.Contains((string)row["Page"], opened);
        }
    }
}
