namespace RenvaRex.Classes
{
    /// <summary>
    /// Language keys of the documentation catalogues (DocumentationFile).
    /// </summary>
    public static class Constants
    {
        public const string LANGUAGES_SUFFIX_CS_UPPER = "CS";
        public const string LANGUAGES_SUFFIX_EN_UPPER = "EN";
        public const string LANGUAGES_SUFFIX_PL_UPPER = "PL";
    }
}
