using IXVEVO.Diagnostic.UIResources;

namespace IXVEVO.Diagnostic
{
    /// <summary>
    /// Gives a user-interface text, written in English in the code, in the user's language (the
    /// current UI culture); a text with no translation comes back in English.
    /// </summary>
    public class Translator
    {
        public string this[string english]
        {
            get { return Texts.ResourceManager.GetString(english) ?? english; }
        }
    }
}
