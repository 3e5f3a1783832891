/*
 * Plain client-side record of one pet: level, exp, section, star, attribute and refine tables
 * keyed by int, fight point and a show flag.
 */
using System.Collections.Generic;
using game_common.net_msg;

public class PetClientStruct
{
    public int petId;

    public int lv;

    /// <summary>
    /// ulong == system.uint64
    /// </summary>
    public ulong exp;

    public int section;

    public int star;

    public int starExp;

    public Dictionary<int, int> attributeDict = new Dictionary<int, int>();

    public Dictionary<int, Refine> refineDict = new Dictionary<int, Refine>();

    public int fightPoint;

    public bool isShow;
}
