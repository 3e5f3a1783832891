//auto generate by the tool,don't change it! 
using System.Collections.Generic;

/// <summary>
/// 职业配置
/// </summary>
public class ConfigCareerconfig : ConfigBase
{
    /// <summary>
    /// Load flags for the 30 properties below, at bits 0 to 29. Bits 30 and 31 are never set, so
    /// _mask0 stays non-negative. When every property is loaded it equals 2^30 - 1 = 1073741823.
    /// </summary>
    private int _mask0;
    private int _mask1;

    //ID
    public override int ID
    {
        get
        {
            // ID overrides the base property and caches into the inherited _ID. The flag is set
            // before the read, so a throwing read leaves the bit set and later gets return 0
            // without retrying.
            if ((_mask0  & 1) == 0) {_mask0 += 1; _ID = (int) GetLuaTableValueTemplete<int>(_lt, "ID");}
            return _ID;
        }
        set
        {
            // Assigning ID marks it loaded without a table read, so an assigned value survives
            // every later get.
            if ((_mask0  & 1) == 0) {_mask0 += 1;}
            _ID = value;
        }
    }

    //人物模型
    private int _ModelId;
    public int ModelId
    {
        get
        {
            // Example: a first get of ModelId on a new instance sees (0 >> 1 & 1) == 0, sets the
            // mask to 2 and reads "ModelId". A first get of CareerId afterwards adds 4, giving 6.
            if ((_mask0  >> 1 & 1) == 0) {_mask0 += 2; _ModelId = (int) GetLuaTableValueTemplete<int>(_lt, "ModelId");}
            return _ModelId;
        }
        set
        {
            if ((_mask0  >> 1 & 1) == 0) {_mask0 += 2;}
            _ModelId = value;
        }
    }

    //职业id
    private int _CareerId;
    public int CareerId
    {
        get
        {
            if ((_mask0  >> 2 & 1) == 0) {_mask0 += 4; _CareerId = (int) GetLuaTableValueTemplete<int>(_lt, "CareerId");}
            return _CareerId;
        }
        set
        {
            if ((_mask0  >> 2 & 1) == 0) {_mask0 += 4;}
            _CareerId = value;
        }
    }

    //职业名称
    private string _CareerName;
    public string CareerName
    {
        get
        {
            // Strings are read through GetLuaTableString rather than the generic value read.
            // CareerName, Title, Descript and the three Icon fields each keep their own flag.
            if ((_mask0  >> 3 & 1) == 0) {_mask0 += 8; _CareerName = (string) GetLuaTableString(_lt, "CareerName");}
            return _CareerName;
        }
        set
        {
            if ((_mask0  >> 3 & 1) == 0) {_mask0 += 8;}
            _CareerName = value;
        }
    }

    //职业称谓
    private string _Title;
    public string Title
    {
        get
        {
            if ((_mask0  >> 4 & 1) == 0) {_mask0 += 16; _Title = (string) GetLuaTableString(_lt, "Title");}
            return _Title;
        }
        set
        {
            if ((_mask0  >> 4 & 1) == 0) {_mask0 += 16;}
            _Title = value;
        }
    }

    //性别
    private int _Sex;
    public int Sex
    {
        get
        {
            if ((_mask0  >> 5 & 1) == 0) {_mask0 += 32; _Sex = (int) GetLuaTableValueTemplete<int>(_lt, "Sex");}
            return _Sex;
        }
        set
        {
            if ((_mask0  >> 5 & 1) == 0) {_mask0 += 32;}
            _Sex = value;
        }
    }

    //职业类型(角色可选择 npc不可选）
    private int _CareerType;
    public int CareerType
    {
        get
        {
            if ((_mask0  >> 6 & 1) == 0) {_mask0 += 64; _CareerType = (int) GetLuaTableValueTemplete<int>(_lt, "CareerType");}
            return _CareerType;
        }
        set
        {
            if ((_mask0  >> 6 & 1) == 0) {_mask0 += 64;}
            _CareerType = value;
        }
    }

    //创建角色界面调整模型大小
    private float _ScaleValue;
    public float ScaleValue
    {
        get
        {
            // ScaleValue and uiScaleValue use the float overload and are returned with no range
            // check.
            if ((_mask0  >> 7 & 1) == 0) {_mask0 += 128; _ScaleValue = (float) GetLuaTableValueTemplete<float>(_lt, "ScaleValue");}
            return _ScaleValue;
        }
        set
        {
            if ((_mask0  >> 7 & 1) == 0) {_mask0 += 128;}
            _ScaleValue = value;
        }
    }

    //角色ui界面调整立绘大小
    private float _uiScaleValue;
    public float uiScaleValue
    {
        get
        {
            if ((_mask0  >> 8 & 1) == 0) {_mask0 += 256; _uiScaleValue = (float) GetLuaTableValueTemplete<float>(_lt, "uiScaleValue");}
            return _uiScaleValue;
        }
        set
        {
            if ((_mask0  >> 8 & 1) == 0) {_mask0 += 256;}
            _uiScaleValue = value;
        }
    }

    //介绍
    private string _Descript;
    public string Descript
    {
        get
        {
            if ((_mask0  >> 9 & 1) == 0) {_mask0 += 512; _Descript = (string) GetLuaTableString(_lt, "Descript");}
            return _Descript;
        }
        set
        {
            if ((_mask0  >> 9 & 1) == 0) {_mask0 += 512;}
            _Descript = value;
        }
    }

    //图标1为未选中状态，图标2为选中状态，图标3为角色介绍的3D原画
    private string _Icon;
    public string Icon
    {
        get
        {
            if ((_mask0  >> 10 & 1) == 0) {_mask0 += 1024; _Icon = (string) GetLuaTableString(_lt, "Icon");}
            return _Icon;
        }
        set
        {
            if ((_mask0  >> 10 & 1) == 0) {_mask0 += 1024;}
            _Icon = value;
        }
    }

    //图标1为未选中状态，图标2为选中状态，图标3为角色介绍的3D原画
    private string _Icon2;
    public string Icon2
    {
        get
        {
            if ((_mask0  >> 11 & 1) == 0) {_mask0 += 2048; _Icon2 = (string) GetLuaTableString(_lt, "Icon2");}
            return _Icon2;
        }
        set
        {
            if ((_mask0  >> 11 & 1) == 0) {_mask0 += 2048;}
            _Icon2 = value;
        }
    }

    //图标1为未选中状态，图标2为选中状态，图标3为角色介绍的3D原画
    private string _Icon3;
    public string Icon3
    {
        get
        {
            if ((_mask0  >> 12 & 1) == 0) {_mask0 += 4096; _Icon3 = (string) GetLuaTableString(_lt, "Icon3");}
            return _Icon3;
        }
        set
        {
            if ((_mask0  >> 12 & 1) == 0) {_mask0 += 4096;}
            _Icon3 = value;
        }
    }

    //投入/获得比 [代表投入一个单位的游戏币和水银币，将获得职业点数量]
    private List<int> _ratio;
    public List<int> ratio
    {
        get
        {
            // ratio is read as a one-dimensional int list and the same List instance is returned
            // on every get. Callers that change its elements change the cached copy seen by later
            // readers.
            if ((_mask0  >> 13 & 1) == 0) {_mask0 += 8192; _ratio = (List<int>) GetLuaTable1DListTemplete<int>(_lt, "ratio");}
            return _ratio;
        }
        set
        {
            if ((_mask0  >> 13 & 1) == 0) {_mask0 += 8192;}
            _ratio = value;
        }
    }

    //新手任务链 ID
    private int _TaskLinkId;
    public int TaskLinkId
    {
        get
        {
            if ((_mask0  >> 14 & 1) == 0) {_mask0 += 16384; _TaskLinkId = (int) GetLuaTableValueTemplete<int>(_lt, "TaskLinkId");}
            return _TaskLinkId;
        }
        set
        {
            if ((_mask0  >> 14 & 1) == 0) {_mask0 += 16384;}
            _TaskLinkId = value;
        }
    }

    //所有技能	
    private string _AllSkillList;
    public string AllSkillList
    {
        get
        {
            // AllSkillList, TallentSkillList and LifeSkillList are plain strings. Only
            // InitSkillList is read as an int list, so the string forms get no parsing in this
            // class.
            if ((_mask0  >> 15 & 1) == 0) {_mask0 += 32768; _AllSkillList = (string) GetLuaTableString(_lt, "AllSkillList");}
            return _AllSkillList;
        }
        set
        {
            if ((_mask0  >> 15 & 1) == 0) {_mask0 += 32768;}
            _AllSkillList = value;
        }
    }

    //初始技能	
    private List<int> _InitSkillList;
    public List<int> InitSkillList
    {
        get
        {
            // The cached list is shared by reference; assigning a new list through the setter
            // replaces it without any table read.
            if ((_mask0  >> 16 & 1) == 0) {_mask0 += 65536; _InitSkillList = (List<int>) GetLuaTable1DListTemplete<int>(_lt, "InitSkillList");}
            return _InitSkillList;
        }
        set
        {
            if ((_mask0  >> 16 & 1) == 0) {_mask0 += 65536;}
            _InitSkillList = value;
        }
    }

    //天赋技能（天赋系统天赋树）
    private string _TallentSkillList;
    public string TallentSkillList
    {
        get
        {
            if ((_mask0  >> 17 & 1) == 0) {_mask0 += 131072; _TallentSkillList = (string) GetLuaTableString(_lt, "TallentSkillList");}
            return _TallentSkillList;
        }
        set
        {
            if ((_mask0  >> 17 & 1) == 0) {_mask0 += 131072;}
            _TallentSkillList = value;
        }
    }

    //生活技能（开始技能界面）
    private string _LifeSkillList;
    public string LifeSkillList
    {
        get
        {
            if ((_mask0  >> 18 & 1) == 0) {_mask0 += 262144; _LifeSkillList = (string) GetLuaTableString(_lt, "LifeSkillList");}
            return _LifeSkillList;
        }
        set
        {
            if ((_mask0  >> 18 & 1) == 0) {_mask0 += 262144;}
            _LifeSkillList = value;
        }
    }

    //声音列表 行数是params组列数是职业数量
    private List<int> _SoundList;
    public List<int> SoundList
    {
        get
        {
            // SoundList is read as a flat one-dimensional int list. The getter applies no row or
            // column layout to it.
            if ((_mask0  >> 19 & 1) == 0) {_mask0 += 524288; _SoundList = (List<int>) GetLuaTable1DListTemplete<int>(_lt, "SoundList");}
            return _SoundList;
        }
        set
        {
            if ((_mask0  >> 19 & 1) == 0) {_mask0 += 524288;}
            _SoundList = value;
        }
    }

    //声音绑定动作列表
    private string _SoundBindAction;
    public string SoundBindAction
    {
        get
        {
            if ((_mask0  >> 20 & 1) == 0) {_mask0 += 1048576; _SoundBindAction = (string) GetLuaTableString(_lt, "SoundBindAction");}
            return _SoundBindAction;
        }
        set
        {
            if ((_mask0  >> 20 & 1) == 0) {_mask0 += 1048576;}
            _SoundBindAction = value;
        }
    }

    //时装穿戴列表
    private List<int> _Fashiondresslist;
    public List<int> Fashiondresslist
    {
        get
        {
            if ((_mask0  >> 21 & 1) == 0) {_mask0 += 2097152; _Fashiondresslist = (List<int>) GetLuaTable1DListTemplete<int>(_lt, "Fashiondresslist");}
            return _Fashiondresslist;
        }
        set
        {
            if ((_mask0  >> 21 & 1) == 0) {_mask0 += 2097152;}
            _Fashiondresslist = value;
        }
    }

    //武器穿戴列表
    private List<int> _Fashionweaponlist;
    public List<int> Fashionweaponlist
    {
        get
        {
            if ((_mask0  >> 22 & 1) == 0) {_mask0 += 4194304; _Fashionweaponlist = (List<int>) GetLuaTable1DListTemplete<int>(_lt, "Fashionweaponlist");}
            return _Fashionweaponlist;
        }
        set
        {
            if ((_mask0  >> 22 & 1) == 0) {_mask0 += 4194304;}
            _Fashionweaponlist = value;
        }
    }

    //角色创建界面默认服装
    private int _FashiondressDft;
    public int FashiondressDft
    {
        get
        {
            if ((_mask0  >> 23 & 1) == 0) {_mask0 += 8388608; _FashiondressDft = (int) GetLuaTableValueTemplete<int>(_lt, "FashiondressDft");}
            return _FashiondressDft;
        }
        set
        {
            if ((_mask0  >> 23 & 1) == 0) {_mask0 += 8388608;}
            _FashiondressDft = value;
        }
    }

    //时装头像穿戴列表
    private List<int> _FashionHeadIconlist;
    public List<int> FashionHeadIconlist
    {
        get
        {
            if ((_mask0  >> 24 & 1) == 0) {_mask0 += 16777216; _FashionHeadIconlist = (List<int>) GetLuaTable1DListTemplete<int>(_lt, "FashionHeadIconlist");}
            return _FashionHeadIconlist;
        }
        set
        {
            if ((_mask0  >> 24 & 1) == 0) {_mask0 += 16777216;}
            _FashionHeadIconlist = value;
        }
    }

    //默认头像上头像框
    private int _FashionHeadIconDft;
    public int FashionHeadIconDft
    {
        get
        {
            if ((_mask0  >> 25 & 1) == 0) {_mask0 += 33554432; _FashionHeadIconDft = (int) GetLuaTableValueTemplete<int>(_lt, "FashionHeadIconDft");}
            return _FashionHeadIconDft;
        }
        set
        {
            if ((_mask0  >> 25 & 1) == 0) {_mask0 += 33554432;}
            _FashionHeadIconDft = value;
        }
    }

    //职业特效
    private List<string> _effects;
    public List<string> effects
    {
        get
        {
            // effects and coloringImgs use the string element type of the same one-dimensional
            // list read.
            if ((_mask0  >> 26 & 1) == 0) {_mask0 += 67108864; _effects = (List<string>) GetLuaTable1DListTemplete<string>(_lt, "effects");}
            return _effects;
        }
        set
        {
            if ((_mask0  >> 26 & 1) == 0) {_mask0 += 67108864;}
            _effects = value;
        }
    }

    //染色图标列表
    private List<string> _coloringImgs;
    public List<string> coloringImgs
    {
        get
        {
            if ((_mask0  >> 27 & 1) == 0) {_mask0 += 134217728; _coloringImgs = (List<string>) GetLuaTable1DListTemplete<string>(_lt, "coloringImgs");}
            return _coloringImgs;
        }
        set
        {
            if ((_mask0  >> 27 & 1) == 0) {_mask0 += 134217728;}
            _coloringImgs = value;
        }
    }

    //染色图标数据
    private List<List<string>> _coloringData;
    public List<List<string>> coloringData
    {
        get
        {
            // coloringData is the only two-dimensional list and is read with
            // GetLuaTable2DListTemplete. The outer list is cached, and inner lists are reached
            // through it, so changes to an inner list also persist for later gets.
            if ((_mask0  >> 28 & 1) == 0) {_mask0 += 268435456; _coloringData = (List<List<string>>) GetLuaTable2DListTemplete<string>(_lt, "coloringData");}
            return _coloringData;
        }
        set
        {
            if ((_mask0  >> 28 & 1) == 0) {_mask0 += 268435456;}
            _coloringData = value;
        }
    }

    //色调名称列表
    private List<int> _nameList;
    public List<int> nameList
    {
        get
        {
            // nameList takes bit 29, the highest flag used in this class, worth 536870912.
            if ((_mask0  >> 29 & 1) == 0) {_mask0 += 536870912; _nameList = (List<int>) GetLuaTable1DListTemplete<int>(_lt, "nameList");}
            return _nameList;
        }
        set
        {
            // Setting nameList, including to null, sets bit 29, so the getter afterwards returns
            // the assigned value and never reads the table.
            if ((_mask0  >> 29 & 1) == 0) {_mask0 += 536870912;}
            _nameList = value;
        }
    }

}
