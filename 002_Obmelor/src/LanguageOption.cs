namespace Obmelor
{
    /// <summary>
    /// Pairs a display name with the UI culture name for the language picker.
    /// </summary>
    class LanguageOption
    {
        public string Language
        {
            get;
            set;
        }

        public string UICultureName
        {
            get;
            set;
        }
    }
}
