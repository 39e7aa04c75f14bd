/*
 * Sets the thread culture for each case and checks the catalogue language getAslLanguage picks.
 * For example, de-AT maps to de-DE, zh-HK to zh-TW and zh-SG to zh-CN, while th-TH and the
 * invariant culture fall back to en-US.
 */
using System.Globalization;
using System.Threading;
using SystemInfoFxControls;
using Xunit;

// The language of the catalogue the pages and the search read.
public class CatalogueTests : ScratchHost
{
    [Theory]
    [InlineData("de-AT", "de-DE")]
    [InlineData("pt-BR", "pt-BR")]
    [InlineData("pt-PT", "pt-PT")]
    [InlineData("zh-HK", "zh-TW")]
    [InlineData("zh-SG", "zh-CN")]
    [InlineData("th-TH", "en-US")]
    [InlineData("", "en-US")]
    public void LanguageFollowsTheCulture(string culture, string expected)
    {
        // The culture is restored in finally so a failing case does not leak it into later tests
        // on this thread.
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
}
