namespace IXVEVO.Diagnostic
{
    /// <summary>
    /// A language the texts can be shown in, by its ISO 639-1 code. The texts are written in
    /// English.
    /// </summary>
    public enum LanguageCode
    {
        en
    }
}
