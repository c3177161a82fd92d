namespace Alrelor
{
    /// <summary>
    /// Gives the program's texts in its display language
    /// </summary>
    public static class TextConversion
    {
        /// <summary>
        /// Returns the English text if the display language is English and the text
        /// is given, otherwise the Serbian Latin text
        /// </summary>
        public static string Translate(string serbianText, string englishText)
        {
            if (ConfigurationSettings.Language == "en" && englishText != "")
                return englishText;
            return serbianText;
        }
    }
}
