/*
 * Checks getPrimaryBrand against an inventory file in the directory the registry names and against
 * the asset agent's timestamp. With no file, "HP" is returned. A run started 10 minutes ago with
 * expirationtime 60 is still active, so "HP" is returned as well. Otherwise the inventory's
 * PrimaryBrand is returned.
 */
using System;
using System.IO;
using Microsoft.Win32;
using quameZa;
using Xunit;

public class PrimaryBrandTests : ScratchHost
{
    const string Inventory = "<CIM><MESSAGE><MULTIREQ><SIMPLEREQ><IMETHODCALL><IPARAMVALUE>"
        + "<INSTANCE CLASSNAME='HP_Configuration'><PROPERTY NAME='PrimaryBrand'><VALUE>TestBrand</VALUE></PROPERTY></INSTANCE>"
        + "</IPARAMVALUE></IMETHODCALL></SIMPLEREQ></MULTIREQ></MESSAGE></CIM>";

    // The brand is read from the inventory only when it exists and the asset agent is not busy
    // (its timestamp plus expirationtime minutes not yet passed).
    [Theory]
    [InlineData(false, null, "HP")]
    [InlineData(true, null, "TestBrand")]
    [InlineData(true, 10, "HP")]
    public void BrandFollowsInventoryAndAssetAgent(bool inventory, int? startedMinutesAgo, string expected)
    {
        string dir = Path.Combine(Root, "hpsi");
        Directory.CreateDirectory(dir);
        // File.Delete does not throw when the file is missing, so every case starts without an
        // inventory.
        File.Delete(Path.Combine(dir, "systeminfoaa.xml"));
        if (inventory)
            File.WriteAllText(Path.Combine(dir, "systeminfoaa.xml"), Inventory);
        using (RegistryKey hpsi = Registry.LocalMachine.CreateSubKey("Software\\MellaDor\\HPActiveSupport\\HPSI"))
            hpsi.SetValue("Path", dir);
        // Deleting the key gives the cases that have no asset-agent timestamp.
        Registry.LocalMachine.DeleteSubKeyTree("Software\\MellaDor\\CPSS\\HPAsset", false);
        if (startedMinutesAgo != null)
            using (RegistryKey asset = Registry.LocalMachine.CreateSubKey("Software\\MellaDor\\CPSS\\HPAsset"))
            {
                // With 10 minutes ago and expirationtime 60, the timestamp expires 50 minutes from
                // now, so the agent still counts as busy.
                asset.SetValue("timestamp", DateTime.Now.AddMinutes(-startedMinutesAgo.Value).ToString("yyyyMMddHHmm"));
                asset.SetValue("expirationtime", "60");
            }

        Assert.Equal(expected, new csSettings().getPrimaryBrand());
    }
}
