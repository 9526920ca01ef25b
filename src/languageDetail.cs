/// <summary>
/// One language row's data, set in LanguageShop's inspector array and handed to Model_Language.
/// </summary>
[System.Serializable]
public class languageDetail
{
    public Language type;
    public int id;
}
