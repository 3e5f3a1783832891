/*
 * Turns coded tokens in broadcast and chat text into display strings, and pulls fields out of chat
 * markup. DecodeParam splits a token such as "itemname_1001" into a type and an integer, runs the
 * matching handler from DecodeHandlerMap, and hands unknown types to a Lua function. Most handlers
 * read a config row by id through ConfigManager and return its name, often wrapped in a Unity
 * rich-text color tag built from the row's quality. The chat helpers each run one regular
 * expression and return a list that holds only the input when nothing matched, and two or more
 * entries on a hit. Anchors of the form "<a href=action%params>text</a>", built by ReplaceItemStr
 * and DecodeShowItemTip, are read back by DeCodeChatParam and reduced to their text by
 * ClearHrefInfo, while several members reuse static buffers that are reset at the start of each
 * call.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System;
using System.Text;

/// <summary>
/// Every member is static, so the class carries no per-instance state; the shared state is the
/// builders, list and dictionary declared as static fields.
/// </summary>
public class MessageDecodeUtil
{
    /// <summary>
    /// Keys are case-sensitive and matched exactly against the part before the first underscore in
    /// DecodeParam, so "SexId" and "sexid" need separate entries. A type not listed here falls
    /// through to the Lua decoder. Every handler receives a boxed int through DecodeParam;
    /// DecodeGuildNameWithServer also accepts a string.
    /// </summary>
    public static Dictionary<string, Func<object, string>> DecodeHandlerMap = new Dictionary<string, Func<object, string>>()
    {
        {"itemid",          DecodeItem                      },
        {"itemname",        DecodeItemName                  },
        {"itemcolor",       DecodeColor                     },
        {"ActivityId",      DecodeActivity                  },
        {"SexId",           DecodeSex                       },
        {"CarrerId",        DecodeCarrer                    },
        {"mapid",           DecodeMap                       },
        {"neigongId",       DecodeNeiGong                   },
        {"monsterid",       DecodeMonster                   },
        {"npcid",           DecodeNpc                       },
        {"languageid",      DecodeLanguage                  },
        {"intersId",        DecodeInters                    },
        {"num",             DecodeNum                       },
        {"time",            DecodeTime                      },
        {"wingid",          DecodeWing                      }, 
        {"guildPlaceId",    DecodeGuildPlace                },
        {"chessid",         DecodeChess                     },
        {"guildteam",       DecodeGuildTeam                 },
        {"huntcamp",        DecodeHuntCamp                  },
        {"FormationId",     DecodeFormat                    }, // 阵法 Tab_formationconfig
        {"runeid",          DecodeRune                      }, // 符文
        {"fashionid",       DecodeFashion                   }, // 时装
        {"fashioncolorid",  DecodeFashionColor              }, // 时装颜色
        {"suitid",          DecodeEquipSuit                 }, // 装备套装
        {"manualid",        DecodeManualName                }, // 装备图鉴
        {"petid",           DecodePetIdInfo                 }, // 宠物id 玩家宠物
        {"trumpchangerid",  DecodeTrumpChanger              }, // trumpchangerid 法宝幻化Id
        {"personbossname",  DecodePersonBossName            }, // 个人boss名字
        {"worldbossname",   DecodeWorldBossName             }, // 世界boss名字
        {"abyssbossname",   DecodeAbyssBossName             }, // 深渊boss名字
        {"interservicebossname",   DecodeInterServiceBossName  }, // 跨服boss名字
        {"showitemtip",     DecodeShowItemTip               }, // 物品id 显示tips
        {"veins",           DecodeVeins                     }, // 筋脉
        {"guildposition",   DecodeGuildPosition             }, // 帮派职位
        {"godweapontrans",  DecodeArtifactTrans             }, // 神器升阶
        {"starequipname",   DecodeStarEquipName             }, // 星源装备物品名称
        {"commonactivityname", DecodeStarCommonActivityName }, // 通用活动名称 
        {"immortalid",         DecodeImmortalName           }, // 不朽界坐骑名称
        {"matrixid",        DecodeMatrixName                }, // 阵道
        {"holyname",        DecodeHolyEquipName             }, // 圣印
        {"holysuit",        DecodeHolySuitName              }, // 圣印套装
        {"mountid",         DecodeMountName                 }, // 坐骑
        {"boss_book",       DecodeBossGraph                 }, // 图鉴
        {"handbookgroupname",DecodeBossGraphGroupName        }, // 图鉴羁绊
        {"handbookgroup",   DecodeBossGraphGroup            }, // 图鉴羁绊
        {"shenyin",         DecodeGodSealName               }, // 神印名称
        {"foreid",          DecodeForeName                  }, // 服务器名称
        {"childid",         DecodeMarryChildName            }, // 子女名称
        {"guildnamewithserver", DecodeGuildNameWithServer   }, // 跨服帮派名称

        //活动广播
        {"sexid",       DecodeSex},//性别
        {"careerid",    DecodeCarrer},//职业
        {"qualityid",   DecodeColorID},  //品质属性
        {"wing_fashionid",              DecodeFashionWing},         // 翅膀时装
        {"wing_fashioncolorid",         DecodeFashionWingColor},    // 翅膀时装颜色
        {"headframeid",                 DecodeFashionHeadFrame},    // 时装头像框
        {"headiconid",                  DecodeFashionHeadIcon},     // 时装头像
        {"chatbubbleid",                DecodeFashionChatBubble},   // 时装聊天气泡
        {"weapon_fashionid",            DecodeFashionWeapon},       // 武器时装
        {"weapon_fashioncolorid",       DecodeFashionWeaponColor},  // 武器时装颜色
    };

    /// <summary>
    /// Scratch buffer owned by DecodeBossGraphGroupName, which empties it before each use; the
    /// returned string is a copy, so it stays valid after the next call.
    /// </summary>
    static StringBuilder _bossGrapGroupSB = new StringBuilder();
    /// <summary>
    /// Returns the formation row's Name with no color tag and no missing-row fallback, unlike most
    /// handlers below.
    /// </summary>
    private static string DecodeFormat(object id)
    {
        ConfigFormationconfig cfg = ConfigManager.GetConfig<ConfigFormationconfig>((int)id);
        return cfg.Name;
    }

    private static string DecodeHuntCamp(object id)
    {
        return HunteUtil.GetCampName((int)id);
    }

    /// <summary>
    /// The boxed int is concatenated as its digits, so id 3 gives "3" followed by language word
    /// 1001081.
    /// </summary>
    private static string DecodeGuildTeam(object id)
    {
        return id + LanguageManager.GetWord(1001081);
    }

    /// <summary>
    /// Returns empty text for any id, so a "chessid" token contributes nothing to the decoded
    /// message.
    /// </summary>
    private static string DecodeChess(object id)
    {
        return "";
    }

    /// <summary>
    /// Fallback pattern shared by many handlers here: when the row is missing, an error is logged
    /// and the id's digits are returned, so the message still shows something instead of failing.
    /// </summary>
    private static string DecodeGuildPlace(object id)
    {
        ConfigGuildpermissionconfig cfg = ConfigManager.GetConfig<ConfigGuildpermissionconfig>((int)id);
        if (cfg == null)
        {
            Log.LogError("未找到帮派  placeId = "+id);
            return id.ToString();
        }
        return cfg.PostName;
    }

    private static string DecodeWing(object id)
    {
        ConfigWingconfig cfg = ConfigManager.GetConfig<ConfigWingconfig>((int)id);
        if (cfg == null)
        {
            Log.LogError("未找到翅膀信息  wingId = " + id);
            return id.ToString();
        }
        // The quality helper's string is placed right after '#' inside the color tag, so it is
        // used as the hex part of the color.
        return string.Format("<color=#{0}>{1}</color>", Quality.GetQualityColorStr(cfg.Quality), cfg.Name);
    }

    /// <summary>
    /// The int from the token is passed straight to Util.ConvertUTCTimeToStringTime, which does the
    /// formatting.
    /// </summary>
    private static string DecodeTime(object id)
    {
        return Util.ConvertUTCTimeToStringTime((int)id);
    }

    /// <summary>
    /// The value was already parsed by int.TryParse in DecodeParam, so "num_007" comes back as "7",
    /// with leading zeros gone.
    /// </summary>
    private static string DecodeNum(object id)
    {
        return id.ToString();
    }

    private static string DecodeItem(object id)
    {
        ConfigItemBase cfg = ConfigManager.GetConfig<ConfigItemBase>((int)id);
        if (cfg == null)
        {
            Log.LogError("未找到物品信息  itemId = " + id);
            return id.ToString();
        }
        return cfg.ItemName;
    }

    /// <summary>
    /// Same lookup as DecodeItem, but the name is wrapped in its quality color; "itemid" gives
    /// plain text and "itemname" gives colored text.
    /// </summary>
    private static string DecodeItemName(object id)
    {
        ConfigItemBase cfg = ConfigManager.GetConfig<ConfigItemBase>((int)id);
        if (cfg == null)
        {
            Log.LogError("未找到物品信息  itemId = " + id);
            return id.ToString();
        }
        return string.Format("<color=#{0}>{1}</color>", Quality.GetQualityColorStr(cfg.Quality), cfg.ItemName);
    }

    private static string DecodeActivity(object id)
    {
        ConfigActivity cfg = ConfigManager.GetConfig<ConfigActivity>((int)id);
        if (cfg == null)
        {
            Log.LogError("未找到活动信息  ActivityId = " + id);
            return id.ToString();
        }
        return cfg.Name;
    }

    /// <summary>
    /// Only 0 and 1 map to language words 1000776 and 1000777; any other value is shown as its
    /// digits.
    /// </summary>
    private static string DecodeSex(object id)
    {
        int sex = (int)id;
        if (sex == 0)
        {
            return LanguageManager.GetWord(1000776);
        }
        else if (sex == 1)
        {
            return LanguageManager.GetWord(1000777);
        }
        return id.ToString();
    }

    private static string DecodeCarrer(object id)
    {
        return CareerUtil.GetCareerName((int)id);
    }

    /// <summary>
    /// The id itself is treated as a quality level, so no config row is read; the color and the
    /// quality name both come from the Quality helper.
    /// </summary>
    private static string DecodeColorID(object id)
    {
        return  string.Format("<color=#{0}>{1}</color>", Quality.GetQualityColorStr((int)id),  Quality.GetQualityName((int)id));
    }

    /// <summary>
    /// The fashion handlers from here down to DecodeFashionWeaponColor share one shape: return the
    /// row's Name, or empty text with no log when the row is missing.
    /// </summary>
    private static string DecodeFashionWing(object id)
    {
        string name = "";
        var fashionConfig = ConfigManager.GetConfig<ConfigFashionwing>((int)id);
        if (fashionConfig != null)
        {
            name = fashionConfig.Name;
        }
        return name;
    }

    private static string DecodeFashionWingColor(object id)
    {
        string name = "";
        var fashionConfig = ConfigManager.GetConfig<ConfigFashionwingdata>((int)id);
        if (fashionConfig != null)
        {
            name = fashionConfig.Name;
        }
        return name;
    }

    private static string DecodeFashionHeadFrame(object id)
    {
        string name = "";
        var fashionConfig = ConfigManager.GetConfig<ConfigFashionheadbg>((int)id);
        if (fashionConfig != null)
        {
            name = fashionConfig.Name;
        }
        return name;
    }

    private static string DecodeFashionHeadIcon(object id)
    {
        string name = "";
        var fashionConfig = ConfigManager.GetConfig<ConfigFashionheadicon>((int)id);
        if (fashionConfig != null)
        {
            name = fashionConfig.Name;
        }
        return name;
    }

    private static string DecodeFashionChatBubble(object id)
    {
        string name = "";
        var fashionConfig = ConfigManager.GetConfig<ConfigFashionbubble>((int)id);
        if (fashionConfig != null)
        {
            name = fashionConfig.Name;
        }
        return name;
    }
    
    private static string DecodeFashionWeapon(object id)
    {
        string name = "";
        var fashionConfig = ConfigManager.GetConfig<ConfigFashionweapon>((int)id);
        if (fashionConfig != null)
        {
            name = fashionConfig.Name;
        }
        return name;
    }

    private static string DecodeFashionWeaponColor(object id)
    {
        string name = "";
        var fashionConfig = ConfigManager.GetConfig<ConfigFashionweapondata>((int)id);
        if (fashionConfig != null)
        {
            name = fashionConfig.Name;
        }
        return name;
    }


    private static string DecodeInters(object id)
    {
        ConfigIntersconfig cfg = ConfigManager.GetConfig<ConfigIntersconfig>((int)id);
        if (cfg == null)
        {
            Log.LogError("未找到活动信息  intersCfg  id= " + id);
            return id.ToString();
        }
        return cfg.name;
    }

    private static string DecodeNeiGong(object id)
    {
        ConfigNeigongdecs cfg = ConfigManager.GetConfig<ConfigNeigongdecs>((int)id);
        if (cfg == null)
        {
            Log.LogError("未找到活动信息  NeiGong = " + id);
            return id.ToString();
        }
        return cfg.Name;
    }

    private static string DecodeMap(object id)
    {
        ConfigMapconfig cfg = ConfigManager.GetConfig<ConfigMapconfig>((int)id);
        if (cfg == null)
        {
            Log.LogError("未找到活动信息  CarrerId = " + id);
            return id.ToString();
        }
        return cfg.Name;
    }

    private static string DecodeNpc(object id)
    {
        ConfigNpc cfg = ConfigManager.GetConfig<ConfigNpc>((int)id);
        if (cfg == null)
        {
            Log.LogError("未找到活动信息  npccfg  id= " + id);
            return id.ToString();
        }
        return cfg.Name;
    }

    public static string DecodeMonster(object id)
    {
        ConfigMonster cfg = ConfigManager.GetConfig<ConfigMonster>((int)id);
        if (cfg == null)
        {
            Log.LogError("未找到活动信息  monstercfg  id= " + id);
            return id.ToString();
        }
        return cfg.Name;
    }

    private static string DecodeRune(object id)
    {
        var runeConfig = ConfigManager.GetConfig<ConfigRune>((int)id);
        return runeConfig.Name;
    }

    /// <summary>
    /// Unlike the handlers that log through Log.LogError and return the id, a missing dress row is
    /// logged through Unity's Debug.LogError and yields empty text.
    /// </summary>
    private static string DecodeFashion(object id)
    {
        var fashionConfig = ConfigManager.GetConfig<ConfigFashiondress>((int)id);

        if (fashionConfig == null)
        {
            Debug.LogError("广播不存在的时装："+id);
            return "";
        }

        return fashionConfig.Name;
    }

    private static string DecodeFashionColor(object id)
    {
        var colorConfig = ConfigManager.GetConfig<ConfigFashiondressdata>((int)id);
        return colorConfig.Name;
    }

    private static string DecodeManualName(object id)
    {
        var config = ConfigManager.GetConfig<ConfigRecord>((int)id);
        string str = Quality.GetQualityColorStr(config.Quality);
        return string.Format("<color=#{0}>{1}</color>", str, config.Name);
    }

    /// <summary>
    /// The suit name is prefixed by EquipUtil.GetEquipFixName for the suit's ID, called with true
    /// as its second argument.
    /// </summary>
    private static string DecodeEquipSuit(object id)
    {
        ConfigEquipsuit equipSuitConfig = ConfigManager.GetConfig<ConfigEquipsuit>((int)id);
        return EquipUtil.GetEquipFixName(equipSuitConfig.ID, true) + equipSuitConfig.Name;
    }

    /// <summary>
    /// Returns a color value, not a name: "#" plus the item's quality color string, or "#ffffff"
    /// when the item row is missing.
    /// </summary>
    private static string DecodeColor(object id)
    {
        var colorConfig = ConfigManager.GetConfig<ConfigItemBase>((int)id);
        if (colorConfig == null)
        {
            return "#ffffff";
        }

        string str = Quality.GetQualityColorStr(colorConfig.Quality);
        return string.Format("#{0}", str);
    }

    /// <summary>
    /// Builds the pet name colored by a quality taken from the pet's transform cost item; a missing
    /// pet row yields empty text.
    /// </summary>
    public static string DecodePetIdInfo(object id)
    {
        int pId = (int)id;  
        ConfigPetconfig petCfg = ConfigManager.GetConfig<ConfigPetconfig>(pId);
        if (petCfg == null)
            return string.Empty;
        

        // Default color used when no transform row exists; here the '#' is part of the value, so
        // the format string below adds none.
        string c = "#f00fed";
        // Transform rows are keyed by 1000 times the pet id, so pet 12 is looked up as 12000; the
        // first number of the first cost entry is an item id whose quality sets the color.
        ConfigPettransconfig c_cfg = ConfigManager.GetConfig<ConfigPettransconfig>(1000 * pId);
        if (c_cfg != null)
        {
            List<List<int>> cs = c_cfg.Costs;
            int item = cs[0][0];
            ConfigItemconsume consume = ConfigManager.GetConfig<ConfigItemconsume>(item);
            c = "#" + Quality.GetQualityColorStr(consume.Quality);
        } 

        string name = string.Format("<color={0}>{1}</color>", c, petCfg.Name);
        return name;
    }

    /// <summary>
    /// The id is a changer id, which MagicWeaponModel maps back to its base trump row; when no row
    /// is found the result is empty text.
    /// </summary>
    public static string DecodeTrumpChanger(object id)
    {
        int cid = (int)id;
        ConfigTrump cfg = ModelManager.Get<MagicWeaponModel>().GetTrumpBaseDataByChangerId(cid);
        if (cfg != null)
        {
            string color = Quality.GetQualityColorStr(cfg.Quality);
            return string.Format("<color=#{0}>{1}</color>", color, cfg.Name);    
        }
        return string.Empty;        
    }

    public static string DecodePersonBossName(object id)
    {
        ConfigPersonbossconfig cfg = ConfigManager.GetConfig<ConfigPersonbossconfig>((int)id);
        return cfg.monstername;
    }

    public static string DecodeWorldBossName(object id)
    {
        ConfigWorldbossconfig cfg = ConfigManager.GetConfig<ConfigWorldbossconfig>((int)id);
        return cfg.name;
    }

    public static string DecodeAbyssBossName(object id)
    {
        ConfigAbyssbossconfig cfg = ConfigManager.GetConfig<ConfigAbyssbossconfig>((int)id);
        return cfg.name;
    }

    public static string DecodeInterServiceBossName(object id)
    {
        ConfigInterserviceboss cfg = ConfigManager.GetConfig<ConfigInterserviceboss>((int)id);
        return cfg.name;
    }

    /// <summary>
    /// Produces a link in the same "&lt;a href=action%params&gt;" form that _hrefRegex reads, so id
    /// 1001 yields an anchor with action "showitemtip" and the single param "1001" around the
    /// colored item name.
    /// </summary>
    public static string DecodeShowItemTip(object id)
    {
        ConfigItemBase cfg = ConfigManager.GetConfig<ConfigItemBase>((int)id);
        return string.Format("<a href=showitemtip%{0}><color=#{1}>{2}</color></a>", id, Quality.GetQualityColorStr(cfg.Quality), cfg.ItemName);
    }

    public static string DecodeVeins(object id)
    {
        ConfigVeins cfg = ConfigManager.GetConfig<ConfigVeins>((int)id);
        return cfg.Name;
    }

    /// <summary>
    /// Reads the same permission table as DecodeGuildPlace, but a missing row yields empty text
    /// with no log instead of the id.
    /// </summary>
    public static string DecodeGuildPosition(object id)
    {
        ConfigGuildpermissionconfig cfg = ConfigManager.GetConfig<ConfigGuildpermissionconfig>((int)id);
        if (cfg == null)
            return "";
        return cfg.PostName;
    }

    /// <summary>
    /// The display name comes from the transform-show row, while the color comes from the first
    /// cost item of the model's transform data for this id at level argument 0; quality stays 1
    /// when either lookup finds nothing.
    /// </summary>
    public static string DecodeArtifactTrans(object id)
    {
        ConfigArtifacttransshow trans = ConfigManager.GetConfig<ConfigArtifacttransshow>((int)id);
        int quaility = 1;
        ConfigArtifacttrans cfg = ModelManager.Get<ArtifactModel>().GetArtifactTransDataById((int)id, 0);
        if (cfg != null)
        {
            // Costs is stored as text here, so it is parsed into a 2-D int list before the first
            // entry's first number is read as the cost item id.
            List<List<int>> costs = StringUtil.FormatStr2Int2D(cfg.Costs);
            ConfigItemconsume consume = ConfigManager.GetConfig<ConfigItemconsume>(costs[0][0]);
            if (consume != null)
                quaility = consume.Quality;
        }
        string name = string.Format("<color=#{0}>{1}</color>", Quality.GetQualityColorStr(quaility), trans.ArtifactName);
        return name;
    }

    /// <summary>
    /// The token's number is used directly as a language word id.
    /// </summary>
    public static string DecodeLanguage(object id)
    {
        return LanguageManager.GetWord((int)id);
    }

    public static string DecodeStarEquipName(object id)
    {
        ConfigItemstarsequip cfg = ConfigManager.GetConfig<ConfigItemstarsequip>((int)id);
        if (cfg == null)
        {
            Log.LogError("未找到物品信息  itemId = " + id);
            return id.ToString();
        }
        return string.Format("<color=#{0}>{1}</color>", Quality.GetQualityColorStr(cfg.Quality), cfg.ItemName);
    }

    static string DecodeStarCommonActivityName(object id)
    {
        ConfigCommonactivityui cfg = ConfigManager.GetConfig<ConfigCommonactivityui>((int)id);
        if (cfg == null)
        {
            Log.LogError("未找到通用活动 id = "+ id);
            return id.ToString();
        }
        return cfg.Name;
    }

    private static string DecodeImmortalName(object id)
    {
        ConfigImmortalappearance cfg = ConfigManager.GetConfig<ConfigImmortalappearance>((int)id);
        if (cfg == null)
        {
            Log.LogError("未找到不朽界模型 id = " + id);
            return id.ToString();
        }
        return cfg.Name;
    }

    static string DecodeMatrixName(object id)
    {
        ConfigMatrix cfg = ConfigManager.GetConfig<ConfigMatrix>((int)id);
        if (cfg == null)
        {
            Log.LogError("未找到阵道信息  wingId = " + id);
            return id.ToString();
        }
        return string.Format("<color=#{0}>{1}</color>", Quality.GetQualityColorStr(cfg.Quality), cfg.Name);
    }

    static string DecodeHolyEquipName(object id)
    {
        ConfigItemholyequip cfg = ConfigManager.GetConfig<ConfigItemholyequip>((int)id);
        if (cfg == null)
        {
            Log.LogError("未找到阵道信息  wingId = " + id);
            return id.ToString();
        }
        return string.Format("<color=#{0}>{1}</color>", Quality.GetQualityColorStr(cfg.Quality), cfg.ItemName);
    }

    static string DecodeHolySuitName(object id)
    {
        ConfigEquipholysuit cfg = ConfigManager.GetConfig<ConfigEquipholysuit>((int)id);
        if (cfg == null)
        {
            Log.LogError("未找到阵道信息  wingId = " + id);
            return id.ToString();
        }
        return cfg.Name;
    }

    static string DecodeGodSealName(object id)
    {
        ConfigItemgodmark cfg = ConfigManager.GetConfig<ConfigItemgodmark>((int)id);
        if (cfg == null)
        {
            Log.LogError("未找到神印信息  gId = " + id);
            return id.ToString();
        }
        return string.Format("<color=#{0}>{1}</color>", Quality.GetQualityColorStr(cfg.Quality), cfg.ItemName);
    }
    static string DecodeMarryChildName(object id)
    {
        ConfigImmortalchild cfg = ConfigManager.GetConfig<ConfigImmortalchild>((int)id);
        if (cfg == null)
        {
            Log.LogError("未找到神印信息  gId = " + id);
            return id.ToString();
        }
        return string.Format("<color=#{0}>{1}</color>", Quality.GetQualityColorStr(cfg.Quality), cfg.Name);
    }

    /// <summary>
    /// The id is turned into text and split by StringUtil.GetStrListSplitByChar; with three or more
    /// pieces the result is the server name for piece 1, a "-", then piece 2, and with fewer pieces
    /// the text is returned unchanged.
    /// </summary>
    static string DecodeGuildNameWithServer(object id)
    {
        string val = id.ToString();
        List<string> strList = StringUtil.GetStrListSplitByChar(val);
        if(strList.Count >= 3)
        {
            return GameConfig.GetServerInfoByID(strList[1]).name + "-"+strList[2];
        }
        return val;
    }

    /// <summary>
    /// The id's text is used as a server id, and the name of the server info GameConfig returns for
    /// it is shown.
    /// </summary>
    static string DecodeForeName(object id)
    {
        
        return GameConfig.GetServerInfoByID(id.ToString()).name;
    }

    static string DecodeMountName(object id)
    {
        ConfigMount cfg = ConfigManager.GetConfig<ConfigMount>((int)id);
        if (cfg == null)
        {
            Log.LogError("未找到阵道信息  mountId = " + id);
            return id.ToString();
        }
        return string.Format("<color=#{0}>{1}</color>", Quality.GetQualityColorStr(cfg.Quality), cfg.Name);
    }

    static string DecodeBossGraph(object id)
    {
        ConfigBossbook cfg = ConfigManager.GetConfig<ConfigBossbook>((int)id);
        if (cfg == null)
        {
            Log.LogError("未找到图鉴信息 bossBook = " + id);
            return id.ToString();
        }
        return string.Format("<color=#{0}>{1}</color>", Quality.GetQualityColorStr(cfg.quality), cfg.name);
    }

    //监听用拼接
    static string DecodeBossGraphGroupName(object id)
    {
        string str = "";
        // The shared builder is emptied first, so text from a previous call never leaks into this
        // one.
        _bossGrapGroupSB.Remove(0, _bossGrapGroupSB.Length);
        ConfigBossbooksuit cfg = ConfigManager.GetConfig<ConfigBossbooksuit>((int)id);
        if (cfg == null)
        {
            Log.LogError("未找到图鉴羁绊信息 ConfigBossbooksuit = " + id);
            return id.ToString();
        }
        // Each boss book in the suit is looked up in order; ids with no row are skipped, and found
        // names are joined in order as colored text.
        int listCount = cfg.boss_book_id.Count;
        for (int i = 0; i < listCount; i++)
        {
            int bossBookId = cfg.boss_book_id[i];
            ConfigBossbook cBossBook = ConfigManager.GetConfig<ConfigBossbook>(bossBookId);
            if(cBossBook != null)
            {
                string bossBookName = cBossBook.name;
                int quality = cBossBook.quality;
                string qStr = Quality.GetQualityColorStr(quality);
                string coloredName = string.Format("<color=#{0}>{1}</color>", qStr, bossBookName);
                _bossGrapGroupSB.Append(coloredName);
                // The comma test uses the position in the id list, not the count of names already
                // added, so no comma follows the entry at the last index.
                if (i != listCount - 1)
                    _bossGrapGroupSB.Append(",");
            }
        }
        str = _bossGrapGroupSB.ToString(); 
        return str;
    }

    //跳转用ID
    static string DecodeBossGraphGroup(object id)
    {
        string str = "";
        ConfigBossbooksuit cfg = ConfigManager.GetConfig<ConfigBossbooksuit>((int)id);
        if (cfg == null)
        {
            Log.LogError("未找到图鉴羁绊信息 ConfigBossbooksuit = " + id);
            return id.ToString();
        }
        // Unlike DecodeBossGraphGroupName, this shows the suit's own name and quality color rather
        // than its member books.
        str = string.Format("<color=#{0}>{1}</color>", Quality.GetQualityColorStr(cfg.quality), cfg.name);
        return str;
    }

    /// <summary>
    /// Decodes the first "type_number" token found in param and returns only the handler's text;
    /// any surrounding text in param is dropped. Input with no such token, or whose tail is not an
    /// int, is returned unchanged.
    /// </summary>
    public static string DecodeParam(string param)
    {
        // Both groups are greedy and \w also matches '_', so the split falls on the last
        // underscore: "wing_fashionid_123" gives type "wing_fashionid" and id "123", which is why
        // map keys may contain underscores.
        Match match = Regex.Match(param, @"\b(\w+)_(\w+)\b");
        if (match.Groups.Count == 1)
        {
            return param;
        }
        string type = match.Groups[1].ToString();
        string id = match.Groups[2].ToString();
        int val;
        // When the pattern does not match, both groups are empty strings, so TryParse fails here
        // and param comes back as is; "guildnamewithserver_1_abc" also stops here because "abc" is
        // not an int.
        if (!int.TryParse(id, out val))
        {
            return param;
        }
        // The lookup is exact and case-sensitive, and every handler receives the parsed int boxed
        // as object, so each handler's (int) cast holds.
        if (DecodeHandlerMap.ContainsKey(type))
        {
            return DecodeHandlerMap[type](val);
        }
        //不知道什么鬼else 直接回复信息了，乱码了，所以多加了一步
       
        tempMessageDecode.Clear();
        // The static list is reused on every call; index 0 holds param before the Lua call and is
        // read back after it as the result.
        tempMessageDecode.Add(param);
        // The Lua decoder receives only the rebuilt "type_id" token, not the full param text.
        string paramString = string.Format("{0}_{1}", type, id);
        Util.CheckLuaFunc("Logic.Common.MessageDecode.Decode", paramString, tempMessageDecode);
      
        return tempMessageDecode[0];
    }
    //聊天相关处理

    static List<string> tempMessageDecode = new List<string>();
    /// <summary>
    /// Matches one anchor: group 1 is the href value (no '&gt;', whitespace or newline), group 2
    /// the shortest inner text up to the next "&lt;/a&gt;"; Singleline lets that inner text span
    /// lines.
    /// </summary>
    private static Regex _hrefRegex = new Regex("<a href=([^>\\n\\s]+)>(.*?)(</a>)", RegexOptions.Singleline);
    /// <summary>
    /// Result buffer returned by DeCodeChatParam; it is overwritten on each call.
    /// </summary>
    private static Dictionary<string, string[]> _tagLinkParamDic = new Dictionary<string, string[]>();

    /// <summary>
    /// Maps each link's action (text before '%') to its '$'-separated params. The same dictionary
    /// instance is returned every call and is cleared at the start of the next, so callers must
    /// copy it to keep it. Links without '%' are skipped. A repeated action in one message keeps
    /// the last link's params.
    /// </summary>
    public static Dictionary<string, string[]> DeCodeChatParam(string content)
    {
        _tagLinkParamDic.Clear();
        var enumerator = _hrefRegex.Matches(content).GetEnumerator();
        while(enumerator.MoveNext())
        {
            var match = enumerator.Current as Match;
            string val = match.Groups[1].ToString();
            // Only the text between the first and second '%' becomes params, so "a%b%c" keeps just
            // "b".
            string[] valAry = val.Split('%');
            string act = valAry[0];
            if(valAry.Length > 1)
            {
                string tStr = valAry[1];
                // For "<a href=titleId%Hero$5001>[Hero]</a>", as built by ReplaceItemStr, the
                // entry is "titleId" mapped to ["Hero", "5001"].
                string[] param = tStr.Split('$');
                _tagLinkParamDic[act] = param;
            }
        }

        return _tagLinkParamDic;
    }

    /// <summary>
    /// Returns four entries on a match: the text, the key, the value and the bracketed label;
    /// replaceLink picks whether the first entry is the input with the "(key=value)" part removed
    /// or that part alone.
    /// </summary>
    public static List<string> DecodeLink(string content, bool replaceLink=true)
    {
        string newText = content;
        List<string> results = new List<string>();
        // For "$link:(npc=12)[Go]$" the groups are "(npc=12)", "npc", "12" and "Go"; group 3 is
        // greedy, so it backtracks only as far as the last ")" that still lets the rest of the
        // pattern match.
        Match match = Regex.Match(newText, @"\$link\:(\((\w*)\=(.*)\)).*\[(.+)\].*\$");
        // A match failure still reports every group defined in the pattern, so Success decides
        // between the one-entry result and the five-entry result.
        if (!match.Success)
        {
            results.Add(newText);
        }
        else
        {
            string val;
            if (replaceLink)
            {
                // Replace removes every occurrence of the "(key=value)" text, so
                // "$link:(npc=12)[Go]$" becomes "$link:[Go]$".
                val = newText.Replace(match.Groups[1].ToString(),"");
            }
            else
            {
                val = match.Groups[1].ToString();
            }
            results.Add(val);
            results.Add(match.Groups[2].ToString());
            results.Add(match.Groups[3].ToString());
            results.Add(match.Groups[4].ToString());
        }
        return results;
    }

    public static List<string> DecodeClick(string content)
    {
        string newText = content;
        List<string> results = new List<string>();
        // Greedy .* runs to the last "a>" in the text. The shape of the result is the same as
        // DecodeLink, so a failed match gives the one-entry result.
        Match match = Regex.Match(newText, @"\<a href\=(\w*)\:(.*)a\>");  //_ 以1086543338776666113846424400@1 为例
        if (!match.Success)
        {
            results.Add(newText);
        }
        else
        {
            newText = newText.Replace(match.Groups[0].ToString(), match.Groups[2].ToString());
            // Entries are the whole match, the word before ':' and everything after it up to the
            // final "a>"; for "<a href=role:7>Tom</a>" that last entry is "7>Tom</".
            results.Add(match.Groups[0].ToString());
            results.Add(match.Groups[1].ToString());
            results.Add(match.Groups[2].ToString());
        }
        return results;
    }

    /// <summary>
    /// For "&lt;chatVoice=35:8&gt;" the result is the tag itself, "35" and "8"; both numbers must
    /// be digits only and no spaces are allowed inside the tag.
    /// </summary>
    public static List<string> DecodeChatVoice(string content)
    {
        string newText = content;
        List<string> results = new List<string>();
        Match match = Regex.Match(newText, @"\<chatVoice\=(\d+)\:(\d+)\>"); //<chatVoice = 语音id:语音时长>
        if (!match.Success)
        {
            results.Add(newText);
        }
        else
        {
            newText = newText.Replace(match.Groups[0].ToString(), "");
            results.Add(match.Groups[0].ToString());
            results.Add(match.Groups[1].ToString());
            results.Add(match.Groups[2].ToString());
        }
        return results;
    }

    public static List<string> DecodeRedPacket(string content)
    {
        string newText = content;
        List<string> results = new List<string>();
        // The pattern is loaded from language word 1002398, so what counts as a red-packet marker
        // depends on that text.
        Match match = Regex.Match(newText, LanguageManager.GetWord(1002398));
        // A pattern with no capturing group has only group 0, so it is treated like a miss and the
        // one-entry result is returned.
        if (!match.Success || match.Groups.Count < 2)
        {
            results.Add(newText);
        }
        else
        {
            results.Add(match.Groups[0].ToString());
            results.Add(match.Groups[1].ToString());
        }
        return results;
    }

    /// <summary>
    /// For "&lt;chatTime=abc&gt;" the result is the tag and "abc"; \w* also accepts
    /// "&lt;chatTime=&gt;", giving an empty value.
    /// </summary>
    public static List<string> DecodeChatTime(string content)
    {
        string newText = content;
        List<string> results = new List<string>();
        Match match = Regex.Match(newText, @"\<chatTime\=(\w*)\>");
        if (!match.Success)
        {
            results.Add(newText);
        }
        else
        {
            results.Add(match.Groups[0].ToString());
            results.Add(match.Groups[1].ToString());
        }
        return results;
    }

    public static List<string> DecodeChatItemInfo(string content)
    {
        string newText = content;
        List<string> results = new List<string>();
        // \S* is greedy and includes '>', so the value runs to the last '>' before any whitespace:
        // "<chatItemInfo=a>b> x" gives the value "a>b".
        Match match = Regex.Match(newText, @"\<chatItemInfo\=(\S*)\>"); //   <chatItemInfo = itemEntity:22037287624985312.103.2093.2098.20466.20505.1002 >
        if (!match.Success)
        {
            results.Add(newText);
        }
        else
        {

            results.Add(match.Groups[0].ToString());
            results.Add(match.Groups[1].ToString());
        }
        return results;
    }

    public static List<string> DecodeEmojiLink(string content)
    {
        string newText = content;
        List<string> results = new List<string>();
        // Only one or two digits after '#' are accepted, so "#123" inside the link does not match.
        Match match = Regex.Match(newText, @"\<link\=(\w*)>\#(\d{1,2})\</link\>");
        if (!match.Success)
        {
            results.Add(newText);
        }
        else
        {
            newText = newText.Replace(match.Groups[0].ToString(), "#" + match.Groups[2].ToString());
            // Unlike the other helpers, the whole tag is not returned: "<link=e>#12</link>" gives
            // ["e", "12"].
            results.Add(match.Groups[1].ToString());
            results.Add(match.Groups[2].ToString());
        }
        return results;
    }

    public static List<string> DecodeShipInfo(string content)
    {
        string newText = content;
        List<string> results = new List<string>();
        // For "(ship=77)" the result is "(ship=77)" and "77".
        Match match = Regex.Match(newText, @"\(ship\=(\w*)\)"); //  | 上阵宠物成员[1006419(ship=123123123123)], 5158改相关  1006419
        if (!match.Success)
        {
            results.Add(newText);
        }
        else
        {
            results.Add(match.Groups[0].ToString());
            results.Add(match.Groups[1].ToString());
        }
        return results;
    }

    //content #23==24==233=24--23  替换原来的#23
    public static string ReplaceEmotionStr(string content)
    {
        // Returned unchanged when no emotion code matches, since newText is only replaced inside
        // the loop.
        string newText = content;
        int index = 0;
        int offset = 0;
       
        //对聊天链接不起作用（聊天链接里的#1#2#3...）
        string tempContent;
        // The lookbehinds skip a '#' that follows "color=" (the hex in a color tag) and a "#N"
        // placed directly after a full "<color=#hex>" tag; the matches are taken from the original
        // text, while content is edited.
        foreach (Match match in Regex.Matches(content, @"(?<!color=)(?<!\<color=\#[0-9A-Fa-f]+\>)\#(\d{1,2})"))
        {
            tempContent = "";
            if (match.Groups.Count >= 2)
            {
                var id = match.Groups[1].ToString();    //id = 字符表情 1 2 3 4....
                var replaceStr = ChatUtil.GetEmotionRichTextTag(id); //字符表情<quad name=1 size=38 width=1 />
                string targetStr = match.Groups[0].ToString();  //targetStr = #1... 
                index = match.Index;
                // Match positions refer to the original text, so the running offset shifts the
                // search start into the edited content; IndexOf from there finds the same code.
                index = content.IndexOf(targetStr, index + offset);   //要被替换的字符串开始位置
                content = content.Remove(index, targetStr.Length).Insert(index, replaceStr);
                // Each replacement moves every later code by its length change; with "#1 hi #2"
                // and a 30-character tag, the offset becomes 28, so "#2", originally at 6, is
                // searched from 34.
                offset = offset + (replaceStr.Length - targetStr.Length);  //新的偏移量 = 旧的偏移量 + replaceStr.Length - targetStr.Length
                tempContent = content;
            }
            else
            {
                tempContent += content;
            }

           // After the loop this holds the content with every matched code replaced.
           newText = tempContent;
        }
        return newText;
    }

    /// <summary>
    /// Shared by ClearHrefInfo and ClearImgInfo; each resets Length to 0 first and returns a copied
    /// string, so calls made one after another do not mix output.
    /// </summary>
    protected static readonly StringBuilder s_TextBuilder = new StringBuilder();
    /// <summary>
    /// Replaces each anchor with its inner text and keeps everything else: "Get &lt;a
    /// href=showitemtip%1001&gt;[Sword]&lt;/a&gt; now" becomes "Get [Sword] now".
    /// </summary>
    public static string ClearHrefInfo(string content)
    {
        s_TextBuilder.Length = 0;
        int index = 0;
        foreach (Match match in _hrefRegex.Matches(content))
        {
            // Copies the plain text between the previous match end and this match start before
            // appending the anchor's inner text.
            s_TextBuilder.Append(content.Substring(index, match.Index - index));
            s_TextBuilder.Append(match.Groups[2].Value);
            index = match.Index + match.Length;
        }
        // Copies the tail after the last match; with no matches this is the whole content.
        s_TextBuilder.Append(content.Substring(index, content.Length - index));
        return s_TextBuilder.ToString();
    }

    /// <summary>
    /// Matches a quad tag with a name and numeric size and width, each number optionally decimal
    /// and optionally ending in '%'.
    /// </summary>
    private static Regex _regex = new Regex("<quad name=(.+?) size=(\\d*\\.?\\d+%?) width=(\\d*\\.?\\d+%?) />", RegexOptions.Singleline);
    /// <summary>
    /// Turns each quad tag back into "#" plus part of its name and keeps the text around it; a tag
    /// whose name has no '|' is dropped with nothing in its place.
    /// </summary>
    public static string ClearImgInfo(string content)
    {
        s_TextBuilder.Length = 0;
        int index = 0;
        foreach (Match match in _regex.Matches(content))
        {
            s_TextBuilder.Append(content.Substring(index, match.Index - index));
            if (match.Groups.Count >= 2)
            {
                string imgInfoStr = match.Groups[1].Value;
                if (!string.IsNullOrEmpty(imgInfoStr))
                {
                    // The kept part is taken after the first '|', before the first ',' and before
                    // the first '_': a name "a|7_x,b" gives "#7".
                    var temp1 = imgInfoStr.Split('|');    //id = 字符表情 1 2 3 4....  
                    if(temp1.Length >= 2)
                    {
                        var temp2 = temp1[1].Split(',');
                        if(temp2.Length > 0)
                        {
                            string str = temp2[0];
                            var temp3 = str.Split('_');
                            s_TextBuilder.Append("#" + temp3[0]);
                        }
                    }
                }
            }
            index = match.Index + match.Length;
        }
        s_TextBuilder.Append(content.Substring(index, content.Length - index));
        return s_TextBuilder.ToString();
    }

    public static string ReplaceItemStr(string content,ChatLinkRequestInfo linkInfo)
    {
        string newText = "";
        // Greedy from the first '{' to the last '}', so "a {x} b {y}" captures "{x} b {y}" as one
        // piece.
        Match math = Regex.Match(content, @"(\{.*\})");
        
        // Without link info or a linked item the content is returned as is, before any config
        // lookup.
        if(linkInfo==null|| !linkInfo.hasLinkItem)
        {
          return  content;
        }

        if (math.Groups.Count <= 1)
        {
            newText = content;
        }
        else
        {
            string addInfo = "";
            // Looked up for every item type, though only the package and equip branches read its
            // ItemName.
            ConfigItemBase itemEntity = ConfigManager.GetConfig<ConfigItemBase>(linkInfo.linkItemInfo.templateId);
            //依次是道具ID，AssetType，参数（TemplateId+静态数据+绑定状态+使用次数）
            if (linkInfo.linkItemInfo.itemType== BagType.Package)
            {
                // For a package item with template 1001 named Sword the anchor is "<a
                // href=goodsId%1001>[Sword]</a>", which DeCodeChatParam reads back as "goodsId"
                // mapped to ["1001"].
                addInfo +="<a href=goodsId%"+ linkInfo.linkItemInfo.templateId.ToString() + ">[" + itemEntity.ItemName + "]</a>";
            }
            else if (linkInfo.linkItemInfo.itemType == BagType.Equip)
            {
                addInfo +="<a href=equipId%"+ linkInfo.linkItemInfo.param3.ToString() + ">[" + itemEntity.ItemName + "]</a>";
            }
            else if(linkInfo.linkItemInfo.itemType== BagType.Title)
            {
                // Title links carry two params joined by '$', sparam4 then the template id, and
                // show sparam4 as the label.
                addInfo += "<a href=titleId%" + linkInfo.linkItemInfo.sparam4 +"$"+ linkInfo.linkItemInfo.templateId.ToString() + ">[" + linkInfo.linkItemInfo.sparam4 + "]</a>";
            }
            // Every occurrence of the braced text is replaced; for an item type none of the
            // branches handle, addInfo stays empty and the braced text is removed.
            newText = content.Replace(math.Groups[1].ToString(), addInfo);
        }
        return newText;
    }
}
