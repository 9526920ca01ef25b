/*
 * Scene singleton exposing a serialized array of languageDetail entries.
 */
using UnityEngine;
using MPlug;

public class LanguageShop : MSingletonComponent<LanguageShop>
{
    public languageDetail[] languageDetail;
}
