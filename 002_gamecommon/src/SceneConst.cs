/// <summary>
/// Holds scene and map ids as static ints that SceneBase.Create and Init compare against at run
/// time. Some are fixed numbers, while others are read from ConfigConstconfig or
/// ConfigDungeonconfig entries when the type first initializes, so those configs must be loaded
/// before any member is touched.
/// </summary>
public class SceneConst
{
    public SceneConst()
    {
    }
    public static int Scene_CatchPet_Id = 143;  //捕捉场景 ID
    public static int Scene_Main_City = 99;  //主城主场景
    public static int Scene_SyncPvp = 115;  //异步PVP ID
    public static int Trial_Ready_Map_Id = 105;  //试炼等待场景
    public static int Trial_Fight_Map_Id = 204;  //试炼战斗场景
    public static int GuildSiege_Fight_Map_Id = 226;  //公会攻城战场景
    public static int Scene_Single_SyncPvp = 129;//单机同屏PVP ID
    public static int Scene_Moba_5v5 = 222;//moba 5v5场景

	public static int Scene_Moba_3v3=231;//moba 3v3场景
	
	public static int Scene_Enter_Moba = 134;//购章场景

	public static int Scene_LanternFestival = 135;//元宵节场景

	public static int Scene_Marry_Id = 158;//结婚场景

	public static int Scene_Guide_Id = 9999;

	public static int Scene_Guide_Id2 = 9998; //清明节 -- 放天灯

	public static int Scene_Hunte = 139;//狩猎场大厅
	public static int Scene_Hunte_Fight = 230;//狩猎副本场景
	public static int Scene_Hunte_Fight_Mon = 232;//狩猎挑战场景


	//套装副本
    public static int Scene_Suit_Copy_Lv70 = 2001;
    public static int Scene_Suit_Copy_Lv80 = 2002;
	public static int Scene_Demon_Tower_Ready = 142;
	public static int Scene_Demon_Tower_Fight = 300;
	public static int Scene_Inception = 253; //梦境
	/// <summary>
	/// Looks up a dungeon by id and takes its MapId. If either config entry is missing, the static
	/// initializer throws and the whole type fails to load.
	/// </summary>
	public static int Scene_WhoIsKing_Match = (int)ConfigManager.GetConfig<ConfigConstconfig>(170007).ConstValue;
	public static int Scene_WhoIsKing_Battle = ConfigManager.GetConfig<ConfigDungeonconfig>((int)ConfigManager.GetConfig<ConfigConstconfig>(170008).ConstValue).MapId;
	
	public static int Scene_MasterBudo_Match = 144;
	public static int Scene_MasterBudo_Battle = (int)ConfigManager.GetConfig<ConfigConstconfig>(180022).ConstValueEx;

    public static int Scene_GuildManor_Ready = (int)ConfigManager.GetConfig<ConfigConstconfig>(200013).ConstValue;
    public static int Scene_GUildManor_Battle = (int)ConfigManager.GetConfig<ConfigConstconfig>(202011).ConstValue;

	public static int ASYNC_SCENE_ID = ConfigManager.GetConfig<ConfigDungeonconfig>((int)ConfigManager.GetConfig<ConfigConstconfig>(50018).ConstValue).MapId;//异步福地战场景

	// 稀有动物福地大厅ID
	public static int RARE_ANIMALS_HALL_ID = 0;

	public static int Scene_PvpWait_ID = (int)ConfigManager.GetConfig<ConfigConstconfig>(6019).ConstValue;
	/// <summary>
	/// A set, so membership tests are direct and repeated MapIds collapse into one entry.
	/// </summary>
	public static System.Collections.Generic.HashSet<int> RARE_ANIMALS_ID_MAP = new System.Collections.Generic.HashSet<int>(){//稀有动物凝聚战场景ID
		ConfigManager.GetConfig<ConfigDungeonconfig>(32000).MapId,
		ConfigManager.GetConfig<ConfigDungeonconfig>(32001).MapId,
		ConfigManager.GetConfig<ConfigDungeonconfig>(32002).MapId
	};

}
