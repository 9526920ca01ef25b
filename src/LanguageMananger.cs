/*
 * Supplies every piece of translated UI text and the matching font for the game, keyed by a lookup
 * string and the player's language. One component instance is reached through GetInstance, which
 * finds it under the scene object "APP" or creates it from a Resources prefab. Awake does all the
 * setup once: it picks the language from the device, turns the inspector font list into a
 * dictionary, and fills a two-level string table (lookup key, then language, then text). Callers
 * then use GetString or Get for labels, GetFont for fonts and GetPushText for notification lines,
 * all of which fall back to English when the current language has no entry. Awake must have run
 * before any lookup, because the tables exist only after it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// Languages the tables and fonts can be keyed by. LanguageFont entries in m_Fonts are serialized
/// by Unity as the enum's integer value, so inserting a member anywhere but at the end shifts which
/// language each saved font entry points to; new members belong just before Nil or after it.
/// </summary>
public enum LanguageType
{
    English,
    ChineseSimplified,         //简体中文
    ChineseTraditional,        //繁体中文
    Japanese,                  //日本
    Korean,                    //韩语
    Portuguese,                //葡萄牙语
    French,                    //法语
    German,                    //德语
    Spanish,                   //西班牙
    Russian,                   //俄罗斯
    Ukrainian,                 //乌克兰
    Romanian,                  //罗马尼亚
    Italian,                   //意大利

    /// <summary>
    /// Not a real language: the static GetFont treats it as "use the English font", and the newer
    /// text tables carry a Nil entry so a Nil setting still finds text there.
    /// CheckAndSetUserLanguage never returns it.
    /// </summary>
    Nil
}

/// <summary>
/// Scene component holding the language setting, the font map and the string table, reached
/// statically through GetInstance and the static helpers below.
/// </summary>
public class LanguageMananger : MonoBehaviour {

    /// <summary>
    /// One inspector row pairing a language with the font used to draw its text, so scripts whose
    /// glyphs the default font lacks can get their own font.
    /// </summary>
    [Serializable]
    public struct LanguageFont
    {
        public LanguageType type;
        public Font font;
    }

    /// <summary>
    /// Cached component shared by all static members. Awake and GetInstance both write it;
    /// GetFont(LanguageType) and GetPushText read it directly without calling GetInstance, so they
    /// need it to be set already.
    /// </summary>
    private static LanguageMananger instance;
    /// <summary>
    /// Built in Awake from m_Fonts; holds at most one font per language because Dictionary.Add
    /// refuses duplicates.
    /// </summary>
    private Dictionary<LanguageType, Font> fontDictionary;
    /// <summary>
    /// Outer key is the lookup string callers pass in (compared case-sensitively, exact match);
    /// inner map gives the text for each language that has one. A missing outer key makes GetString
    /// return the key itself, and a missing language makes it return the English text.
    /// </summary>
    private Dictionary<string, Dictionary<LanguageType, string>> dictionary;

    /// <summary>
    /// The language every lookup uses. Awake sets it from the device language and currentLanguage
    /// can change it later; nothing shown here saves it, so a new Awake resets it to the device
    /// language.
    /// </summary>
    private LanguageType m_LanguageType;
    /// <summary>
    /// Filled in the inspector; an English entry is needed because both GetFont versions fall back
    /// to English and index fontDictionary with it directly.
    /// </summary>
    [SerializeField]
    private LanguageFont[] m_Fonts;

    /// <summary>
    /// Maps Unity's reported system language to one of the supported languages; it only returns the
    /// value and Awake stores it. Related system languages are folded together, and any language
    /// with no case of its own becomes English, so the result is never Nil.
    /// </summary>
    private LanguageType CheckAndSetUserLanguage()
    {
        LanguageType language = LanguageType.English;

        // Example: a device reporting SystemLanguage.Belarusian falls through to the Russian case
        // and returns Russian; one reporting Dutch hits default and returns English.
        switch (Application.systemLanguage)
        {
            case SystemLanguage.English: language = LanguageType.English; break;
            case SystemLanguage.French: language = LanguageType.French; break;
            case SystemLanguage.ChineseTraditional: language = LanguageType.ChineseTraditional; break;
            case SystemLanguage.German: language = LanguageType.German; break;
            // Belarusian shares the Russian case through C# case fall-through, so Belarusian
            // players get the Russian text and font.
            case SystemLanguage.Belarusian:
            case SystemLanguage.Russian: language = LanguageType.Russian; break;
            case SystemLanguage.Portuguese: language = LanguageType.Portuguese; break;
            case SystemLanguage.Spanish: language = LanguageType.Spanish; break;
            case SystemLanguage.Ukrainian: language = LanguageType.Ukrainian; break;
            case SystemLanguage.Romanian: language = LanguageType.Romanian; break;
            case SystemLanguage.Japanese: language = LanguageType.Japanese; break;
            case SystemLanguage.Korean: language = LanguageType.Korean; break;
            case SystemLanguage.Italian: language = LanguageType.Italian; break;
            // Both the generic Chinese value and ChineseSimplified map to simplified Chinese; only
            // an explicit ChineseTraditional system setting gives traditional text.
            case SystemLanguage.Chinese:
            case SystemLanguage.ChineseSimplified: language = LanguageType.ChineseSimplified; break;
            // Hungarian is listed on its own but gives the same result as the default branch.
            case SystemLanguage.Hungarian: language = LanguageType.English; break;
            default: language = LanguageType.English; break;
        }

        return language;
    }

    /// <summary>
    /// Lazily resolves the shared component. First it looks for a child named "Mananger_Language"
    /// directly under the scene object "APP" and uses its component; if there is no such child it
    /// instantiates the prefab at Resources path "Language/Mananger_Language". Later calls return
    /// the cached field without searching again.
    /// </summary>
    public static LanguageMananger GetInstance()
    {
        // Unity's overloaded == makes a destroyed component compare equal to null, so after the
        // component is destroyed the next call searches or instantiates again.
        if (instance == null)
        {
            // GameObject.Find returns null when no active object named "APP" exists, and reading
            // .transform on that null throws, so the scene must contain an active "APP" before the
            // first call. Transform.Find with a plain name only checks APP's direct children, and
            // it does find inactive ones.
            Transform mananger = GameObject.Find("APP").transform.Find("Mananger_Language");
            if (mananger == null)
            {
                // Instantiate runs Awake on the clone at once, which already sets instance and
                // builds the tables; the assignment then stores the same clone. The clone is
                // created at the scene root, not under APP.
                instance = Instantiate(Resources.Load<LanguageMananger>("Language/Mananger_Language"));
            }
            else
            {
                // If the child exists but has no LanguageMananger, GetComponent gives null and
                // instance stays null. If the child is inactive, its Awake has not run yet, so the
                // returned component has no tables.
                instance = mananger.GetComponent<LanguageMananger>();
            }
        }
        return instance;
    }

    /// <summary>
    /// True only when the current language is exactly English; devices that fell back to English
    /// through the default branch also count.
    /// </summary>
    public static bool IsEnglish { get { return GetInstance().m_LanguageType == LanguageType.English; } }
    /// <summary>
    /// Read-only view of the same value that currentLanguage exposes.
    /// </summary>
    public static LanguageType getCurrentLanguage { get { return GetInstance().m_LanguageType; } }
    /// <summary>
    /// Setting this changes what later GetString, Get, GetFont() and GetPushText calls return. Text
    /// already written into labels stays as it was until those labels are set again.
    /// </summary>
    public static LanguageType currentLanguage { get { return GetInstance().m_LanguageType; } set { GetInstance().m_LanguageType = value; } }

    /// <summary>
    /// Builds all state in a fixed order: instance and language first, then fonts, then the string
    /// table. Any Dictionary.Add here throws ArgumentException on a repeated key, which stops Awake
    /// and leaves the later tables unbuilt, so every new key and every m_Fonts language must be
    /// unique.
    /// </summary>
    void Awake()
    {
        // Stored before anything else so static helpers called during later setup find this
        // component; if several managers wake, the last one to run Awake is the one used.
        instance = this;
        // Runs on every Awake, so a language set earlier through currentLanguage on a previous
        // instance is not carried over.
        m_LanguageType = CheckAndSetUserLanguage();
       

        // Rebuilt from scratch each Awake so the map matches the inspector list exactly.
        fontDictionary = new Dictionary<LanguageType, Font>();
        // Throws if m_Fonts was never assigned (null); an empty array just leaves the map empty,
        // and then GetFont calls fail on the English lookup.
        for (int i = 0; i < m_Fonts.Length; i++)
        {
            // Example: two rows both typed English make the second Add throw, so the remaining
            // fonts and the whole string table are never built.
            fontDictionary.Add(m_Fonts[i].type, m_Fonts[i].font);
        }

        // Every block below follows the same pattern: make a fresh inner map, add one text per
        // language, then register it under its lookup key. A fresh map per block matters because
        // reusing one would make all keys share the last block's texts.
        dictionary = new Dictionary<string, Dictionary<LanguageType, string>>();

        Dictionary<LanguageType, string> dic = new Dictionary<LanguageType, string>();


        //初始化
        dic = new Dictionary<LanguageType, string>();
        // Blocks from here through HELP_B each have entries for the same eleven languages:
        // English, both Chinese variants, Japanese, Korean, Portuguese, French, German, Spanish,
        // Russian and Italian. Ukrainian, Romanian and Nil have none here, so for these keys they
        // get the English text.
        dic.Add(LanguageType.English, "PlAY");
        dic.Add(LanguageType.ChineseSimplified, "开始");
        dic.Add(LanguageType.ChineseTraditional, "開始");
        dic.Add(LanguageType.Japanese, "プレイ");
        dic.Add(LanguageType.Korean, "게임시작");
        dic.Add(LanguageType.Portuguese, "Jogar");
        dic.Add(LanguageType.French, "Jouer");
        dic.Add(LanguageType.German, "Spielen");
        dic.Add(LanguageType.Spanish, "Jugar");
        dic.Add(LanguageType.Russian, "Играть");
        dic.Add(LanguageType.Italian, "Gioco");
        // The lookup key is "PlAY" exactly as spelled, with a lower-case l; GetString("PLAY")
        // finds nothing and returns "PLAY" unchanged.
        dictionary.Add("PlAY", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "MORE GAME");
        dic.Add(LanguageType.ChineseSimplified, "更多游戏");
        dic.Add(LanguageType.ChineseTraditional, "更多遊戲");
        dic.Add(LanguageType.Japanese, "その他のゲーム");
        dic.Add(LanguageType.Korean, "더 많은 게임");
        dic.Add(LanguageType.Portuguese, "Mais jogos");
        dic.Add(LanguageType.French, "Plus de jeux");
        dic.Add(LanguageType.German, "Mehr Spiele");
        dic.Add(LanguageType.Spanish, "Más juegos");
        dic.Add(LanguageType.Russian, "БОЛЬШЕ ИГР");
        dic.Add(LanguageType.Italian, "Più giochi");
        // Key and English text are the same here, so a caller passing the English wording gets the
        // right translation; that does not hold for every block below.
        dictionary.Add("MORE GAME", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "SOUND");
        dic.Add(LanguageType.ChineseSimplified, "声音");
        dic.Add(LanguageType.ChineseTraditional, "聲音");
        dic.Add(LanguageType.Japanese, "音");
        dic.Add(LanguageType.Korean, "사운드");
        dic.Add(LanguageType.Portuguese, "Som");
        dic.Add(LanguageType.French, "Son");
        dic.Add(LanguageType.German, "Ton");
        dic.Add(LanguageType.Spanish, "Sonido");
        dic.Add(LanguageType.Russian, "звук");
        dic.Add(LanguageType.Italian, "Suono");
        // Registered under "SOUND"; the HELP blocks further down reuse these same texts for most
        // languages under their own keys.
        dictionary.Add("SOUND", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "SIGN IN");
        dic.Add(LanguageType.ChineseSimplified, "签到");
        dic.Add(LanguageType.ChineseTraditional, "簽到");
        dic.Add(LanguageType.Japanese, "サインイン");
        dic.Add(LanguageType.Korean, "싸인 인");
        dic.Add(LanguageType.Portuguese, "ASSINAR EM");
        dic.Add(LanguageType.French, "SE CONNECTER");
        dic.Add(LanguageType.German, "ANMELDEN");
        dic.Add(LanguageType.Spanish, "REGISTRARSE");
        dic.Add(LanguageType.Russian, "ВОЙТИ В СИСТЕМУ");
        dic.Add(LanguageType.Italian, "REGISTRATI");
        // Caller must pass "SIGN IN" with the space; lookups do no trimming or case folding.
        dictionary.Add("SIGN IN", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "SHOP");
        dic.Add(LanguageType.ChineseSimplified, "商店");
        dic.Add(LanguageType.ChineseTraditional, "商店");
        dic.Add(LanguageType.Japanese, "ストア");
        dic.Add(LanguageType.Korean, "스토어");
        dic.Add(LanguageType.Portuguese, "Loja");
        dic.Add(LanguageType.French, "Boutique");
        dic.Add(LanguageType.German, "Geschäft");
        dic.Add(LanguageType.Spanish, "Tienda");
        dic.Add(LanguageType.Russian, "магазин");
        dic.Add(LanguageType.Italian, "SHOP");
        // The Italian entry is the same word as the key, so an Italian player sees the same text
        // whether the key is found or missing.
        dictionary.Add("SHOP", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "CLICK TO EQUIP!");
        dic.Add(LanguageType.ChineseSimplified, "点击装扮!");
        dic.Add(LanguageType.ChineseTraditional, "點擊裝扮!");
        dic.Add(LanguageType.Japanese, "装備するCLICK！");
        dic.Add(LanguageType.Korean, "클릭하여 변장하기!");
        dic.Add(LanguageType.Portuguese, "CLIQUE PARA EQUIPAR!");
        dic.Add(LanguageType.French, "CLIQUEZ POUR EQUIP!");
        dic.Add(LanguageType.German, "KLICKEN SIE AUSGESTATTET!");
        dic.Add(LanguageType.Spanish, "CLIC PARA EQUIPAR!");
        dic.Add(LanguageType.Russian, "НАЖМИТЕ оснащать!");
        dic.Add(LanguageType.Italian, "CLICCA PER EQUIP!");
        // The key has no exclamation mark while the English text does; GetString("CLICK TO
        // EQUIP!") misses the key and returns that string as given, untranslated.
        dictionary.Add("CLICK TO EQUIP", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ITEM");
        dic.Add(LanguageType.ChineseSimplified, "道具");
        dic.Add(LanguageType.ChineseTraditional, "道具");
        dic.Add(LanguageType.Japanese, "道具");
        dic.Add(LanguageType.Korean, "아이템");
        dic.Add(LanguageType.Portuguese, "ITEM");
        dic.Add(LanguageType.French, "ITEM");
        dic.Add(LanguageType.German, "ITEM");
        dic.Add(LanguageType.Spanish, "ÍTEM");
        dic.Add(LanguageType.Russian, "ПУНКТ");
        dic.Add(LanguageType.Italian, "ARTICOLO");
        // Several languages hold the same spelling as English here; they are still separate
        // entries, so changing one does not change the others.
        dictionary.Add("ITEM", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ATTACK SPEED +");
        dic.Add(LanguageType.ChineseSimplified, "攻击速度 +");
        dic.Add(LanguageType.ChineseTraditional, "攻擊速度 +");
        dic.Add(LanguageType.Japanese, "攻撃スピード +");
        dic.Add(LanguageType.Korean, "공격속도 +");
        dic.Add(LanguageType.Portuguese, "VELOCIDADE DE ATAQUE +");
        dic.Add(LanguageType.French, "ATTAQUE VITESSE +");
        dic.Add(LanguageType.German, "ATTACK SPEED +");
        dic.Add(LanguageType.Spanish, "VELOCIDAD DE ATAQUE +");
        dic.Add(LanguageType.Russian, "СКОРОСТЬ АТАКИ +");
        dic.Add(LanguageType.Italian, "VELOCITÀ DI ATTACCO +");
        // Keys are case-sensitive: GetString("Attack Speed +") returns the translation, while
        // GetString("ATTACK SPEED +") misses and returns "ATTACK SPEED +" for every language.
        dictionary.Add("Attack Speed +", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "SPEED +");
        dic.Add(LanguageType.ChineseSimplified, "速度 +");
        dic.Add(LanguageType.ChineseTraditional, "速度 +");
        dic.Add(LanguageType.Japanese, "スピード +");
        dic.Add(LanguageType.Korean, "스피드 +");
        dic.Add(LanguageType.Portuguese, "Rapidez +");
        dic.Add(LanguageType.French, "Rapidité +");
        dic.Add(LanguageType.German, "Speed +");
        dic.Add(LanguageType.Spanish, "Rapidez +");
        dic.Add(LanguageType.Russian, "скорость +");
        dic.Add(LanguageType.Italian, "Rapidità +");
        // Same key form as the block above: mixed case with the trailing " +", and the English
        // text is upper case.
        dictionary.Add("Speed +", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "MULTIDIRECTIONAL +");
        dic.Add(LanguageType.ChineseSimplified, "额外送球 +");
        dic.Add(LanguageType.ChineseTraditional, "額外送球 +");
        dic.Add(LanguageType.Japanese, "玉一個追加しました +");
        dic.Add(LanguageType.Korean, "멀티디렉셔널 +");
        dic.Add(LanguageType.Portuguese, "MULTIDIRECCIONAL +");
        dic.Add(LanguageType.French, "MULTIDIRECTIONNEL +");
        dic.Add(LanguageType.German, "MULTIDIREKTIONAL +");
        dic.Add(LanguageType.Spanish, "MULTIDIRECCIONAL +");
        dic.Add(LanguageType.Russian, "многонаправленный +");
        dic.Add(LanguageType.Italian, "MULTIDIREZIONALE +");
        // The trailing " +" is part of both key and texts; callers that append a number get, for
        // example, "BALL +3"-style results only if they add the number themselves.
        dictionary.Add("Multidirectional +", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "BALL +");
        dic.Add(LanguageType.ChineseSimplified, "球 +");
        dic.Add(LanguageType.ChineseTraditional, "球 +");
        dic.Add(LanguageType.Japanese, "玉 +");
        dic.Add(LanguageType.Korean, "볼 +");
        dic.Add(LanguageType.Portuguese, "Bola +");
        dic.Add(LanguageType.French, "Ballon +");
        dic.Add(LanguageType.German, "Ball +");
        dic.Add(LanguageType.Spanish, "Ball +");
        dic.Add(LanguageType.Russian, "мяч +");
        dic.Add(LanguageType.Italian, "Ballo +");
        // Registered under "Ball +"; Get(label, "Ball +", 2) would write the current language's
        // text followed directly by 2.
        dictionary.Add("Ball +", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "EQUIP");
        dic.Add(LanguageType.ChineseSimplified, "装备");
        dic.Add(LanguageType.ChineseTraditional, "裝備");
        dic.Add(LanguageType.Japanese, "使う");
        dic.Add(LanguageType.Korean, "장비 갖추기");
        dic.Add(LanguageType.Portuguese, "EQUIPAR");
        dic.Add(LanguageType.French, "ÉQUIPER");
        dic.Add(LanguageType.German, "EQUIP");
        dic.Add(LanguageType.Spanish, "EQUIPAR");
        dic.Add(LanguageType.Russian, "снарядить");
        dic.Add(LanguageType.Italian, "EQUIP");
        // Paired with UNEQUIP below; both keys are plain upper case and match their English text.
        dictionary.Add("EQUIP", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "UNEQUIP");
        dic.Add(LanguageType.ChineseSimplified, "卸载");
        dic.Add(LanguageType.ChineseTraditional, "卸載");
        dic.Add(LanguageType.Japanese, "戻る");
        dic.Add(LanguageType.Korean, "장비 벗기");
        dic.Add(LanguageType.Portuguese, "UNEQUIP");
        dic.Add(LanguageType.French, "UNEQUIP");
        dic.Add(LanguageType.German, "UNEQUIP");
        dic.Add(LanguageType.Spanish, "UNEQUIP");
        dic.Add(LanguageType.Russian, "Удалить");
        dic.Add(LanguageType.Italian, "UNEQUIP");
        // Several languages reuse the English spelling "UNEQUIP" as their text.
        dictionary.Add("UNEQUIP", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "DIAMOND");
        dic.Add(LanguageType.ChineseSimplified, "钻石");
        dic.Add(LanguageType.ChineseTraditional, "鑽石");
        dic.Add(LanguageType.Japanese, "ダイヤ");
        dic.Add(LanguageType.Korean, "다이아몬드");
        dic.Add(LanguageType.Portuguese, "Diamante");
        dic.Add(LanguageType.French, "Diamant");
        dic.Add(LanguageType.German, "Diamant");
        dic.Add(LanguageType.Spanish, "Diamante");
        dic.Add(LanguageType.Russian, "Алмазный");
        dic.Add(LanguageType.Italian, "Diamanti");
        // Label text only; it holds no count, so callers add any amount themselves.
        dictionary.Add("DIAMOND", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "HOLIDAY");
        dic.Add(LanguageType.ChineseSimplified, "节日");
        dic.Add(LanguageType.ChineseTraditional, "節日");
        dic.Add(LanguageType.Japanese, "休日");
        dic.Add(LanguageType.Korean, "홀리데이");
        dic.Add(LanguageType.Portuguese, "FERIADO");
        dic.Add(LanguageType.French, "VACANCES");
        dic.Add(LanguageType.German, "FEIERTAG");
        dic.Add(LanguageType.Spanish, "FERIADO");
        dic.Add(LanguageType.Russian, "праздник");
        dic.Add(LanguageType.Italian, "VACANZA");
        dictionary.Add("HOLIDAY", dic);


        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ACCESSORIES");
        dic.Add(LanguageType.ChineseSimplified, "饰品");
        dic.Add(LanguageType.ChineseTraditional, "飾品");
        dic.Add(LanguageType.Japanese, "アクセサリー");
        dic.Add(LanguageType.Korean, "액세서리");
        dic.Add(LanguageType.Portuguese, "ACESSÓRIOS");
        dic.Add(LanguageType.French, "ACCESSOIRES");
        dic.Add(LanguageType.German, "ACCESSOIRES");
        dic.Add(LanguageType.Spanish, "ACCESORIOS");
        dic.Add(LanguageType.Russian, "АКСЕССУАРЫ");
        dic.Add(LanguageType.Italian, "ACCESSORI");
        // Registered under "ACCESSORIES", matching its English text.
        dictionary.Add("ACCESSORIES", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "COMING SOON");
        dic.Add(LanguageType.ChineseSimplified, "敬请期待");
        dic.Add(LanguageType.ChineseTraditional, "敬請期待");
        dic.Add(LanguageType.Japanese, "お楽しみに");
        dic.Add(LanguageType.Korean, "커밍 순");
        dic.Add(LanguageType.Portuguese, "em breve");
        dic.Add(LanguageType.French, "coming soon");
        dic.Add(LanguageType.German, "kommt bald");
        dic.Add(LanguageType.Spanish, "coming soon");
        dic.Add(LanguageType.Russian, "скоро будет");
        dic.Add(LanguageType.Italian, "Prossimamente");
        // Some entries here are lower case while English is upper case; no case change is applied
        // at lookup time, so each shows as stored.
        dictionary.Add("COMING SOON", dic);



        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "WATCH");
        dic.Add(LanguageType.ChineseSimplified, "观看");
        dic.Add(LanguageType.ChineseTraditional, "觀看");
        dic.Add(LanguageType.Japanese, "ウォッチ");
        dic.Add(LanguageType.Korean, "관찰하기");
        dic.Add(LanguageType.Portuguese, "Velar");
        dic.Add(LanguageType.French, "Veiller");
        dic.Add(LanguageType.German, "Wachen");
        dic.Add(LanguageType.Spanish, "Vigilar");
        dic.Add(LanguageType.Russian, "наблюдать");
        dic.Add(LanguageType.Italian, "Vigilare");
        // Registered under "WATCH"; the longer video-related sentences further down use their own
        // keys.
        dictionary.Add("WATCH", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "TRY ON");
        dic.Add(LanguageType.ChineseSimplified, "试一试");
        dic.Add(LanguageType.ChineseTraditional, "試一試");
        dic.Add(LanguageType.Japanese, "試着する");
        dic.Add(LanguageType.Korean, "입어보세요");
        dic.Add(LanguageType.Portuguese, "Tente");
        dic.Add(LanguageType.French, "ESSAYEZ ON");
        dic.Add(LanguageType.German, "ANPROBIEREN");
        dic.Add(LanguageType.Spanish, "¡PRUEBATELO");
        dic.Add(LanguageType.Russian, "ПОПРОБУЙ");
        dic.Add(LanguageType.Italian, "Misurare");
        // The Spanish text begins with an inverted exclamation mark and is stored as written.
        dictionary.Add("TRY ON", dic);


        dic = new Dictionary<LanguageType, string>();
        // A composite format template rather than finished text: {0} and {1} must be filled by the
        // caller with string.Format after GetString. Get only appends a number at the end and
        // leaves the braces visible.
        dic.Add(LanguageType.English, "KILLING {0} ROWS({1})");
        dic.Add(LanguageType.ChineseSimplified, "消除{0}行({1})");
        dic.Add(LanguageType.ChineseTraditional, "消除{0}行({1})");
        dic.Add(LanguageType.Japanese, "キリング{0}行({1})");
        // The placeholders move within the sentence for some languages; every entry in this block
        // keeps both {0} and {1}, so one string.Format call with two arguments works whatever
        // language is current.
        dic.Add(LanguageType.Korean, "{0}행({1}s)죽이기");
        dic.Add(LanguageType.Portuguese, "Matando {0} linhas({1})");
        dic.Add(LanguageType.French, "Tuer {0} rangées({1})");
        dic.Add(LanguageType.German, "Töten {0} Reihen({1})");
        dic.Add(LanguageType.Spanish, "Killing {0} filas({1})");
        dic.Add(LanguageType.Russian, "Убийство {0} строки({1})");
        dic.Add(LanguageType.Italian, "Killing {0} Rows({1})");
        // Looked up as "Killing Rows", which differs from every stored text. Example:
        // string.Format(GetString("Killing Rows"), 3, 5) in English yields "KILLING 3 ROWS(5)".
        dictionary.Add("Killing Rows", dic);



        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "WHEN A TILE TOUCHES THE GROUND. YOU LOSE.");
        dic.Add(LanguageType.ChineseSimplified, "当砖块接触地面，你会输掉比赛。");
        dic.Add(LanguageType.ChineseTraditional, "當磚塊接觸地面，你會輸掉比賽。");
        dic.Add(LanguageType.Japanese, "タイルが地面に触れると、ゲームは終わりとなります。");
        dic.Add(LanguageType.Korean, "타일이 땅에 닿으면 게임오버 입니다.");
        dic.Add(LanguageType.Portuguese, "Quando uma telha toca o chão, você perde.");
        dic.Add(LanguageType.French, "Quand une tuile touche le sol, tu perds.");
        dic.Add(LanguageType.German, "Wenn eine Fliese den Boden berührt, verlierst du.");
        dic.Add(LanguageType.Spanish, "Cuando un azulejo toca el suelo, pierdes.");
        dic.Add(LanguageType.Russian, "Когда плитка касается земли, вы теряете.");
        dic.Add(LanguageType.Italian, "Quando una tessera tocca il suolo, perdi.");
        // Key is the short tag "lose desc"; the text is a whole sentence, so the key is not the
        // English wording.
        dictionary.Add("lose desc", dic);


        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "MAIN MENU");
        dic.Add(LanguageType.ChineseSimplified, "主菜单");
        dic.Add(LanguageType.ChineseTraditional, "主菜單");
        dic.Add(LanguageType.Japanese, "ホーム");
        dic.Add(LanguageType.Korean, "메인 메뉴");
        dic.Add(LanguageType.Portuguese, "MENU PRINCIPAL");
        dic.Add(LanguageType.French, "MENU PRINCIPAL");
        dic.Add(LanguageType.German, "MAIN MENU");
        dic.Add(LanguageType.Spanish, "MENÚ PRINCIPAL");
        dic.Add(LanguageType.Russian, "ГЛАВНОЕ МЕНЮ");
        dic.Add(LanguageType.Italian, "MENU PRINCIPALE");
        // Registered under "MAIN MENU", the same as its English text.
        dictionary.Add("MAIN MENU", dic);


        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "CONTINUE");
        dic.Add(LanguageType.ChineseSimplified, "继续");
        dic.Add(LanguageType.ChineseTraditional, "繼續");
        dic.Add(LanguageType.Japanese, "続く");
        dic.Add(LanguageType.Korean, "계속하기");
        dic.Add(LanguageType.Portuguese, "CONTINUAR");
        dic.Add(LanguageType.French, "CONTINUER");
        dic.Add(LanguageType.German, "FORTSETZEN");
        dic.Add(LanguageType.Spanish, "CONTINUAR");
        dic.Add(LanguageType.Russian, "ПРОДОЛЖАТЬ");
        dic.Add(LanguageType.Italian, "CONTINUA");
        // Registered under "CONTINUE"; the NEXT block added later uses a similar
        // traditional-Chinese text under a different key.
        dictionary.Add("CONTINUE", dic);


        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "CURRENT");
        dic.Add(LanguageType.ChineseSimplified, "本局成绩");
        dic.Add(LanguageType.ChineseTraditional, "本局成績");
        dic.Add(LanguageType.Japanese, "得点");
        dic.Add(LanguageType.Korean, "커렌트");
        dic.Add(LanguageType.Portuguese, "Score");
        dic.Add(LanguageType.French, "Score");
        dic.Add(LanguageType.German, "Partitur");
        dic.Add(LanguageType.Spanish, "puntuación");
        dic.Add(LanguageType.Russian, "баллов");
        dic.Add(LanguageType.Italian, "punteggio");
        // Registered under "CURRENT"; several languages store a score-related word here rather
        // than a literal "current".
        dictionary.Add("CURRENT", dic);


        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "MUTE");
        dic.Add(LanguageType.ChineseSimplified, "静音");
        dic.Add(LanguageType.ChineseTraditional, "靜音");
        dic.Add(LanguageType.Japanese, "ミュート");
        dic.Add(LanguageType.Korean, "매너모드");
        dic.Add(LanguageType.Portuguese, "MUDO");
        dic.Add(LanguageType.French, "MUET");
        dic.Add(LanguageType.German, "MUTE");
        dic.Add(LanguageType.Spanish, "MUDO");
        dic.Add(LanguageType.Russian, "сурдинка");
        dic.Add(LanguageType.Italian, "MUTO");
        // Registered under "MUTE"; SOUND is a separate key with its own table.
        dictionary.Add("MUTE", dic);


        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ALL CLEAN!");
        dic.Add(LanguageType.ChineseSimplified, "全部清除!");
        dic.Add(LanguageType.ChineseTraditional, "全部清除!");
        dic.Add(LanguageType.Japanese, "オールクリーン！");
        dic.Add(LanguageType.Korean, "모두 지우기!");
        dic.Add(LanguageType.Portuguese, "Todos limpos!");
        dic.Add(LanguageType.French, "TOUT PROPRE!");
        dic.Add(LanguageType.German, "ALLES SAUBER!");
        dic.Add(LanguageType.Spanish, "¡TODO LIMPIO!");
        dic.Add(LanguageType.Russian, "Все чистенько!");
        dic.Add(LanguageType.Italian, "TUTTO PULITO!");
        // The key includes the exclamation mark, unlike CLICK TO EQUIP, so the caller must pass
        // "ALL CLEAN!" exactly.
        dictionary.Add("ALL CLEAN!", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "NOT ENOUGH DIAMONDS!");
        dic.Add(LanguageType.ChineseSimplified, "钻石不足!");
        dic.Add(LanguageType.ChineseTraditional, "鑽石不足!");
        dic.Add(LanguageType.Japanese, "ダイヤ不足！");
        dic.Add(LanguageType.Korean, "다이아몬드가 불충분 합니다!");
        dic.Add(LanguageType.Portuguese, "NÃO BASTANTE DIAMANTES!");
        dic.Add(LanguageType.French, "PAS ASSEZ DE DIAMANTS!");
        dic.Add(LanguageType.German, "NICHT GENUG DIAMANTEN!");
        dic.Add(LanguageType.Spanish, "¡NO SUFICIENTES DIAMANTES!");
        dic.Add(LanguageType.Russian, "НЕ ДОСТАТОЧНО АЛМАЗОВ!");
        dic.Add(LanguageType.Italian, "NON ABBASTANZA DIAMANTI!");
        // Key again includes the exclamation mark; passing "NOT ENOUGH DIAMONDS" without it
        // returns that string untranslated.
        dictionary.Add("NOT ENOUGH DIAMONDS!", dic);


        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "VIDEO IS NOT READY!");
        dic.Add(LanguageType.ChineseSimplified, "视频还没准备好!");
        dic.Add(LanguageType.ChineseTraditional, "視頻還沒準備好!");
        dic.Add(LanguageType.Japanese, "ビデオは準備ができていません！");
        dic.Add(LanguageType.Korean, "비디오는 준비되지 않았습니다!");
        dic.Add(LanguageType.Portuguese, "VÍDEO NÃO ESTÁ PRONTO!");
        dic.Add(LanguageType.French, "LA VIDÉO N'EST PAS PRÊTE!");
        dic.Add(LanguageType.German, "VIDEO IST NICHT BEREIT!");
        dic.Add(LanguageType.Spanish, "¡EL VIDEO NO ESTÁ LISTO!");
        dic.Add(LanguageType.Russian, "ВИДЕО НЕ ГОТОВ!");
        dic.Add(LanguageType.Italian, "VIDEO NON È PRONTO!");
        // Paired with the later VIDEO PLAY FAILURE! and NO AVAILABLE VIDEOS! keys, which cover a
        // different language set.
        dictionary.Add("VIDEO IS NOT READY!", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "OK");
        dic.Add(LanguageType.ChineseSimplified, "OK");
        dic.Add(LanguageType.ChineseTraditional, "OK");
        dic.Add(LanguageType.Japanese, "OK");
        dic.Add(LanguageType.Korean, "OK");
        dic.Add(LanguageType.Portuguese, "OK");
        dic.Add(LanguageType.French, "OK");
        dic.Add(LanguageType.German, "OK");
        dic.Add(LanguageType.Spanish, "OK");
        dic.Add(LanguageType.Russian, "OK");
        dic.Add(LanguageType.Italian, "OK");
        // Every language maps to the same text, so the result does not depend on the language, but
        // the key still has to exist for the font path in Get to work the same as other labels.
        dictionary.Add("OK", dic);


        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "RATE US");
        dic.Add(LanguageType.ChineseSimplified, "五星好评");
        dic.Add(LanguageType.ChineseTraditional, "五星好評");
        dic.Add(LanguageType.Japanese, "5つ星の賞賛");
        dic.Add(LanguageType.Korean, "5개별 호평 부탁 드립니다");
        dic.Add(LanguageType.Portuguese, "Avalie-nos");
        dic.Add(LanguageType.French, "Évaluez nous");
        dic.Add(LanguageType.German, "Bewerten Sie uns");
        dic.Add(LanguageType.Spanish, "Califícanos");
        dic.Add(LanguageType.Russian, "Оцените нас");
        dic.Add(LanguageType.Italian, "Elogio a cinque stelle");
        // Registered under "RATE US"; the texts vary in length a lot, which matters for fixed-size
        // labels.
        dictionary.Add("RATE US", dic);


        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "FREE");
        dic.Add(LanguageType.ChineseSimplified, "免费");
        dic.Add(LanguageType.ChineseTraditional, "免費");
        dic.Add(LanguageType.Japanese, "無料");
        dic.Add(LanguageType.Korean, "무료");
        dic.Add(LanguageType.Portuguese, "LIVRE");
        dic.Add(LanguageType.French, "GRATUIT");
        dic.Add(LanguageType.German, "FREI");
        dic.Add(LanguageType.Spanish, "GRATIS");
        dic.Add(LanguageType.Russian, "FREE");
        dic.Add(LanguageType.Italian, "GRATUITO");
        // Registered under "FREE", matching its English text.
        dictionary.Add("FREE", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "BOMB");
        dic.Add(LanguageType.ChineseSimplified, "炸弹");
        dic.Add(LanguageType.ChineseTraditional, "炸彈");
        dic.Add(LanguageType.Japanese, "爆弾");
        dic.Add(LanguageType.Korean, "폭탄");
        dic.Add(LanguageType.Portuguese, "Bomba");
        dic.Add(LanguageType.French, "Bombe");
        dic.Add(LanguageType.German, "Bombe");
        dic.Add(LanguageType.Spanish, "Bomba");
        dic.Add(LanguageType.Russian, "бомба");
        dic.Add(LanguageType.Italian, "Bomba");
        // Key "Bomb" is mixed case while the English text is upper case; GetString("BOMB") misses
        // and returns "BOMB".
        dictionary.Add("Bomb", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "TAP BOMB AND ANY OF THE BRICKS, CAN BE DIRECTLY BLOW UP!");
        dic.Add(LanguageType.ChineseSimplified, "点击之后，点击任何一个砖块，可以直接炸掉！");
        dic.Add(LanguageType.ChineseTraditional, "點擊之後，點擊任何一個磚塊，可以直接炸掉！");
        dic.Add(LanguageType.Japanese, "爆弾をタップして、レンガのいずれか、直接爆破することができます！");
        dic.Add(LanguageType.Korean, "클릭후, 임이의 벽돌을 클릭시 폭발할수 있습니다!");
        dic.Add(LanguageType.Portuguese, "Clique uma bomba e clique qualquer tijolo para o explodir diretamente!");
        dic.Add(LanguageType.French, "Tapez sur la bombe et l'une des briques, peut être directement exploser!");
        dic.Add(LanguageType.German, "Klicken Sie auf Ziegel! Sprenge alle Steine, auf die du geklickt hast!");
        dic.Add(LanguageType.Spanish, "Tap bomba y cualquiera de los ladrillos, puede explotar directamente!");
        dic.Add(LanguageType.Russian, "Взрывная бомба и любой из кирпичей, могут быть непосредственно взорваны!");
        dic.Add(LanguageType.Italian, "Tocca la bomba e uno qualsiasi dei mattoni, può essere fatto saltare in aria!");
        // Key is "Bomb Desc", a tag rather than the sentence itself.
        dictionary.Add("Bomb Desc", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "WATCH THE VIDEO AND GET REWARDED AFTER INSTALLED");
        dic.Add(LanguageType.ChineseSimplified, "完整观看视频并安装后获得奖励");
        dic.Add(LanguageType.ChineseTraditional, "完整觀看視頻並安裝後獲得獎勵");
        dic.Add(LanguageType.Japanese, "動画を見てインスドールしたら、奨励をゲット");
        dic.Add(LanguageType.Korean, "동영상 전체 관람완료 및 다운완료즉시 장려 받을수 있습니다.");
        dic.Add(LanguageType.Portuguese, "Assista ao vídeo e instale app para ganhar prémio!");
        dic.Add(LanguageType.French, "Regardez la vidéo et soyez récompensé après l'installation");
        dic.Add(LanguageType.German, "Schau dir das Video an, installiere App und hol dir einen Award.");
        dic.Add(LanguageType.Spanish, "Mira el video y recibe una recompensa después de instalarlo");
        dic.Add(LanguageType.Russian, "Заслужить награду после просмотра видео и установки приложения.");
        dic.Add(LanguageType.Italian, "Guarda il video e riceverai premi dopo l'installazione");
        // Key is a lower-case tag, "watch and download tip".
        dictionary.Add("watch and download tip", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "SKIN");
        dic.Add(LanguageType.ChineseSimplified, "皮肤");
        dic.Add(LanguageType.ChineseTraditional, "皮膚");
        dic.Add(LanguageType.Japanese, "皮膚");
        dic.Add(LanguageType.Korean, "스킨");
        dic.Add(LanguageType.Portuguese, "PELE");
        dic.Add(LanguageType.French, "PEAU");
        dic.Add(LanguageType.German, "HAUT");
        dic.Add(LanguageType.Spanish, "PIEL");
        dic.Add(LanguageType.Russian, "кожа");
        dic.Add(LanguageType.Italian, "PELLE");
        // Registered under "SKIN", matching its English text.
        dictionary.Add("SKIN", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "LEADERBOARD");
        dic.Add(LanguageType.ChineseSimplified, "排行榜");
        dic.Add(LanguageType.ChineseTraditional, "排行榜");
        dic.Add(LanguageType.Japanese, "リーダーボード");
        dic.Add(LanguageType.Korean, "순위 차트");
        dic.Add(LanguageType.Portuguese, "LEADERBOARD");
        dic.Add(LanguageType.French, "LEADERBOARD");
        dic.Add(LanguageType.German, "BESTENLISTEN");
        dic.Add(LanguageType.Spanish, "LEADERBOARD");
        dic.Add(LanguageType.Russian, "баннер");
        dic.Add(LanguageType.Italian, "LEADERBOARD");
        // Key is "Leaderboard" in mixed case; the English text is "LEADERBOARD".
        dictionary.Add("Leaderboard", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "SHARE");
        dic.Add(LanguageType.ChineseSimplified, "分享");
        dic.Add(LanguageType.ChineseTraditional, "分享");
        dic.Add(LanguageType.Japanese, "シェア");
        dic.Add(LanguageType.Korean, "공유하기");
        dic.Add(LanguageType.Portuguese, "COMPARTILHAR");
        dic.Add(LanguageType.French, "PARTAGER");
        dic.Add(LanguageType.German, "TEILEN");
        dic.Add(LanguageType.Spanish, "COMPARTIR");
        dic.Add(LanguageType.Russian, "доля");
        dic.Add(LanguageType.Italian, "QUOTA");
        // Registered under "SHARE", matching its English text.
        dictionary.Add("SHARE", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "WHEN THE COUNTDOWN TIME IS 00:00, THE BONUS TIME IS OVER. REACHING THE FULL CLEARANCE AGAIN WILL RESET THE BONUS TIME.");
        dic.Add(LanguageType.ChineseSimplified, "倒数时间为00:00的时候，奖励时间结束。再次达成全部清空会重置奖励时间");
        dic.Add(LanguageType.ChineseTraditional, "倒數時間為00:00的時候，獎勵時間結束。再次達成全部清空會重置獎勵時間");
        dic.Add(LanguageType.Japanese, "カウントダウン時間が00:00の場合、ボーナス時間は終了します。 再度完全なクリアランスに達すると、ボーナス時間がリセットされます");
        dic.Add(LanguageType.Korean, "카운트 다운 시간이 00:00 일 때, 보너스 시간은 끝났습니다. 다시 전체 클리어런스에 도달하면 보너스 시간이 재설정됩니다.");
        dic.Add(LanguageType.Portuguese, "Quando o tempo de contagem decrescente é 00:00, o tempo do bônus acabou. Alcançando a folga completa novamente irá redefinir o tempo do bônus");
        dic.Add(LanguageType.French, "Lorsque le compte à rebours est 00:00, le temps de bonus est terminé. Atteindre l'autorisation complète à nouveau réinitialisera le temps de bonification");
        dic.Add(LanguageType.German, "Wenn die Countdown-Zeit 00:00 ist, ist die Bonuszeit vorbei. Erneutes Erlangen der vollen Freigabe setzt die Bonuszeit zurück");
        dic.Add(LanguageType.Spanish, "Cuando el tiempo de cuenta regresiva es 00:00, el tiempo de bonificación ha terminado. Alcanzar la autorización completa de nuevo restablecerá el tiempo de bonificación");
        dic.Add(LanguageType.Russian, "Когда время обратного отсчета составляет 00:00, время бонуса завершено. Повторное завершение полного разминирования сбрасывает время бонуса");
        dic.Add(LanguageType.Italian, "Quando il conto alla rovescia è 00:00, il tempo del bonus è finito. Raggiungere di nuovo l'autorizzazione completa reimposterà il tempo del bonus");
        // Long multi-sentence text; the colon in "00:00" is ordinary text, not a format
        // placeholder, so passing it through string.Format is harmless.
        dictionary.Add("ALL CLEAR DESC B", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "IN THE REWARD TIME, ELIMINATING THE BRICK CAN INCREASE THE REWARD COMPLETION, TO ACHIEVE THE GOAL CAN BE RANDOMLY SELECTED DIAMOND REWARD.");
        dic.Add(LanguageType.ChineseSimplified, "在奖励时间内，消除砖块就可以增加奖励完成度，达成目标就可以随机抽取钻石奖励");
        dic.Add(LanguageType.ChineseTraditional, "在獎勵時間內，消除磚塊就可以增加獎勵完成度，達成目標就可以隨機抽取鑽石獎勵");
        dic.Add(LanguageType.Japanese, "報酬の時間では、レンガを削除すると、目標を達成するために報酬の完了を高めることができますランダムに選択されたダイヤモンド報酬");
        dic.Add(LanguageType.Korean, "보상 시간에, 벽돌을 제거하는 것은 목표를 달성하기 위해 보상 완료를 증가시킬 수 있습니다 임의로 다이아몬드 보상을 선택할 수 있습니다");
        dic.Add(LanguageType.Portuguese, "No tempo de recompensa, eliminar o tijolo pode aumentar a conclusão da recompensa, para alcançar o objetivo, pode ser selecionado aleatoriamente uma recompensa de diamante");
        dic.Add(LanguageType.French, "Dans le temps de récompense, l'élimination de la brique peut augmenter l'achèvement de la récompense, pour atteindre l'objectif peut être aléatoire récompensé diamant");
        dic.Add(LanguageType.German, "In der Belohnung Zeit, die Beseitigung der Ziegel kann die Belohnung Vervollständigung zu erhöhen, um das Ziel zu erreichen, kann zufällig Diamant Belohnung ausgewählt werden");
        dic.Add(LanguageType.Spanish, "En el tiempo de recompensa, la eliminación del ladrillo puede aumentar la finalización de la recompensa, para lograr el objetivo se puede seleccionar al azar la recompensa de diamantes");
        dic.Add(LanguageType.Russian, "В награждение время, устранение кирпича может увеличить завершение награды, для достижения цели можно случайным образом выбрать награду за бриллиант");
        dic.Add(LanguageType.Italian, "Nel tempo di ricompensa, eliminando il mattone può aumentare il completamento della ricompensa, per raggiungere l'obiettivo può essere ricompensato con diamanti selezionati a caso");
        // Second of the two all-clear descriptions; note the A block is registered after the B
        // block, which has no effect on lookups.
        dictionary.Add("ALL CLEAR DESC A", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "WATCH VIDEO REWARDS DOUBLE");
        dic.Add(LanguageType.ChineseSimplified, "观看视频奖励翻倍");
        dic.Add(LanguageType.ChineseTraditional, "觀看視頻獎勵翻倍");
        dic.Add(LanguageType.Japanese, "ビデオを見るの報酬が倍増しました");
        dic.Add(LanguageType.Korean, "시계 비디오 보상 두 배");
        dic.Add(LanguageType.Portuguese, "Assista recompensa vídeo dobrou");
        dic.Add(LanguageType.French, "Montre récompense vidéo doublé");
        dic.Add(LanguageType.German, "Video anschauen Belohnung verdoppelt");
        dic.Add(LanguageType.Spanish, "Vea recompensas de video doble");
        dic.Add(LanguageType.Russian, "Смотреть видеоролики двойные");
        dic.Add(LanguageType.Italian, "Guarda il video ricompensa raddoppiata");
        // Key uses mixed case, "Watch video rewards double".
        dictionary.Add("Watch video rewards double", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "PLEASE CHECK THE INTERNET CONNECTION");
        dic.Add(LanguageType.ChineseSimplified, "请检查网络连接");
        dic.Add(LanguageType.ChineseTraditional, "請檢查網絡連接");
        dic.Add(LanguageType.Japanese, "ネットワーク接続を確認してください");
        dic.Add(LanguageType.Korean, "인터넷 연결을 확인하십시오");
        dic.Add(LanguageType.Portuguese, "Verifique a conexão com a internet");
        dic.Add(LanguageType.French, "S'il vous plaît vérifier votre connexion réseau");
        dic.Add(LanguageType.German, "Bitte überprüfen Sie Ihre Netzwerkverbindung");
        dic.Add(LanguageType.Spanish, "Por favor, compruebe su conexión a la red");
        dic.Add(LanguageType.Russian, "Пожалуйста, проверьте подключение к сети");
        dic.Add(LanguageType.Italian, "Si prega di verificare la connessione internet");
        // Key "CheckInternet" is a tag with no space.
        dictionary.Add("CheckInternet", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "GIFT");
        dic.Add(LanguageType.ChineseSimplified, "礼包");
        dic.Add(LanguageType.ChineseTraditional, "禮包");
        dic.Add(LanguageType.Japanese, "ギフト");
        dic.Add(LanguageType.Korean, "선물");
        dic.Add(LanguageType.Portuguese, "GIFT");
        dic.Add(LanguageType.French, "CADEAU");
        dic.Add(LanguageType.German, "GIFT");
        dic.Add(LanguageType.Spanish, "OBSEQUIO");
        dic.Add(LanguageType.Russian, "ПОДАРОК");
        dic.Add(LanguageType.Italian, "REGALO");
        // Registered under "GIFT"; several languages keep the English spelling.
        dictionary.Add("GIFT", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "Watch to get diamond x2");
        dic.Add(LanguageType.ChineseSimplified, "观看获得钻石 x2");
        dic.Add(LanguageType.ChineseTraditional, "觀看獲得鑽石 x2");
        dic.Add(LanguageType.Japanese, "ダイヤモンドを得るために見て x2");
        dic.Add(LanguageType.Korean, "다이아몬드를 얻기 위해 시청 x2");
        dic.Add(LanguageType.Portuguese, "Relógio para obter diamante x2");
        dic.Add(LanguageType.French, "Regarder pour obtenir diamant x2");
        dic.Add(LanguageType.German, "Schau zu, um Diamant x2 zu erhalten");
        dic.Add(LanguageType.Spanish, "Ver para obtener diamantes x2");
        dic.Add(LanguageType.Russian, "смотреть, чтобы получить алмаз x2");
        dic.Add(LanguageType.Italian, "Guardare per ottenere diamanti x2");
        // Key and English text are identical here, including the lower-case wording and "x2".
        dictionary.Add("Watch to get diamond x2", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "No Ads");
        dic.Add(LanguageType.ChineseSimplified, "去除广告");
        dic.Add(LanguageType.ChineseTraditional, "移除廣告");
        dic.Add(LanguageType.Japanese, "広告除去");
        dic.Add(LanguageType.Korean, "광고 삭제");
        dic.Add(LanguageType.Portuguese, "Remover Ads");
        dic.Add(LanguageType.French, "Supprimer les publicité");
        dic.Add(LanguageType.German, "Werbefrei");
        dic.Add(LanguageType.Spanish, "Sin Anuncios");
        dic.Add(LanguageType.Russian, "Удалить рекламу");
        dic.Add(LanguageType.Italian, "Elimina pubblicità");
        // Separate from the later "Remove ADS" key, which has its own texts for a different
        // language set.
        dictionary.Add("No Ads", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "RESTORE");
        dic.Add(LanguageType.ChineseSimplified, "恢复");
        dic.Add(LanguageType.ChineseTraditional, "恢復");
        dic.Add(LanguageType.Japanese, "復元");
        dic.Add(LanguageType.Korean, "복구");
        dic.Add(LanguageType.Portuguese, "Restaurar");
        dic.Add(LanguageType.French, "Restaurer");
        dic.Add(LanguageType.German, "Erneuern");
        dic.Add(LanguageType.Spanish, "Restaurar");
        dic.Add(LanguageType.Russian, "Восстановить");
        dic.Add(LanguageType.Italian, "Ripristinare");
        // Key is "Restore" while the English text is "RESTORE".
        dictionary.Add("Restore", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ACHIEVEMENT");
        dic.Add(LanguageType.ChineseSimplified, "成就");
        dic.Add(LanguageType.ChineseTraditional, "成就");
        dic.Add(LanguageType.Japanese, "リーダーボード");
        dic.Add(LanguageType.Korean, "순위 차트");
        dic.Add(LanguageType.Portuguese, "LEADERBOARD");
        dic.Add(LanguageType.French, "LEADERBOARD");
        dic.Add(LanguageType.German, "BESTENLISTEN");
        dic.Add(LanguageType.Spanish, "LEADERBOARD");
        dic.Add(LanguageType.Russian, "баннер");
        dic.Add(LanguageType.Italian, "LEADERBOARD");
        // Keys from "Achievement" through Achievement_desc_16 share the same English text, so an
        // English player sees the same text for all of them; only the Chinese entries differ
        // between numbers.
        dictionary.Add("Achievement", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ACHIEVEMENT");
        dic.Add(LanguageType.ChineseSimplified, "开关狂魔");
        dic.Add(LanguageType.ChineseTraditional, "开关狂魔");
        dic.Add(LanguageType.Japanese, "リーダーボード");
        dic.Add(LanguageType.Korean, "순위 차트");
        dic.Add(LanguageType.Portuguese, "LEADERBOARD");
        dic.Add(LanguageType.French, "LEADERBOARD");
        dic.Add(LanguageType.German, "BESTENLISTEN");
        dic.Add(LanguageType.Spanish, "LEADERBOARD");
        dic.Add(LanguageType.Russian, "баннер");
        dic.Add(LanguageType.Italian, "LEADERBOARD");
        // Each numbered achievement has a title key and a desc key; in the shown tables each
        // title_n and desc_n pair holds identical texts, so switching a caller from one to the
        // other changes nothing visible.
        dictionary.Add("Achievement_title_1", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ACHIEVEMENT");
        dic.Add(LanguageType.ChineseSimplified, "开关狂魔");
        dic.Add(LanguageType.ChineseTraditional, "开关狂魔");
        dic.Add(LanguageType.Japanese, "リーダーボード");
        dic.Add(LanguageType.Korean, "순위 차트");
        dic.Add(LanguageType.Portuguese, "LEADERBOARD");
        dic.Add(LanguageType.French, "LEADERBOARD");
        dic.Add(LanguageType.German, "BESTENLISTEN");
        dic.Add(LanguageType.Spanish, "LEADERBOARD");
        dic.Add(LanguageType.Russian, "баннер");
        dic.Add(LanguageType.Italian, "LEADERBOARD");
        dictionary.Add("Achievement_desc_1", dic);


        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ACHIEVEMENT");
        dic.Add(LanguageType.ChineseSimplified, "新衣服");
        dic.Add(LanguageType.ChineseTraditional, "新衣服");
        dic.Add(LanguageType.Japanese, "リーダーボード");
        dic.Add(LanguageType.Korean, "순위 차트");
        dic.Add(LanguageType.Portuguese, "LEADERBOARD");
        dic.Add(LanguageType.French, "LEADERBOARD");
        dic.Add(LanguageType.German, "BESTENLISTEN");
        dic.Add(LanguageType.Spanish, "LEADERBOARD");
        dic.Add(LanguageType.Russian, "баннер");
        dic.Add(LanguageType.Italian, "LEADERBOARD");
        // Numbering is part of the key string: callers build "Achievement_title_" plus a number,
        // and any number without a block returns the built key itself.
        dictionary.Add("Achievement_title_2", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ACHIEVEMENT");
        dic.Add(LanguageType.ChineseSimplified, "新衣服");
        dic.Add(LanguageType.ChineseTraditional, "新衣服");
        dic.Add(LanguageType.Japanese, "リーダーボード");
        dic.Add(LanguageType.Korean, "순위 차트");
        dic.Add(LanguageType.Portuguese, "LEADERBOARD");
        dic.Add(LanguageType.French, "LEADERBOARD");
        dic.Add(LanguageType.German, "BESTENLISTEN");
        dic.Add(LanguageType.Spanish, "LEADERBOARD");
        dic.Add(LanguageType.Russian, "баннер");
        dic.Add(LanguageType.Italian, "LEADERBOARD");
        dictionary.Add("Achievement_desc_2", dic);


        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ACHIEVEMENT");
        dic.Add(LanguageType.ChineseSimplified, "轻松解围");
        dic.Add(LanguageType.ChineseTraditional, "轻松解围");
        dic.Add(LanguageType.Japanese, "リーダーボード");
        dic.Add(LanguageType.Korean, "순위 차트");
        dic.Add(LanguageType.Portuguese, "LEADERBOARD");
        dic.Add(LanguageType.French, "LEADERBOARD");
        dic.Add(LanguageType.German, "BESTENLISTEN");
        dic.Add(LanguageType.Spanish, "LEADERBOARD");
        dic.Add(LanguageType.Russian, "баннер");
        dic.Add(LanguageType.Italian, "LEADERBOARD");
        dictionary.Add("Achievement_title_3", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ACHIEVEMENT");
        dic.Add(LanguageType.ChineseSimplified, "轻松解围");
        dic.Add(LanguageType.ChineseTraditional, "轻松解围");
        dic.Add(LanguageType.Japanese, "リーダーボード");
        dic.Add(LanguageType.Korean, "순위 차트");
        dic.Add(LanguageType.Portuguese, "LEADERBOARD");
        dic.Add(LanguageType.French, "LEADERBOARD");
        dic.Add(LanguageType.German, "BESTENLISTEN");
        dic.Add(LanguageType.Spanish, "LEADERBOARD");
        dic.Add(LanguageType.Russian, "баннер");
        dic.Add(LanguageType.Italian, "LEADERBOARD");
        dictionary.Add("Achievement_desc_3", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ACHIEVEMENT");
        dic.Add(LanguageType.ChineseSimplified, "碎石机");
        dic.Add(LanguageType.ChineseTraditional, "碎石机");
        dic.Add(LanguageType.Japanese, "リーダーボード");
        dic.Add(LanguageType.Korean, "순위 차트");
        dic.Add(LanguageType.Portuguese, "LEADERBOARD");
        dic.Add(LanguageType.French, "LEADERBOARD");
        dic.Add(LanguageType.German, "BESTENLISTEN");
        dic.Add(LanguageType.Spanish, "LEADERBOARD");
        dic.Add(LanguageType.Russian, "баннер");
        dic.Add(LanguageType.Italian, "LEADERBOARD");
        dictionary.Add("Achievement_title_4", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ACHIEVEMENT");
        dic.Add(LanguageType.ChineseSimplified, "碎石机");
        dic.Add(LanguageType.ChineseTraditional, "碎石机");
        dic.Add(LanguageType.Japanese, "リーダーボード");
        dic.Add(LanguageType.Korean, "순위 차트");
        dic.Add(LanguageType.Portuguese, "LEADERBOARD");
        dic.Add(LanguageType.French, "LEADERBOARD");
        dic.Add(LanguageType.German, "BESTENLISTEN");
        dic.Add(LanguageType.Spanish, "LEADERBOARD");
        dic.Add(LanguageType.Russian, "баннер");
        dic.Add(LanguageType.Italian, "LEADERBOARD");
        dictionary.Add("Achievement_desc_4", dic);



        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ACHIEVEMENT");
        dic.Add(LanguageType.ChineseSimplified, "定点爆破");
        dic.Add(LanguageType.ChineseTraditional, "定点爆破");
        dic.Add(LanguageType.Japanese, "リーダーボード");
        dic.Add(LanguageType.Korean, "순위 차트");
        dic.Add(LanguageType.Portuguese, "LEADERBOARD");
        dic.Add(LanguageType.French, "LEADERBOARD");
        dic.Add(LanguageType.German, "BESTENLISTEN");
        dic.Add(LanguageType.Spanish, "LEADERBOARD");
        dic.Add(LanguageType.Russian, "баннер");
        dic.Add(LanguageType.Italian, "LEADERBOARD");
        dictionary.Add("Achievement_title_5", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ACHIEVEMENT");
        dic.Add(LanguageType.ChineseSimplified, "定点爆破");
        dic.Add(LanguageType.ChineseTraditional, "定点爆破");
        dic.Add(LanguageType.Japanese, "リーダーボード");
        dic.Add(LanguageType.Korean, "순위 차트");
        dic.Add(LanguageType.Portuguese, "LEADERBOARD");
        dic.Add(LanguageType.French, "LEADERBOARD");
        dic.Add(LanguageType.German, "BESTENLISTEN");
        dic.Add(LanguageType.Spanish, "LEADERBOARD");
        dic.Add(LanguageType.Russian, "баннер");
        dic.Add(LanguageType.Italian, "LEADERBOARD");
        dictionary.Add("Achievement_desc_5", dic);


        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ACHIEVEMENT");
        dic.Add(LanguageType.ChineseSimplified, "传送门");
        dic.Add(LanguageType.ChineseTraditional, "传送门");
        dic.Add(LanguageType.Japanese, "リーダーボード");
        dic.Add(LanguageType.Korean, "순위 차트");
        dic.Add(LanguageType.Portuguese, "LEADERBOARD");
        dic.Add(LanguageType.French, "LEADERBOARD");
        dic.Add(LanguageType.German, "BESTENLISTEN");
        dic.Add(LanguageType.Spanish, "LEADERBOARD");
        dic.Add(LanguageType.Russian, "баннер");
        dic.Add(LanguageType.Italian, "LEADERBOARD");
        dictionary.Add("Achievement_title_6", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ACHIEVEMENT");
        dic.Add(LanguageType.ChineseSimplified, "传送门");
        dic.Add(LanguageType.ChineseTraditional, "传送门");
        dic.Add(LanguageType.Japanese, "リーダーボード");
        dic.Add(LanguageType.Korean, "순위 차트");
        dic.Add(LanguageType.Portuguese, "LEADERBOARD");
        dic.Add(LanguageType.French, "LEADERBOARD");
        dic.Add(LanguageType.German, "BESTENLISTEN");
        dic.Add(LanguageType.Spanish, "LEADERBOARD");
        dic.Add(LanguageType.Russian, "баннер");
        dic.Add(LanguageType.Italian, "LEADERBOARD");
        dictionary.Add("Achievement_desc_6", dic);



        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ACHIEVEMENT");
        dic.Add(LanguageType.ChineseSimplified, "沉迷");
        dic.Add(LanguageType.ChineseTraditional, "沉迷");
        dic.Add(LanguageType.Japanese, "リーダーボード");
        dic.Add(LanguageType.Korean, "순위 차트");
        dic.Add(LanguageType.Portuguese, "LEADERBOARD");
        dic.Add(LanguageType.French, "LEADERBOARD");
        dic.Add(LanguageType.German, "BESTENLISTEN");
        dic.Add(LanguageType.Spanish, "LEADERBOARD");
        dic.Add(LanguageType.Russian, "баннер");
        dic.Add(LanguageType.Italian, "LEADERBOARD");
        dictionary.Add("Achievement_title_7", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ACHIEVEMENT");
        dic.Add(LanguageType.ChineseSimplified, "沉迷");
        dic.Add(LanguageType.ChineseTraditional, "沉迷");
        dic.Add(LanguageType.Japanese, "リーダーボード");
        dic.Add(LanguageType.Korean, "순위 차트");
        dic.Add(LanguageType.Portuguese, "LEADERBOARD");
        dic.Add(LanguageType.French, "LEADERBOARD");
        dic.Add(LanguageType.German, "BESTENLISTEN");
        dic.Add(LanguageType.Spanish, "LEADERBOARD");
        dic.Add(LanguageType.Russian, "баннер");
        dic.Add(LanguageType.Italian, "LEADERBOARD");
        dictionary.Add("Achievement_desc_7", dic);


        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ACHIEVEMENT");
        dic.Add(LanguageType.ChineseSimplified, "砖块毁灭者");
        dic.Add(LanguageType.ChineseTraditional, "砖块毁灭者");
        dic.Add(LanguageType.Japanese, "リーダーボード");
        dic.Add(LanguageType.Korean, "순위 차트");
        dic.Add(LanguageType.Portuguese, "LEADERBOARD");
        dic.Add(LanguageType.French, "LEADERBOARD");
        dic.Add(LanguageType.German, "BESTENLISTEN");
        dic.Add(LanguageType.Spanish, "LEADERBOARD");
        dic.Add(LanguageType.Russian, "баннер");
        dic.Add(LanguageType.Italian, "LEADERBOARD");
        dictionary.Add("Achievement_title_8", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ACHIEVEMENT");
        dic.Add(LanguageType.ChineseSimplified, "砖块毁灭者");
        dic.Add(LanguageType.ChineseTraditional, "砖块毁灭者");
        dic.Add(LanguageType.Japanese, "リーダーボード");
        dic.Add(LanguageType.Korean, "순위 차트");
        dic.Add(LanguageType.Portuguese, "LEADERBOARD");
        dic.Add(LanguageType.French, "LEADERBOARD");
        dic.Add(LanguageType.German, "BESTENLISTEN");
        dic.Add(LanguageType.Spanish, "LEADERBOARD");
        dic.Add(LanguageType.Russian, "баннер");
        dic.Add(LanguageType.Italian, "LEADERBOARD");
        dictionary.Add("Achievement_desc_8", dic);


        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ACHIEVEMENT");
        dic.Add(LanguageType.ChineseSimplified, "有点多");
        dic.Add(LanguageType.ChineseTraditional, "有点多");
        dic.Add(LanguageType.Japanese, "リーダーボード");
        dic.Add(LanguageType.Korean, "순위 차트");
        dic.Add(LanguageType.Portuguese, "LEADERBOARD");
        dic.Add(LanguageType.French, "LEADERBOARD");
        dic.Add(LanguageType.German, "BESTENLISTEN");
        dic.Add(LanguageType.Spanish, "LEADERBOARD");
        dic.Add(LanguageType.Russian, "баннер");
        dic.Add(LanguageType.Italian, "LEADERBOARD");
        dictionary.Add("Achievement_title_9", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ACHIEVEMENT");
        dic.Add(LanguageType.ChineseSimplified, "有点多");
        dic.Add(LanguageType.ChineseTraditional, "有点多");
        dic.Add(LanguageType.Japanese, "リーダーボード");
        dic.Add(LanguageType.Korean, "순위 차트");
        dic.Add(LanguageType.Portuguese, "LEADERBOARD");
        dic.Add(LanguageType.French, "LEADERBOARD");
        dic.Add(LanguageType.German, "BESTENLISTEN");
        dic.Add(LanguageType.Spanish, "LEADERBOARD");
        dic.Add(LanguageType.Russian, "баннер");
        dic.Add(LanguageType.Italian, "LEADERBOARD");
        dictionary.Add("Achievement_desc_9", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ACHIEVEMENT");
        dic.Add(LanguageType.ChineseSimplified, "时尚达人");
        dic.Add(LanguageType.ChineseTraditional, "时尚达人");
        dic.Add(LanguageType.Japanese, "リーダーボード");
        dic.Add(LanguageType.Korean, "순위 차트");
        dic.Add(LanguageType.Portuguese, "LEADERBOARD");
        dic.Add(LanguageType.French, "LEADERBOARD");
        dic.Add(LanguageType.German, "BESTENLISTEN");
        dic.Add(LanguageType.Spanish, "LEADERBOARD");
        dic.Add(LanguageType.Russian, "баннер");
        dic.Add(LanguageType.Italian, "LEADERBOARD");
        // Two-digit numbers follow the same pattern; "Achievement_title_10" and
        // "Achievement_title_1" are unrelated keys.
        dictionary.Add("Achievement_title_10", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ACHIEVEMENT");
        dic.Add(LanguageType.ChineseSimplified, "时尚达人");
        dic.Add(LanguageType.ChineseTraditional, "时尚达人");
        dic.Add(LanguageType.Japanese, "リーダーボード");
        dic.Add(LanguageType.Korean, "순위 차트");
        dic.Add(LanguageType.Portuguese, "LEADERBOARD");
        dic.Add(LanguageType.French, "LEADERBOARD");
        dic.Add(LanguageType.German, "BESTENLISTEN");
        dic.Add(LanguageType.Spanish, "LEADERBOARD");
        dic.Add(LanguageType.Russian, "баннер");
        dic.Add(LanguageType.Italian, "LEADERBOARD");
        dictionary.Add("Achievement_desc_10", dic);


        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ACHIEVEMENT");
        dic.Add(LanguageType.ChineseSimplified, "战无不克");
        dic.Add(LanguageType.ChineseTraditional, "战无不克");
        dic.Add(LanguageType.Japanese, "リーダーボード");
        dic.Add(LanguageType.Korean, "순위 차트");
        dic.Add(LanguageType.Portuguese, "LEADERBOARD");
        dic.Add(LanguageType.French, "LEADERBOARD");
        dic.Add(LanguageType.German, "BESTENLISTEN");
        dic.Add(LanguageType.Spanish, "LEADERBOARD");
        dic.Add(LanguageType.Russian, "баннер");
        dic.Add(LanguageType.Italian, "LEADERBOARD");
        dictionary.Add("Achievement_title_11", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ACHIEVEMENT");
        dic.Add(LanguageType.ChineseSimplified, "战无不克");
        dic.Add(LanguageType.ChineseTraditional, "战无不克");
        dic.Add(LanguageType.Japanese, "リーダーボード");
        dic.Add(LanguageType.Korean, "순위 차트");
        dic.Add(LanguageType.Portuguese, "LEADERBOARD");
        dic.Add(LanguageType.French, "LEADERBOARD");
        dic.Add(LanguageType.German, "BESTENLISTEN");
        dic.Add(LanguageType.Spanish, "LEADERBOARD");
        dic.Add(LanguageType.Russian, "баннер");
        dic.Add(LanguageType.Italian, "LEADERBOARD");
        dictionary.Add("Achievement_desc_11", dic);


        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ACHIEVEMENT");
        dic.Add(LanguageType.ChineseSimplified, "学者");
        dic.Add(LanguageType.ChineseTraditional, "学者");
        dic.Add(LanguageType.Japanese, "リーダーボード");
        dic.Add(LanguageType.Korean, "순위 차트");
        dic.Add(LanguageType.Portuguese, "LEADERBOARD");
        dic.Add(LanguageType.French, "LEADERBOARD");
        dic.Add(LanguageType.German, "BESTENLISTEN");
        dic.Add(LanguageType.Spanish, "LEADERBOARD");
        dic.Add(LanguageType.Russian, "баннер");
        dic.Add(LanguageType.Italian, "LEADERBOARD");
        dictionary.Add("Achievement_title_12", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ACHIEVEMENT");
        dic.Add(LanguageType.ChineseSimplified, "学者");
        dic.Add(LanguageType.ChineseTraditional, "学者");
        dic.Add(LanguageType.Japanese, "リーダーボード");
        dic.Add(LanguageType.Korean, "순위 차트");
        dic.Add(LanguageType.Portuguese, "LEADERBOARD");
        dic.Add(LanguageType.French, "LEADERBOARD");
        dic.Add(LanguageType.German, "BESTENLISTEN");
        dic.Add(LanguageType.Spanish, "LEADERBOARD");
        dic.Add(LanguageType.Russian, "баннер");
        dic.Add(LanguageType.Italian, "LEADERBOARD");
        dictionary.Add("Achievement_desc_12", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ACHIEVEMENT");
        dic.Add(LanguageType.ChineseSimplified, "进度条");
        dic.Add(LanguageType.ChineseTraditional, "进度条");
        dic.Add(LanguageType.Japanese, "リーダーボード");
        dic.Add(LanguageType.Korean, "순위 차트");
        dic.Add(LanguageType.Portuguese, "LEADERBOARD");
        dic.Add(LanguageType.French, "LEADERBOARD");
        dic.Add(LanguageType.German, "BESTENLISTEN");
        dic.Add(LanguageType.Spanish, "LEADERBOARD");
        dic.Add(LanguageType.Russian, "баннер");
        dic.Add(LanguageType.Italian, "LEADERBOARD");
        dictionary.Add("Achievement_title_13", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ACHIEVEMENT");
        dic.Add(LanguageType.ChineseSimplified, "进度条");
        dic.Add(LanguageType.ChineseTraditional, "进度条");
        dic.Add(LanguageType.Japanese, "リーダーボード");
        dic.Add(LanguageType.Korean, "순위 차트");
        dic.Add(LanguageType.Portuguese, "LEADERBOARD");
        dic.Add(LanguageType.French, "LEADERBOARD");
        dic.Add(LanguageType.German, "BESTENLISTEN");
        dic.Add(LanguageType.Spanish, "LEADERBOARD");
        dic.Add(LanguageType.Russian, "баннер");
        dic.Add(LanguageType.Italian, "LEADERBOARD");
        dictionary.Add("Achievement_desc_13", dic);


        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ACHIEVEMENT");
        dic.Add(LanguageType.ChineseSimplified, "密集恐惧症");
        dic.Add(LanguageType.ChineseTraditional, "密集恐惧症");
        dic.Add(LanguageType.Japanese, "リーダーボード");
        dic.Add(LanguageType.Korean, "순위 차트");
        dic.Add(LanguageType.Portuguese, "LEADERBOARD");
        dic.Add(LanguageType.French, "LEADERBOARD");
        dic.Add(LanguageType.German, "BESTENLISTEN");
        dic.Add(LanguageType.Spanish, "LEADERBOARD");
        dic.Add(LanguageType.Russian, "баннер");
        dic.Add(LanguageType.Italian, "LEADERBOARD");
        dictionary.Add("Achievement_title_14", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ACHIEVEMENT");
        dic.Add(LanguageType.ChineseSimplified, "密集恐惧症");
        dic.Add(LanguageType.ChineseTraditional, "密集恐惧症");
        dic.Add(LanguageType.Japanese, "リーダーボード");
        dic.Add(LanguageType.Korean, "순위 차트");
        dic.Add(LanguageType.Portuguese, "LEADERBOARD");
        dic.Add(LanguageType.French, "LEADERBOARD");
        dic.Add(LanguageType.German, "BESTENLISTEN");
        dic.Add(LanguageType.Spanish, "LEADERBOARD");
        dic.Add(LanguageType.Russian, "баннер");
        dic.Add(LanguageType.Italian, "LEADERBOARD");
        dictionary.Add("Achievement_desc_14", dic);


        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ACHIEVEMENT");
        dic.Add(LanguageType.ChineseSimplified, "炸弹超人");
        dic.Add(LanguageType.ChineseTraditional, "炸弹超人");
        dic.Add(LanguageType.Japanese, "リーダーボード");
        dic.Add(LanguageType.Korean, "순위 차트");
        dic.Add(LanguageType.Portuguese, "LEADERBOARD");
        dic.Add(LanguageType.French, "LEADERBOARD");
        dic.Add(LanguageType.German, "BESTENLISTEN");
        dic.Add(LanguageType.Spanish, "LEADERBOARD");
        dic.Add(LanguageType.Russian, "баннер");
        dic.Add(LanguageType.Italian, "LEADERBOARD");
        dictionary.Add("Achievement_title_15", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ACHIEVEMENT");
        dic.Add(LanguageType.ChineseSimplified, "炸弹超人");
        dic.Add(LanguageType.ChineseTraditional, "炸弹超人");
        dic.Add(LanguageType.Japanese, "リーダーボード");
        dic.Add(LanguageType.Korean, "순위 차트");
        dic.Add(LanguageType.Portuguese, "LEADERBOARD");
        dic.Add(LanguageType.French, "LEADERBOARD");
        dic.Add(LanguageType.German, "BESTENLISTEN");
        dic.Add(LanguageType.Spanish, "LEADERBOARD");
        dic.Add(LanguageType.Russian, "баннер");
        dic.Add(LanguageType.Italian, "LEADERBOARD");
        dictionary.Add("Achievement_desc_15", dic);


        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ACHIEVEMENT");
        dic.Add(LanguageType.ChineseSimplified, "强迫症");
        dic.Add(LanguageType.ChineseTraditional, "强迫症");
        dic.Add(LanguageType.Japanese, "リーダーボード");
        dic.Add(LanguageType.Korean, "순위 차트");
        dic.Add(LanguageType.Portuguese, "LEADERBOARD");
        dic.Add(LanguageType.French, "LEADERBOARD");
        dic.Add(LanguageType.German, "BESTENLISTEN");
        dic.Add(LanguageType.Spanish, "LEADERBOARD");
        dic.Add(LanguageType.Russian, "баннер");
        dic.Add(LanguageType.Italian, "LEADERBOARD");
        dictionary.Add("Achievement_title_16", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "ACHIEVEMENT");
        dic.Add(LanguageType.ChineseSimplified, "强迫症");
        dic.Add(LanguageType.ChineseTraditional, "强迫症");
        dic.Add(LanguageType.Japanese, "リーダーボード");
        dic.Add(LanguageType.Korean, "순위 차트");
        dic.Add(LanguageType.Portuguese, "LEADERBOARD");
        dic.Add(LanguageType.French, "LEADERBOARD");
        dic.Add(LanguageType.German, "BESTENLISTEN");
        dic.Add(LanguageType.Spanish, "LEADERBOARD");
        dic.Add(LanguageType.Russian, "баннер");
        dic.Add(LanguageType.Italian, "LEADERBOARD");
        // Last numbered achievement key shown is 16; "Achievement_desc_17" would come back
        // unchanged.
        dictionary.Add("Achievement_desc_16", dic);




        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "SOUND");
        dic.Add(LanguageType.ChineseSimplified, "帮助");
        dic.Add(LanguageType.ChineseTraditional, "帮助");
        dic.Add(LanguageType.Japanese, "音");
        dic.Add(LanguageType.Korean, "사운드");
        dic.Add(LanguageType.Portuguese, "Som");
        dic.Add(LanguageType.French, "Son");
        dic.Add(LanguageType.German, "Ton");
        dic.Add(LanguageType.Spanish, "Sonido");
        dic.Add(LanguageType.Russian, "звук");
        dic.Add(LanguageType.Italian, "Suono");
        // Only the two Chinese entries differ from the SOUND block; all other languages get the
        // SOUND texts under the HELP key.
        dictionary.Add("HELP", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "SOUND");
        dic.Add(LanguageType.ChineseSimplified, "HELP_A");
        dic.Add(LanguageType.ChineseTraditional, "HELP_A");
        dic.Add(LanguageType.Japanese, "音");
        dic.Add(LanguageType.Korean, "사운드");
        dic.Add(LanguageType.Portuguese, "Som");
        dic.Add(LanguageType.French, "Son");
        dic.Add(LanguageType.German, "Ton");
        dic.Add(LanguageType.Spanish, "Sonido");
        dic.Add(LanguageType.Russian, "звук");
        dic.Add(LanguageType.Italian, "Suono");
        // Same layout as HELP: SOUND texts for most languages, with separate Chinese entries.
        dictionary.Add("HELP_A", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "SOUND");
        dic.Add(LanguageType.ChineseSimplified, "HELP_B");
        dic.Add(LanguageType.ChineseTraditional, "HELP_B");
        dic.Add(LanguageType.Japanese, "音");
        dic.Add(LanguageType.Korean, "사운드");
        dic.Add(LanguageType.Portuguese, "Som");
        dic.Add(LanguageType.French, "Son");
        dic.Add(LanguageType.German, "Ton");
        dic.Add(LanguageType.Spanish, "Sonido");
        dic.Add(LanguageType.Russian, "звук");
        dic.Add(LanguageType.Italian, "Suono");
        // Last of the eleven-language blocks; the blocks after the marker comment use a different
        // language set.
        dictionary.Add("HELP_B", dic);

        /***********新增文本代码***********/
        //关卡
        dic = new Dictionary<LanguageType, string>();
        // From here to the end each block has ten entries: English, Portuguese, Spanish, Russian,
        // German, French, Ukrainian, Nil, Romanian and traditional Chinese. Simplified Chinese,
        // Japanese, Korean and Italian players get the English text for these keys through
        // GetString's fallback.
        dic.Add(LanguageType.English, "LEVEL");
        dic.Add(LanguageType.Portuguese, "Nível");
        dic.Add(LanguageType.Spanish, "Nivel");
        dic.Add(LanguageType.Russian, "уровень");
        dic.Add(LanguageType.German, "level");
        dic.Add(LanguageType.French, "niveau");
        dic.Add(LanguageType.Ukrainian, "Рівень");
        // A Nil entry means a current language of Nil reads this text directly instead of going
        // through the English fallback.
        dic.Add(LanguageType.Nil, "LEVEL");
        dic.Add(LanguageType.Romanian, "Nivel");
        dic.Add(LanguageType.ChineseTraditional, "關卡");
        // Get(label, "LEVEL", 5) appends the number with no space, giving e.g. "LEVEL5" in English
        // and "Nivel5" in Spanish.
        dictionary.Add("LEVEL", dic);

        //通关
        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "PASSED");
        dic.Add(LanguageType.Portuguese, "Passou");
        dic.Add(LanguageType.Spanish, "Pasado");
        dic.Add(LanguageType.Russian, "прошло");
        dic.Add(LanguageType.German, "geschafft");
        dic.Add(LanguageType.French, "franchi");
        dic.Add(LanguageType.Ukrainian, "Пройшов");
        dic.Add(LanguageType.Nil, "PASSED");
        dic.Add(LanguageType.Romanian, "Trecut");
        dic.Add(LanguageType.ChineseTraditional, "通關");
        // Registered under "PASSED", matching its English text.
        dictionary.Add("PASSED", dic);

        //目前分数
        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "SCORE");
        dic.Add(LanguageType.Portuguese, "Pontuação");
        dic.Add(LanguageType.Spanish, "Calificacion");
        dic.Add(LanguageType.Russian, "балл");
        dic.Add(LanguageType.German, "score");
        dic.Add(LanguageType.French, "score");
        dic.Add(LanguageType.Ukrainian, "Оцінка");
        dic.Add(LanguageType.Nil, "SCORE");
        dic.Add(LanguageType.Romanian, "scorul");
        dic.Add(LanguageType.ChineseTraditional, "分數");
        // Registered under "SCORE", separate from the older "CURRENT" key.
        dictionary.Add("SCORE", dic);

        //最佳
        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "BEST");
        dic.Add(LanguageType.Portuguese, "Melhor");
        dic.Add(LanguageType.Spanish, "Mejor");
        dic.Add(LanguageType.Russian, "лучший");
        dic.Add(LanguageType.German, "beste");
        dic.Add(LanguageType.French, "meilleur");
        dic.Add(LanguageType.Ukrainian, "Кращий");
        dic.Add(LanguageType.Nil, "BEST");
        dic.Add(LanguageType.Romanian, "Cele mai bune");
        dic.Add(LanguageType.ChineseTraditional, "最佳");
        // Registered under "BEST", matching its English text.
        dictionary.Add("BEST", dic);

        //下一关
        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "NEXT");
        dic.Add(LanguageType.Portuguese, "Na próxima");
        dic.Add(LanguageType.Spanish, "Siguiente");
        dic.Add(LanguageType.Russian, "след.");
        dic.Add(LanguageType.German, "nächste");
        dic.Add(LanguageType.French, "prochaine");
        dic.Add(LanguageType.Ukrainian, "Наступного");
        dic.Add(LanguageType.Nil, "NEXT");
        dic.Add(LanguageType.Romanian, "Următorul");
        dic.Add(LanguageType.ChineseTraditional, "繼續");
        // Registered under "NEXT"; its traditional-Chinese text matches the one under CONTINUE.
        dictionary.Add("NEXT", dic);

        //完美
        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "Perfect");
        dic.Add(LanguageType.Portuguese, "Bom");
        dic.Add(LanguageType.Spanish, "Buena");
        dic.Add(LanguageType.Russian, "хорошо");
        dic.Add(LanguageType.German, "wahnsinn");
        dic.Add(LanguageType.French, "genial");
        dic.Add(LanguageType.Ukrainian, "Хороший");
        dic.Add(LanguageType.Nil, "Perfact");
        dic.Add(LanguageType.Romanian, "bună");
        dic.Add(LanguageType.ChineseTraditional, "完美");
        // Key "Perfect" is mixed case and matches the English text exactly; the Nil entry differs
        // from the English one, so Nil and English players see different text here.
        dictionary.Add("Perfect", dic);

        //完成
        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "COMPLETE");
        dic.Add(LanguageType.Portuguese, "Completo");
        dic.Add(LanguageType.Spanish, "Completa");
        dic.Add(LanguageType.Russian, "полное");
        dic.Add(LanguageType.German, "beendet");
        dic.Add(LanguageType.French, "terminer");
        dic.Add(LanguageType.Ukrainian, "Повний");
        dic.Add(LanguageType.Nil, "COMPLETE");
        dic.Add(LanguageType.Romanian, "Complet");
        dic.Add(LanguageType.ChineseTraditional, "完成");
        // Registered under "COMPLETE", matching its English text.
        dictionary.Add("COMPLETE", dic);

        //复活
        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "REVIVE");
        dic.Add(LanguageType.Portuguese, "Reviver");
        dic.Add(LanguageType.Spanish, "Revivir");
        dic.Add(LanguageType.Russian, "восстAноить");
        dic.Add(LanguageType.German, "wiederbeleben");
        dic.Add(LanguageType.French, "ressusciter");
        dic.Add(LanguageType.Ukrainian, "Відродити");
        dic.Add(LanguageType.Nil, "REVIVE");
        dic.Add(LanguageType.Romanian, "Învierea");
        dic.Add(LanguageType.ChineseTraditional, "復活");
        // Registered under "REVIVE", matching its English text.
        dictionary.Add("REVIVE", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "REPLAY");
        dic.Add(LanguageType.Portuguese, "Retravar");
        dic.Add(LanguageType.Spanish, "Recomenzar");
        dic.Add(LanguageType.Russian, "повтор");
        dic.Add(LanguageType.German, "zum neustarten");
        dic.Add(LanguageType.French, "commencer");
        dic.Add(LanguageType.Ukrainian, "Відтворення");
        dic.Add(LanguageType.Nil, "REPLAY");
        dic.Add(LanguageType.Romanian, "reluare");
        dic.Add(LanguageType.ChineseTraditional, "重新開始");
        // Has no marker comment like its neighbours but follows the same ten-language layout.
        dictionary.Add("REPLAY", dic);

        //再试一次
        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "TRY AGAIN");
        dic.Add(LanguageType.Portuguese, "Tente de novo");
        dic.Add(LanguageType.Spanish, "Inténtalo de nuevo");
        dic.Add(LanguageType.Russian, "попробуй еще раз");
        dic.Add(LanguageType.German, "zweite chance");
        dic.Add(LanguageType.French, "deuxième chance");
        dic.Add(LanguageType.Ukrainian, "Спробуй ще раз");
        dic.Add(LanguageType.Nil, "TRY AGAIN");
        dic.Add(LanguageType.Romanian, "încearcă din nou");
        dic.Add(LanguageType.ChineseTraditional, "再試一次");
        // Registered under "TRY AGAIN", matching its English text.
        dictionary.Add("TRY AGAIN", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "LANGUAGE");
        dic.Add(LanguageType.Portuguese, "Língua");
        dic.Add(LanguageType.Spanish, "Lengua");
        dic.Add(LanguageType.Russian, "Язык");
        dic.Add(LanguageType.German, "Sprache");
        dic.Add(LanguageType.French, "Langue");
        dic.Add(LanguageType.Ukrainian, "Мова");
        dic.Add(LanguageType.Nil, "LANGUAGE");
        dic.Add(LanguageType.Romanian, "Limba");
        dic.Add(LanguageType.ChineseTraditional, "語言");
        // Registered under "LANGUAGE"; a language picker using it shows English for the four
        // languages without entries here.
        dictionary.Add("LANGUAGE", dic);

        //视频播放失败！
        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "VIDEO PLAY FAILURE!");
        dic.Add(LanguageType.Portuguese, "FALHA DE REPRODUÇÃO DE VÍDEO!");
        dic.Add(LanguageType.Spanish, "FALLO DE REPRODUCCIÓN DE VÍDEO!");
        dic.Add(LanguageType.Russian, "СБОЙ ВОСПРОИЗВЕДЕНИЯ ВИДЕО!");
        dic.Add(LanguageType.German, "VIDEO PLAY FAILURE!");
        dic.Add(LanguageType.French, "PANNE DE JEU VIDÉO!");
        dic.Add(LanguageType.Ukrainian, "ПОМИЛКА ВІДТВОРЕННЯ ВІДЕО!");
        dic.Add(LanguageType.Nil, "VIDEO PLAY FAILURE!");
        dic.Add(LanguageType.Romanian, "VIDEO PLAY EȘEC!");
        dic.Add(LanguageType.ChineseTraditional, "視頻播放失敗！");
        // The exclamation mark is part of the key, as in the older video keys.
        dictionary.Add("VIDEO PLAY FAILURE!", dic);

        //没有可用的视屏
        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "NO AVAILABLE VIDEOS!");
        dic.Add(LanguageType.Portuguese, "NENHUM VÍDEO DISPONÍVEL!");
        dic.Add(LanguageType.Spanish, "NO HAY VIDEOS DISPONIBLES!");
        dic.Add(LanguageType.Russian, "НЕТ ДОСТУПНЫХ ВИДЕО!");
        dic.Add(LanguageType.German, "KEINE VERFÜGBARE VIDEOS!");
        dic.Add(LanguageType.French, "PAS DE VIDÉOS DISPONIBLES!");
        dic.Add(LanguageType.Ukrainian, "Немає доступних відео!");
        dic.Add(LanguageType.Nil, "NO AVAILABLE VIDEOS!");
        dic.Add(LanguageType.Romanian, "NU VIDEO DISPONIBILE!");
        dic.Add(LanguageType.ChineseTraditional, "沒有可用的視頻！");
        // Key includes the exclamation mark, so it must be passed as "NO AVAILABLE VIDEOS!".
        dictionary.Add("NO AVAILABLE VIDEOS!", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "FAILURE");
        dic.Add(LanguageType.Portuguese, "FALHA");
        dic.Add(LanguageType.Spanish, "FALLO");
        dic.Add(LanguageType.Russian, "СБОЙ");
        dic.Add(LanguageType.German, "FAILURE");
        dic.Add(LanguageType.French, "PANNE");
        dic.Add(LanguageType.Ukrainian, "ПОМИЛКА");
        dic.Add(LanguageType.Nil, "FAILURE");
        dic.Add(LanguageType.Romanian, "EȘEC");
        dic.Add(LanguageType.ChineseTraditional, "失敗");
        // Registered under "FAILURE", matching its English text.
        dictionary.Add("FAILURE", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "SUCCESS");
        dic.Add(LanguageType.Portuguese, "Sucesso");
        dic.Add(LanguageType.Spanish, "Éxito");
        dic.Add(LanguageType.Russian, "Успех");
        dic.Add(LanguageType.German, "Erfolg");
        dic.Add(LanguageType.French, "Succès");
        dic.Add(LanguageType.Ukrainian, "Успіху");
        dic.Add(LanguageType.Nil, "SUCCESS");
        dic.Add(LanguageType.Romanian, "Succes");
        dic.Add(LanguageType.ChineseTraditional, "成功");
        // Registered under "SUCCESS", matching its English text.
        dictionary.Add("SUCCESS", dic);

        dic = new Dictionary<LanguageType, string>();
        dic.Add(LanguageType.English, "Remove ADS");
        dic.Add(LanguageType.Portuguese, "Remover ADS");
        dic.Add(LanguageType.Spanish, "Eliminar ADS");
        dic.Add(LanguageType.Russian, "Удалить рекламу");
        dic.Add(LanguageType.German, "ADS entfernen");
        dic.Add(LanguageType.French, "Supprimer ADS");
        dic.Add(LanguageType.Ukrainian, "Видалення ОГОЛОШЕНЬ");
        dic.Add(LanguageType.Nil, "Remove ADS");
        dic.Add(LanguageType.Romanian, "Eliminați anunțurile");
        dic.Add(LanguageType.ChineseTraditional, "刪除廣告");
        // Last table built in Awake; new keys go after it and must not repeat an existing key, or
        // Awake throws at that Add.
        dictionary.Add("Remove ADS", dic);

    }

    /// <summary>
    /// Two-step lookup with two fallbacks: an unknown key comes back unchanged, and a known key
    /// without the current language gives the English text. Every table shown has an English entry,
    /// so the second fallback does not throw for them. A null key throws from ContainsKey, and
    /// calling this before Awake fails on the null table.
    /// </summary>
    public string GetString(string desc)
    {
        // Example: GetString("HELLO") with no such key returns "HELLO", so a missing key shows its
        // raw name on screen instead of failing.
        if (!dictionary.ContainsKey(desc))
        {
            return desc;
        }
        // Example: current language Ukrainian and key "SOUND", which has no Ukrainian entry, so
        // the English "SOUND" is returned.
        if (!dictionary[desc].ContainsKey(m_LanguageType))
        {
            // Relies on the table having an English entry; a new table added without one throws
            // KeyNotFoundException here for any language that is missing.
            return dictionary[desc][LanguageType.English];
        }
        // Normal path: both levels exist. Example: Russian with key "SHOP" returns "магазин".
        return dictionary[desc][m_LanguageType];
    }

    /// <summary>
    /// Writes translated text and the matching font into a UI Text in one call. level is a
    /// sentinel: -1, the default, means text only; any other value, including 0 or other negatives,
    /// is appended as digits right after the text. Placeholders such as {0} are not filled. A null
    /// label throws on the first assignment.
    /// </summary>
    public static void Get(Text label, string desc, int level = -1)
    {
        // Passing -1 explicitly behaves the same as leaving it out, so -1 itself can never be
        // shown as a suffix.
        if (level == -1)
        {
            label.text = GetInstance().GetString(desc);
        }
        else
        {
            // String concatenation turns the int into text with no separator. Example: German,
            // desc "LEVEL", level 12 gives "level12"; level -3 gives "level-3".
            label.text = GetInstance().GetString(desc) + level;
        }

        // Uses the parameterless instance overload, so the font follows the current language and
        // falls back to the English font when m_Fonts has none for it. The font is set after the
        // text every call, even when the text did not change.
        label.font = GetInstance().GetFont();
    }

    /// <summary>
    /// Static font lookup for an explicit language, defaulting to Nil, which is read as English. It
    /// reads the instance field directly, so an earlier GetInstance call or Awake must have set it.
    /// Unlike the private overload it has no fallback: a language missing from m_Fonts throws
    /// KeyNotFoundException.
    /// </summary>
    public static Font GetFont(LanguageType type = LanguageType.Nil)
    {
        // Nil is the default argument, so GetFont() from static code yields the English font, not
        // the current language's font.
        if (type == LanguageType.Nil)
        {
            // Always the English font here, regardless of what m_LanguageType is currently set to.
            return instance.fontDictionary[LanguageType.English];
        }
        // Example: GetFont(LanguageType.Korean) returns the Korean font only if m_Fonts has a
        // Korean row; otherwise it throws instead of falling back.
        return instance.fontDictionary[type];
    }

    /// <summary>
    /// Font for the current language, with the same fallback rule as GetString: no entry for the
    /// language means the English font. Example: current Romanian with no Romanian row returns the
    /// English font.
    /// </summary>
    private Font GetFont()
    {
        // Also covers a current language of Nil, which is only in fontDictionary if m_Fonts lists
        // it.
        if (!fontDictionary.ContainsKey(m_LanguageType))
        {
            return fontDictionary[LanguageType.English];
        }
        return fontDictionary[m_LanguageType];
    }

    #region Push
    /// <summary>
    /// Static table of notification texts, four per language, built on first use by GetPushText and
    /// shared by every instance for the rest of the run; Awake does not rebuild it.
    /// </summary>
    static Dictionary<LanguageType, List<string>> PushText = null;
    /// <summary>
    /// Returns notification line number index for the current language, falling back to the English
    /// list. index must be 0 to 3, because every list built here has four lines; other values throw
    /// ArgumentOutOfRangeException. It reads instance directly, so the component must already be
    /// set when this is called.
    /// </summary>
    public static string GetPushText(int index)
    {
        // Built once; later calls reuse it, so edits to these lists need a restart of the run to
        // show.
        if (PushText == null)
        {
            // The lists cover the same eleven languages as the older text tables: Ukrainian,
            // Romanian and Nil have no list and use English.
            PushText = new Dictionary<LanguageType, List<string>>();

            List<string> ChineseSimplified = new List<string>();
            ChineseSimplified.Add("最佳游戏等待你的挑战.");
            ChineseSimplified.Add("放松你的大脑的时间到了.");
            ChineseSimplified.Add("点进来加入全世界人都在玩的打砖块游戏中来.");
            ChineseSimplified.Add("2018年最值得玩的游戏是什么？");
            // Each language's lines are kept in the same order, so an index means the same message
            // in every language.
            PushText.Add(LanguageType.ChineseSimplified, ChineseSimplified);

            List<string> ChineseTraditional = new List<string>();
            ChineseTraditional.Add("最佳遊戲等待你的挑戰.");
            ChineseTraditional.Add("放鬆你的大腦的時間到了.");
            ChineseTraditional.Add("點進來加入全世界人都在玩的打磚塊遊戲中來.");
            ChineseTraditional.Add("2018年最值得玩的遊戲是什麼？");
            PushText.Add(LanguageType.ChineseTraditional, ChineseTraditional);

            List<string> English = new List<string>();
            English.Add("Hi, The Best Waiting To Challenge!");
            English.Add("Coming on and Relaxing Your Brain");
            English.Add("Have Not Played Today, Tab To Join");
            English.Add("Worth Playing Game In 2018");
            // English list is the fallback target below, so it must keep at least as many lines as
            // any index callers use.
            PushText.Add(LanguageType.English, English);

            List<string> Japanese = new List<string>();
            Japanese.Add("楽しく手軽に腕試し！");
            Japanese.Add("頭が柔らかくなる面白さ");
            Japanese.Add("今日はまだプレイしていない？タップで挑戦");
            Japanese.Add("2018年の一押しゲーム");
            PushText.Add(LanguageType.Japanese, Japanese);

            List<string> Korean = new List<string>();
            Korean.Add("도전할 시간입니다!");
            Korean.Add("지친 두뇌에 휴식과 활력을 주세요.");
            Korean.Add("오늘 플레이하지 않았습니다. 탭하여 참가하세요.");
            Korean.Add("2018년에 플레이할 가치가 있는 게임");
            PushText.Add(LanguageType.Korean, Korean);

            List<string> Portuguese = new List<string>();
            Portuguese.Add("Olá，Aceite o Desafio!");
            Portuguese.Add("Ideal para Relaxar");
            Portuguese.Add("Ainda não Jogou Hoje，Toque para Juntar-se a Nós");
            Portuguese.Add("O Jogo que Vale Mesmo a Pena Jogar em 2018");
            PushText.Add(LanguageType.Portuguese, Portuguese);

            List<string> French = new List<string>();
            French.Add("Hello, les meilleurs t'attendent pour un défi\u00A0!");
            French.Add("Viens te relaxer");
            French.Add("Tu n'as encore jamais joué\u00A0? Touche l'écran pour nous rejoindre");
            French.Add("Parmi les meilleurs jeux de 2018");
            PushText.Add(LanguageType.French, French);

            List<string> German = new List<string>();
            German.Add("Hallo! Die besten Herausforderer warten auf Sie.");
            German.Add("Kommen Sie und entspannen Sie sich.");
            German.Add("Heute noch nicht gespielt. Tippen zum Mitmachen.");
            German.Add("Ein Spiel das Sie unbedingt im Jahr 2018 spielen sollten.");
            PushText.Add(LanguageType.German, German);

            List<string> Spanish = new List<string>();
            Spanish.Add("Hola, ¡el mejor está esperando tu desafío!");
            Spanish.Add("Ven y relájate");
            Spanish.Add("No has jugado hoy, pulsa para unirte");
            Spanish.Add("Juego al que debes jugar en 2018");
            PushText.Add(LanguageType.Spanish, Spanish);

            List<string> Russian = new List<string>();
            Russian.Add("Привет! Лучшие игроки бросают вызов!");
            Russian.Add("Вашему мозгу пора отдохнуть");
            Russian.Add("Сегодня вы ещё не играли — присоединяйтесь");
            Russian.Add("Игра, достойная 2018 г.");
            PushText.Add(LanguageType.Russian, Russian);

            List<string> Italian = new List<string>();
            Italian.Add("Ciao, la migliore attesa per la sfida!");
            Italian.Add("Vieni e rilassa la tua mente");
            Italian.Add("Non hai ancora giocato oggi, segna per unirti");
            Italian.Add("Miglior gioco giocabile nel 2018");
            PushText.Add(LanguageType.Italian, Italian);
        }

        // Example: current Ukrainian has no list, so index 2 returns the English line at position
        // 2.
        if (!PushText.ContainsKey(instance.m_LanguageType))
        {
            // Indexing the English list directly throws if index is outside 0 to 3.
            return PushText[LanguageType.English][index];
        }
        // Normal path for the eleven listed languages; the result depends on the language when it
        // is called, not when the table was built.
        return PushText[instance.m_LanguageType][index];
    }
    #endregion
}
