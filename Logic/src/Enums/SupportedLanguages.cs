namespace Logic.Enums
{
    /// <summary>
    /// The languages of the user interface. NoLanguageSet means the user never chose one.
    /// </summary>
    public enum SupportedLanguages
    {
        Arabic,
        ChineseTraditional,
        ChineseSimplified,
        Czech,
        German,
        Danish,
        English,
        Spanish,
        Finnish,
        French,
        Greece,
        Croatian,
        Hungarian,
        Italian,
        Japanese,
        Korean,
        Netherlands,
        Norwegian,
        PortugueseBrazil,
        Polish,
        Portuguese,
        Rumanian,
        Russian,
        Slovakian,
        Swedish,
        Thai,
        Turkish,
        NoLanguageSet
    }

    /// <summary>
    /// The customer variant the texts are made for.
    /// </summary>
    public enum Customizations
    {
        Generic
    }
}
