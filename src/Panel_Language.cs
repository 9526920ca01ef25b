using MPlug;
using UnityEngine;

/// <summary>
/// Language list. Row i takes LanguageShop's entry i; tick holds the rows' tick objects in row
/// order, which Model_Language switches.
/// </summary>
public class Panel_Language : Panel_Core
{
    public static Panel_Language instance;

    public GameObject[] tick;

    [SerializeField]
    private Model_Language[] rows;

    protected override void Awake()
    {
        base.Awake();
        instance = this;
        var details = LanguageShop.Instance.languageDetail;
        for (int i = 0; i < rows.Length && i < details.Length; i++)
        {
            rows[i].UpdateData(details[i]);
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        if (instance == this)
        {
            instance = null;
        }
    }
}
