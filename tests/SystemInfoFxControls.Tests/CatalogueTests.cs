using System.Globalization;
using System.Threading;
using System.Xml;
using SystemInfoFxControls;
using Xunit;

// The language choice and the catalogue entries the pages' code reads by XPath.
public class CatalogueTests : ScratchHost
{
    [Theory]
    [InlineData("en-GB", "en-US")]
    [InlineData("de-AT", "de-DE")]
    [InlineData("pt-BR", "pt-BR")]
    [InlineData("pt-PT", "pt-PT")]
    [InlineData("zh-HK", "zh-TW")]
    [InlineData("zh-SG", "zh-CN")]
    [InlineData("nn-NO", "nb-NO")]
    [InlineData("th-TH", "en-US")]
    [InlineData("", "en-US")]
    public void The_language_follows_the_culture(string culture, string expected)
    {
        CultureInfo saved = Thread.CurrentThread.CurrentCulture;
        try
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
            Assert.Equal(expected, new clsSIData().getAslLanguage());
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = saved;
        }
    }

    [Fact]
    public void The_labels_the_pages_read_are_in_the_catalogue()
    {
        SystemInfoFxControls.Properties.Resources.Culture = new CultureInfo(new clsSIData().getAslLanguage());
        XmlDocument xmlRes = new XmlDocument();
        xmlRes.LoadXml(SystemInfoFxControls.Properties.Resources.SystemInfoItems);

        // SIComputer and SIMemory setMemLabel; SIWindows setLanguageCountry for OSLanguage 1033, CountryCode 1.
        Assert.Equal("Memory (MB)", xmlRes.SelectSingleNode("SI_CATEGORIES/CATEGORY[@CategoryID='1']/SUBCATEGORY[@Key='SIComputer']/LABEL[@SIName='lblMemory']").InnerText);
        Assert.Equal("English (United States)", xmlRes.SelectSingleNode("SI_CATEGORIES/CATEGORY[@Name='Master']/SUBCATEGORY[@Key='SIMapping']/LABEL[@SIName='1033']").InnerText);
        Assert.Equal("United States", xmlRes.SelectSingleNode("SI_CATEGORIES/CATEGORY[@Name='Master']/SUBCATEGORY[@Key='SICountries']/LABEL[@SIName='1']").InnerText);
    }
}
