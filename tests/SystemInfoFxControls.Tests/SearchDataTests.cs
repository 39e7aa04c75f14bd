/*
 * Loads a dsAssetAgent from a fresh directory, as the search does, and checks two tables.
 * AAResults gets one row for each inventory value. SIPages maps class and property pairs to pages
 * even when no inventory file exists.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using SystemInfoFxControls;
using Xunit;

// The search's data (dsAssetAgent): the inventory's values and the catalogue's pages, loaded as SearchResults.doSearch loads them.
public class SearchDataTests : ScratchHost
{
    /// <summary>
    /// Three instances, and the IPAddress array has two values, so four rows are expected.
    /// </summary>
    const string Inventory =
        "<CIM><MESSAGE><MULTIREQ><SIMPLEREQ><IMETHODCALL><IPARAMVALUE>" +
        "<INSTANCE CLASSNAME='Win32_Processor'><PROPERTY NAME='Name' TYPE='string'><VALUE>Example CPU 3.0GHz</VALUE></PROPERTY></INSTANCE>" +
        "<INSTANCE CLASSNAME='Win32_ComputerSystem'><PROPERTY NAME='TotalPhysicalMemory' TYPE='string'><VALUE>0.5</VALUE></PROPERTY></INSTANCE>" +
        "<INSTANCE CLASSNAME='Win32_NetworkAdapterConfiguration'><PROPERTY.ARRAY NAME='IPAddress' TYPE='string'>" +
        "<VALUE.ARRAY><VALUE>192.0.2.7</VALUE><VALUE>fe80::1</VALUE></VALUE.ARRAY></PROPERTY.ARRAY></INSTANCE>" +
        "</IPARAMVALUE></IMETHODCALL></SIMPLEREQ></MULTIREQ></MESSAGE></CIM>";

    /// <summary>
    /// Each call uses a new GUID-named directory under Root, so no file from an earlier test is
    /// read. A null inventory leaves the directory empty.
    /// </summary>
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
        // Both loads run in this order before the dataset is returned, matching how the search
        // loads them.
        ds.loadAAResults();
        ds.loadProperties();
        return ds;
    }

    [Fact]
    public void EachValueOfTheInventoryIsARowAndEachValueOfAnArrayItsOwn()
    {
        dsAssetAgent ds = Load(Inventory);

        // Rows follow document order. The two array values give two rows that share the same Class
        // and AAProperty.
        Assert.Equal(new[] { "Win32_Processor/Name/Example CPU 3.0GHz", "Win32_ComputerSystem/TotalPhysicalMemory/0.5",
            "Win32_NetworkAdapterConfiguration/IPAddress/192.0.2.7", "Win32_NetworkAdapterConfiguration/IPAddress/fe80::1" },
            ds.Tables["AAResults"].Rows.Cast<DataRow>().Select(r => r["Class"] + "/" + r["AAProperty"] + "/" + r["Value"]));
    }

    [Fact]
    public void WithoutAnInventoryTheCatalogueStillMapsClassPropertiesToPages()
    {
        dsAssetAgent ds = Load(null);

        Assert.Equal(0, ds.Tables["AAResults"].Rows.Count);
        // The filter uses DataTable.Select syntax. The pages are sorted because the table's row
        // order is not checked. The processor's Name maps to two pages.
        Assert.Equal(new[] { "SIComputer", "SIProcessor" },
            ds.Tables["SIPages"].Select("Class = 'Win32_Processor' and AAProperty = 'Name'").Select(r => (string)r["Page"]).OrderBy(p => p));
        DataRow page = ds.Tables["SIPages"].Select("Page = 'SIMemoryRAM'")[0];
        Assert.Equal("Memory (RAM)", page["PageName"]);
    }
}
