/*
 * Gives typed, lazily cached access to one Lua table row held in ConfigBase's _lt. Each property
 * owns one bit of _mask0. The first get sets that bit and reads the named column with a reader
 * chosen by the property's type (int, bool, float, string, or a one-dimensional int or float
 * list); later gets return the cached field. A set marks the bit without reading, so assigned
 * values take precedence over table data. Each property loads on its own, so they can be read in
 * any order.
 */
using System;
using System.Collections.Generic;

//配置ConfigDungeonconfig
public class ConfigDungeonconfig : ConfigBase
{

    public override int ID
    {
        // The bit is set before the read, so if reading "ID" throws, later gets return the default
        // 0 instead of retrying.
        get { if ((_mask0 & 1) == 0) {_mask0 += 1;_ID = this.GetLuaTableValueTemplete<int>(_lt,"ID");} return _ID; }
        set { if ((_mask0 & 1) == 0) {_mask0 += 1;} _ID = value; }
    }
    private int _mask0;
    private int _mask1;
    private int _Type;

    public int Type
    {
        get { if ((_mask0 >> 1 & 1) == 0) {_mask0 += 2;_Type = this.GetLuaTableValueTemplete<int>(_lt,"Type");} return _Type; }
        set { if ((_mask0 >> 1 & 1) == 0) {_mask0 += 2;} _Type = value; }
    }
    private string _Name;

    public string Name
    {
        get { if ((_mask0 >> 2 & 1) == 0) {_mask0 += 4;_Name = GetLuaTableString(_lt,"Name");} return _Name; }
        set { if ((_mask0 >> 2 & 1) == 0) {_mask0 += 4;} _Name = value; }
    }
    private List<int> _PreLoadMonIds;

    public List<int> PreLoadMonIds
    {
        // The list comes from GetLuaTable1DListTemplete<int>, and the same cached List instance is
        // returned on every later get. Changes a caller makes to it are seen by later readers of
        // this object and are not reloaded from the table.
        get { if ((_mask0 >> 3 & 1) == 0) {_mask0 += 8;_PreLoadMonIds = this.GetLuaTable1DListTemplete<int>(_lt,"PreLoadMonIds");} return _PreLoadMonIds; }
        set { if ((_mask0 >> 3 & 1) == 0) {_mask0 += 8;} _PreLoadMonIds = value; }
    }
    private int _UIShowType;

    public int UIShowType
    {
        get { if ((_mask0 >> 4 & 1) == 0) {_mask0 += 16;_UIShowType = this.GetLuaTableValueTemplete<int>(_lt,"UIShowType");} return _UIShowType; }
        set { if ((_mask0 >> 4 & 1) == 0) {_mask0 += 16;} _UIShowType = value; }
    }
    private int _MapId;

    public int MapId
    {
        get { if ((_mask0 >> 5 & 1) == 0) {_mask0 += 32;_MapId = this.GetLuaTableValueTemplete<int>(_lt,"MapId");} return _MapId; }
        set { if ((_mask0 >> 5 & 1) == 0) {_mask0 += 32;} _MapId = value; }
    }
    private string _DungeonBornPoint;

    public string DungeonBornPoint
    {
        get { if ((_mask0 >> 6 & 1) == 0) {_mask0 += 64;_DungeonBornPoint = GetLuaTableString(_lt,"DungeonBornPoint");} return _DungeonBornPoint; }
        set { if ((_mask0 >> 6 & 1) == 0) {_mask0 += 64;} _DungeonBornPoint = value; }
    }
    private string _AroundBornInterPosList;

    public string AroundBornInterPosList
    {
        get { if ((_mask0 >> 7 & 1) == 0) {_mask0 += 128;_AroundBornInterPosList = GetLuaTableString(_lt,"AroundBornInterPosList");} return _AroundBornInterPosList; }
        set { if ((_mask0 >> 7 & 1) == 0) {_mask0 += 128;} _AroundBornInterPosList = value; }
    }
    private int _DungeonType;

    public int DungeonType
    {
        // DungeonType (bit 8, 256) and Type (bit 1, 2) are separate int columns read under
        // different keys.
        get { if ((_mask0 >> 8 & 1) == 0) {_mask0 += 256;_DungeonType = this.GetLuaTableValueTemplete<int>(_lt,"DungeonType");} return _DungeonType; }
        set { if ((_mask0 >> 8 & 1) == 0) {_mask0 += 256;} _DungeonType = value; }
    }
    private bool _showEffect;

    public bool showEffect
    {
        // showEffect is read with the generic reader and the bool type argument, on bit 9 (512).
        get { if ((_mask0 >> 9 & 1) == 0) {_mask0 += 512;_showEffect = this.GetLuaTableValueTemplete<bool>(_lt,"showEffect");} return _showEffect; }
        set { if ((_mask0 >> 9 & 1) == 0) {_mask0 += 512;} _showEffect = value; }
    }
    private int _SuccScore;

    public int SuccScore
    {
        get { if ((_mask0 >> 10 & 1) == 0) {_mask0 += 1024;_SuccScore = this.GetLuaTableValueTemplete<int>(_lt,"SuccScore");} return _SuccScore; }
        set { if ((_mask0 >> 10 & 1) == 0) {_mask0 += 1024;} _SuccScore = value; }
    }
    private int _LimitTime;

    public int LimitTime
    {
        get { if ((_mask0 >> 11 & 1) == 0) {_mask0 += 2048;_LimitTime = this.GetLuaTableValueTemplete<int>(_lt,"LimitTime");} return _LimitTime; }
        set { if ((_mask0 >> 11 & 1) == 0) {_mask0 += 2048;} _LimitTime = value; }
    }
    private float _CallBcakCD;

    public float CallBcakCD
    {
        // CallBcakCD is the only float scalar here and is read with the float type argument. The
        // key is matched literally, so it must equal the column name exactly.
        get { if ((_mask0 >> 12 & 1) == 0) {_mask0 += 4096;_CallBcakCD = this.GetLuaTableValueTemplete<float>(_lt,"CallBcakCD");} return _CallBcakCD; }
        set { if ((_mask0 >> 12 & 1) == 0) {_mask0 += 4096;} _CallBcakCD = value; }
    }
    private List<float> _ExitConfig;

    public List<float> ExitConfig
    {
        // ExitConfig is a float list on bit 13 (8192). Assigning null still adds 8192, so later
        // gets return null instead of reloading.
        get { if ((_mask0 >> 13 & 1) == 0) {_mask0 += 8192;_ExitConfig = this.GetLuaTable1DListTemplete<float>(_lt,"ExitConfig");} return _ExitConfig; }
        set { if ((_mask0 >> 13 & 1) == 0) {_mask0 += 8192;} _ExitConfig = value; }
    }
    private int _ArtifactSkillLimit;

    public int ArtifactSkillLimit
    {
        get { if ((_mask0 >> 14 & 1) == 0) {_mask0 += 16384;_ArtifactSkillLimit = this.GetLuaTableValueTemplete<int>(_lt,"ArtifactSkillLimit");} return _ArtifactSkillLimit; }
        set { if ((_mask0 >> 14 & 1) == 0) {_mask0 += 16384;} _ArtifactSkillLimit = value; }
    }
    private int _ExpMoreTip;

    public int ExpMoreTip
    {
        get { if ((_mask0 >> 15 & 1) == 0) {_mask0 += 32768;_ExpMoreTip = this.GetLuaTableValueTemplete<int>(_lt,"ExpMoreTip");} return _ExpMoreTip; }
        set { if ((_mask0 >> 15 & 1) == 0) {_mask0 += 32768;} _ExpMoreTip = value; }
    }
    private int _RewardType;

    public int RewardType
    {
        get { if ((_mask0 >> 16 & 1) == 0) {_mask0 += 65536;_RewardType = this.GetLuaTableValueTemplete<int>(_lt,"RewardType");} return _RewardType; }
        set { if ((_mask0 >> 16 & 1) == 0) {_mask0 += 65536;} _RewardType = value; }
    }
    private int _DeathType;

    public int DeathType
    {
        // DeathType is the last flag, bit 17 (131072). With all 18 properties read, _mask0 is 2^18
        // - 1 = 262143.
        get { if ((_mask0 >> 17 & 1) == 0) {_mask0 += 131072;_DeathType = this.GetLuaTableValueTemplete<int>(_lt,"DeathType");} return _DeathType; }
        set { if ((_mask0 >> 17 & 1) == 0) {_mask0 += 131072;} _DeathType = value; }
    }
    
}
