/*
 * Describes one floating combat number: its value, the kind of combat event it reports and an
 * angle, plus a static table from each kind of event to a sprite name.
 */
using UnityEngine;
using UnityEngine.UI;

public class FightFigureData
{
    public enum Type
    {
        damage,
        heal,
        crit,
        parry,
        unmatch,
        stun,
        dectrl,
        unctrl,
        bleed,
        phyimmu,
        magimmu,
        dropItemGold,
        dropItemExp,
        phyblock,
        magblock,
        heavyhit,
        shield,
    }

    public int number;
    public Type type;
    public float angle;

    /// <summary>
    /// Holds an entry for each of the 17 Type members, so an indexer lookup with any declared
    /// member succeeds; five of them map to an empty string.
    /// </summary>
    public static System.Collections.Generic.Dictionary<Type, string> Type2SpriteName =
        new System.Collections.Generic.Dictionary<Type, string>()
        {
            {Type.damage, ""},
            {Type.heal, ""},
            {Type.crit, "baoji"},
            {Type.parry, "gedang"},
            {Type.unmatch, "wudi"},
            {Type.stun, "yunxuan"},
            {Type.dectrl, "jiekong"},
            {Type.unctrl, "miankong"},
            {Type.bleed, "liuxue"},
            {Type.phyimmu, "wulimianyi"},
            {Type.magimmu, "mofamianyi"},
            {Type.dropItemGold, ""},
            {Type.dropItemExp, ""},
            {Type.phyblock, "wu-li-di-kang"},
            {Type.magblock, "fa-shu-di-kang"},
            {Type.heavyhit, "zhong-chuang"},
            {Type.shield, ""},
        };
}
