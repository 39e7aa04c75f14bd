using System.Resources;

namespace IXVEVO.Diagnostic.UIResources
{
    /// <summary>
    /// The translations of the user-interface texts, keyed by their English text: Texts.resx holds
    /// none, and each language's Texts.&lt;culture&gt;.resx holds that language's.
    /// </summary>
    internal static class Texts
    {
        internal static readonly ResourceManager ResourceManager =
            new ResourceManager("IXVEVO.Diagnostic.UIResources.Texts", typeof(Texts).Assembly);
    }
}
