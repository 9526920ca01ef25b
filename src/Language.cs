/// <summary>
/// Rows of the language panel. Filipino has a row but no LanguageType, so it shows English.
/// </summary>
public enum Language
{
    English,
    ChineseTraditional,
    German,
    Spanish,
    Portuguese,
    French,
    Russian,
    Filipino,
    Romanian,
    Ukrainian
}
