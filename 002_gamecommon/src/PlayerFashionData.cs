/*
 时装数据
 */
public class PlayerFashionData
{
    //角色外形Id
    public int resId = 0;

    //时装Id
    public int fashionId = 0;

    //时装染色Id
    public int fashionColorId = 0;

    //圣痕Id
    public int holyId = 0;

    //角色职业模板Id
    public int careerId = 0;

    //武器时装Id
    public int fashionWeaponId = 0;
    //武器时装染色Id
    public int fashionWeaponColorId = 0;

    //普通武器Id
    public int weaponId = 0;
    //神器
    public int godWeaponId = 0;

    //翅膀时装Id
    public int fashionWingId = 0;
    //翅膀时装染色Id
    public int fashionWingColorId = 0;

    //翅膀Id
    public int wingId = 0;

    /// <summary>
    /// Builds the local player's look from two live sources: RoleControl.MainRole's role data
    /// supplies model, holy, weapon, wing and body fashion, while FashionModel supplies weapon and
    /// wing fashion with their colors. Unlike the message overloads, resId is taken straight from
    /// the role's ResId instead of a career config lookup, and weaponId and godWeaponId come from
    /// different role fields.
    /// </summary>
    public static PlayerFashionData GetSelfPlayerFashionDataInstance()
    {
        PlayerFashionData playerFashionData = new PlayerFashionData();
        FashionModel fashionModel = ModelManager.Get<FashionModel>();
        RoleSelfData proData = RoleControl.MainRole.RoleBaseData;

        // resId is the role's own resource id, while careerId is the model template id from its
        // synced data.
        playerFashionData.resId = proData.ResId;
        playerFashionData.careerId = proData.SyncData.model_id;

        playerFashionData.holyId = proData.SyncData.holy_id;
        playerFashionData.weaponId = proData.weaponId;
        playerFashionData.godWeaponId = proData.SyncData.weapon_model_id;
        playerFashionData.wingId = proData.SyncData.wing_id;

        // Body fashion id and its dye both come from the role's current fashion record, where
        // clothes carries the color id.
        playerFashionData.fashionId = proData.CurUsingFashionData.fashion_id;
        playerFashionData.fashionColorId = proData.CurUsingFashionData.clothes;

        // Weapon and wing fashion are read from FashionModel, not from the role, so they reflect
        // whatever that model holds as currently in use.
        playerFashionData.fashionWeaponId = fashionModel.curUsingWeaponFashionId;
        playerFashionData.fashionWeaponColorId = fashionModel.curUsingWeaponColorId;

        playerFashionData.fashionWingId = fashionModel.curUsingWingFashionId;
        playerFashionData.fashionWingColorId = fashionModel.curUsingWingColorId;

        return playerFashionData;
    }

    /// <summary>
    /// Converts another player's PlayerBody message. careerId is the message's model_id, and resId
    /// is then looked up as that career config's ModelId, so careerId has to be assigned before the
    /// lookup.
    /// </summary>
    public static PlayerFashionData GetPlayerFashionDataInstance(game_common.net_msg.PlayerBody playerBody)
    {
        PlayerFashionData playerFashionData = new PlayerFashionData();
        playerFashionData.careerId = playerBody.model_id;
        ConfigCareerconfig modelTempData = ConfigManager.GetConfig<ConfigCareerconfig>(playerFashionData.careerId);
        playerFashionData.resId = modelTempData.ModelId;

        playerFashionData.holyId = playerBody.holy_id;
        // Both weapon fields take god_weapon_id, so for bodies built from messages weaponId and
        // godWeaponId hold the same value.
        playerFashionData.weaponId = playerBody.god_weapon_id;
        playerFashionData.godWeaponId = playerBody.god_weapon_id;
        playerFashionData.wingId = playerBody.wing_id;

        // Each fashion sub-record is optional; when one is null its id and color stay at the
        // default 0.
        if (playerBody.using_fashion_data != null)
        {
            playerFashionData.fashionId = playerBody.using_fashion_data.fashion_id;
            playerFashionData.fashionColorId = playerBody.using_fashion_data.clothes;
        }

        // Here weapon and wing fashion arrive as nested records, while the other message types
        // carry them as flat fields.
        if (playerBody.using_weapon_fashion_data != null)
        {
            playerFashionData.fashionWeaponId = playerBody.using_weapon_fashion_data.using_weapon_fashion_id;
            playerFashionData.fashionWeaponColorId = playerBody.using_weapon_fashion_data.using_weapon_color;
        }

        if (playerBody.using_wing_fashion_data != null)
        {
            playerFashionData.fashionWingId = playerBody.using_wing_fashion_data.using_wing_fashion_id;
            playerFashionData.fashionWingColorId = playerBody.using_wing_fashion_data.using_wing_color;
        }

        return playerFashionData;
    }

    /// <summary>
    /// Same mapping as the PlayerBody overload, applied to a head-display message. Weapon and wing
    /// fashion ids and colors are plain fields here, so they are copied without a null check.
    /// </summary>
    public static PlayerFashionData GetPlayerFashionDataInstance(game_common.net_msg.MsgHeadShowBase playerBody)
    {
        PlayerFashionData playerFashionData = new PlayerFashionData();
        playerFashionData.careerId = playerBody.model_id;
        ConfigCareerconfig modelTempData = ConfigManager.GetConfig<ConfigCareerconfig>(playerFashionData.careerId);
        playerFashionData.resId = modelTempData.ModelId;

        playerFashionData.holyId = playerBody.holy_id;
        playerFashionData.weaponId = playerBody.god_weapon_id;
        playerFashionData.godWeaponId = playerBody.god_weapon_id;

        playerFashionData.wingId = playerBody.wing_id;

        if (playerBody.using_fashion_data != null)
        {
            playerFashionData.fashionId = playerBody.using_fashion_data.fashion_id;
            playerFashionData.fashionColorId = playerBody.using_fashion_data.clothes;
        }

        // These four fields are copied unconditionally, so the result carries whatever the message
        // holds, 0 included.
        playerFashionData.fashionWeaponId = playerBody.using_weapon_fashion_id;
        playerFashionData.fashionWeaponColorId = playerBody.using_weapon_color;
        playerFashionData.fashionWingId = playerBody.using_wing_fashion_id;
        playerFashionData.fashionWingColorId = playerBody.using_wing_color;
        return playerFashionData;
    }

    /// <summary>
    /// Applies the mapping used for MsgHeadShowBase to the common player base message, field for
    /// field.
    /// </summary>
    public static PlayerFashionData GetPlayerFashionDataInstance(game_common.net_msg.MsgGameCommonPlayerBase playerBody)
    {
        PlayerFashionData playerFashionData = new PlayerFashionData();
        playerFashionData.careerId = playerBody.model_id;
        ConfigCareerconfig modelTempData = ConfigManager.GetConfig<ConfigCareerconfig>(playerFashionData.careerId);
        playerFashionData.resId = modelTempData.ModelId;

        playerFashionData.holyId = playerBody.holy_id;
        playerFashionData.weaponId = playerBody.god_weapon_id;
        playerFashionData.godWeaponId = playerBody.god_weapon_id;

        playerFashionData.wingId = playerBody.wing_id;

        if (playerBody.using_fashion_data != null)
        {
            playerFashionData.fashionId = playerBody.using_fashion_data.fashion_id;
            playerFashionData.fashionColorId = playerBody.using_fashion_data.clothes;
        }
        playerFashionData.fashionWeaponId = playerBody.using_weapon_fashion_id;
        playerFashionData.fashionWeaponColorId = playerBody.using_weapon_color;
        playerFashionData.fashionWingId = playerBody.using_wing_fashion_id;
        playerFashionData.fashionWingColorId = playerBody.using_wing_color;
        return playerFashionData;
    }

    /// <summary>
    /// Named GetPlayerFashionDateInstance, it converts a PvP teammate record whose career comes
    /// from the modelid field rather than model_id.
    /// </summary>
    public static PlayerFashionData GetPlayerFashionDateInstance(game_common.net_msg.PvPTeamerData playerBody)
    {
        PlayerFashionData playerFashionData = new PlayerFashionData();
        playerFashionData.careerId = playerBody.modelid;
        ConfigCareerconfig modelTempData = ConfigManager.GetConfig<ConfigCareerconfig>(playerFashionData.careerId);
        playerFashionData.resId = modelTempData.ModelId;

        playerFashionData.holyId = playerBody.holy_id;
        // The teammate record supplies no weapon ids, so both weapon fields are set to 0, while
        // holy, wing and all fashion fields are still copied.
        playerFashionData.weaponId = 0;
        playerFashionData.godWeaponId = 0;
        playerFashionData.wingId = playerBody.wing_id;

        if (playerBody.using_fashion_data != null)
        {
            playerFashionData.fashionId = playerBody.using_fashion_data.fashion_id;
            playerFashionData.fashionColorId = playerBody.using_fashion_data.clothes;
        }
        playerFashionData.fashionWeaponId = playerBody.using_weapon_fashion_id;
        playerFashionData.fashionWeaponColorId = playerBody.using_weapon_color;
        playerFashionData.fashionWingId = playerBody.using_wing_fashion_id;
        playerFashionData.fashionWingColorId = playerBody.using_wing_color;

        return playerFashionData;
    }
}
