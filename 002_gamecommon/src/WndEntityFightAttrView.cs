/*
 * Window that prints the name, level and fight attributes of one selected role. It reads
 * EntityFightAttr and EntityFightInfo from the role's SyncData and registers a callback on the
 * final_fight_attr field. That callback only sets needUpdate, and Update then rebuilds the text
 * once. OnShow falls back to the main role when no role is selected. Two buttons toggle the
 * background, which also decides whether the scroll takes input, and a lock that makes SelectRole
 * ignore new roles. Regist and UnRegist must be paired around each change of selectRole.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Text;
using game_common.net_msg;
using ProtoBuf.Net;

public class WndEntityFightAttrView:WndBase  {
    //UI
    GameObject go_bg;
    CanvasGroup cg_scroll;
    Text content;
    Text txt_lock;
    Text txt_showBg;
    RectTransform rt_content;
    /// <summary>
    /// Both flags start in the shown-background, unlocked state; the button labels are set only
    /// once a button is clicked.
    /// </summary>
    bool isShowBg=true;
    bool isLock=false;

    /// <summary>
    /// 数据
    /// </summary>
    RoleBase selectRole;
   EntityFightAttr attr;
   EntityFightInfo info;

   /// <summary>
   /// 如果数据改变是否需要更新
   /// </summary>
   bool needUpdate;


    public override void Init()
    {
    }


    void SelectRole(object obj)
    {
        if (isLock)
            return;
        // The old role's callback is removed before selectRole is replaced, because UnRegist works
        // on the current selectRole field, not on its argument.
        UnRegist(selectRole);

        selectRole = (RoleBase)obj;       

        Regist(selectRole);

        // The content is redrawn on the next Update rather than here.
        needUpdate = true;
    }

    void Regist(RoleBase role)
    {
        // The three role kinds are handled the same way. A role of any other type, or one with no
        // SyncData yet, leaves attr and info unchanged and gets no callback.
        if (selectRole != null)
        {
            if (selectRole is RolePlayerBase)
            {
                RolePlayerBase rolePlayer = selectRole as RolePlayerBase;
                if (rolePlayer.RoleBaseData.SyncData != null)
                {
                    attr = rolePlayer.RoleBaseData.SyncData.final_fight_attr;
                    info = rolePlayer.RoleBaseData.SyncData.fight_info;
                    // Only final_fight_attr gets a callback, so a change there triggers the
                    // rebuild; fight_info is shown as part of that same rebuild.
                    rolePlayer.RoleBaseData.SyncData.RegisterFieldUpdateCallBack("final_fight_attr",  UpdateAttr);
                }
             
            }
            else if (selectRole is RoleMonster)
            {
                RoleMonster monster = selectRole as RoleMonster;
                if (monster.RoleBaseData.SyncData != null)
                {
                    attr = monster.RoleBaseData.SyncData.final_fight_attr;
                    info = monster.RoleBaseData.SyncData.fight_info;
                    monster.RoleBaseData.SyncData.RegisterFieldUpdateCallBack("final_fight_attr",  UpdateAttr);
                }
            }
            else if (selectRole is RolePet)
            {
                RolePet pet = selectRole as RolePet;
                if (pet.RoleBaseData.SyncData != null)
                {
                    attr = pet.RoleBaseData.SyncData.final_fight_attr;
                    info = pet.RoleBaseData.SyncData.fight_info;
                    pet.RoleBaseData.SyncData.RegisterFieldUpdateCallBack("final_fight_attr",  UpdateAttr);
                }
            }
        }
    }

    void UnRegist(RoleBase role)
    {
        if (selectRole != null)
        {
            if (selectRole is RolePlayerBase)
            {
                RolePlayerBase rolePlayer = selectRole as RolePlayerBase;
                if (rolePlayer.RoleBaseData.SyncData != null)
                {
                    // attr and info are cleared only when the role has SyncData.
                    attr = null;
                    info = null;
                    rolePlayer.RoleBaseData.SyncData.RemoveFieldUpdateCallBack("final_fight_attr", UpdateAttr);
                }

            }
            else if (selectRole is RoleMonster)
            {
                RoleMonster monster = selectRole as RoleMonster;
                if (monster.RoleBaseData.SyncData != null)
                {
                    attr = null;
                    info = null;
                    monster.RoleBaseData.SyncData.RemoveFieldUpdateCallBack("final_fight_attr", UpdateAttr);
                }
            }
            else if (selectRole is RolePet)
            {
                RolePet pet = selectRole as RolePet;
                if (pet.RoleBaseData.SyncData != null)
                {
                    attr = null;
                    info = null;
                    pet.RoleBaseData.SyncData.RemoveFieldUpdateCallBack("final_fight_attr", UpdateAttr);
                }
            }
        }
    }

    void UpdateAttr()
    {
        // Several updates in one frame collapse into a single redraw.
        needUpdate = true;
    }

    protected override void InitUI()
    {
        go_bg = GetGameObject("Bg");
        rt_content = GetGameObject("Scroll/Content").GetComponent<RectTransform>();
        content = GetComponent<Text>("Scroll/Content/Text");
        content.lineSpacing = 1.2f;
        cg_scroll = UGUITools.AddMissingComponent<CanvasGroup>(GetGameObject("Scroll"));
        // Starts true to match the initial value of isShowBg.
        cg_scroll.blocksRaycasts = true;

        txt_lock = GetComponent<Text>("lock/Text");
        txt_showBg = GetComponent<Text>("change/Text");


        UIButton.Get(GetGameObject("change"))._onClick = ClickShowBg;
        UIButton.Get(GetGameObject("lock"))._onClick = ClickLockTarget;
    }


   protected override void OnShow()
    {
        if (selectRole == null)
        {
            if (RoleControl.MainRole != null)
            {
                // The main role is used only when no role is selected; a role kept from an earlier
                // show is reused as it is.
                selectRole = RoleControl.MainRole;
                Regist(selectRole);
            }           

        }

        needUpdate = true;
    }

   protected override void OnHide()
    {
        // Clearing the flag drops a pending redraw while the window is hidden; OnShow sets it
        // again.
        needUpdate = false;
        
    }

    void ClickShowBg(GameObject go)
    {
        isShowBg = !isShowBg;
        go_bg.gameObject.SetActive(isShowBg);
        // With the background hidden, the scroll no longer takes raycasts, so clicks pass through
        // the text area.
        cg_scroll.blocksRaycasts = isShowBg;
        txt_showBg.text = isShowBg ? LanguageManager.GetWord(1000607) : LanguageManager.GetWord(1000608);
    }

    void ClickLockTarget(GameObject go)
    {
        isLock = !isLock;
        txt_lock.text = isLock ? LanguageManager.GetWord(1000609) : LanguageManager.GetWord(1000610);
    }



    public override void Update()
    {
        if (!needUpdate)
            return;

        // The flag is cleared before drawing, so each request leads to one redraw.
        needUpdate = false;

        UpdateContent();
    }

    //更新内容
    void UpdateContent()
    {
        // Nothing is drawn while the window is hidden or has no cached object, but Update has
        // already used up the request.
        if (!IsVisible || CachedGo == null)
            return;

        // A disposed role is dropped without UnRegist, and the text keeps its last content.
        if (selectRole == null || selectRole._isDispose)
        {
            attr = null;
            info = null;
            selectRole = null;
            return;
        }
       
        // The text is the name, a localized word, the level and a newline, followed by the
        // attribute block and then the info block. Each block is empty when its source is null.
        string str = selectRole.RoleBaseData._name+LanguageManager.GetWord(1000611)+selectRole.RoleBaseData._level+"\n"+(attr != null ? FormatAttr(attr) : string.Empty)+(info != null ? FormatAttr(info) : string.Empty);
        content.text = str;
        // The Text is sized to its preferred height, and the content rect gets 10 extra units on
        // top of that.
        UIUtil.SetHeight(content.rectTransform, content.preferredHeight);
        UIUtil.SetHeight(rt_content, content.preferredHeight+10);

    }


    string FormatAttr(EntityFightAttr attr)
    {
        // Each localized format string receives one value as {0}; any line break must come from
        // the format string itself, since nothing else is appended.
        StringBuilder sb = new StringBuilder();
        sb.AppendFormat(LanguageManager.GetWord(1000612),attr.hp);
        sb.AppendFormat(LanguageManager.GetWord(1000613),attr.max_hp);
        sb.AppendFormat(LanguageManager.GetWord(1000614),attr.attack);
        sb.AppendFormat(LanguageManager.GetWord(1000615), attr.penetration);
        sb.AppendFormat(LanguageManager.GetWord(1000616),attr.defense);
        sb.AppendFormat(LanguageManager.GetWord(1000617),attr.hit);
        sb.AppendFormat(LanguageManager.GetWord(1000618),attr.dodge);
        sb.AppendFormat(LanguageManager.GetWord(1000619),attr.crit);
        sb.AppendFormat(LanguageManager.GetWord(1000620),attr.toughness);
        sb.AppendFormat(LanguageManager.GetWord(1000621),attr.inc_hurt_rate);
        sb.AppendFormat(LanguageManager.GetWord(1000622),attr.decr_hurt_rate);
        sb.AppendFormat(LanguageManager.GetWord(1000623), attr.recover_rate);
        sb.AppendFormat(LanguageManager.GetWord(1000624), attr.move_speed);
        sb.AppendFormat(LanguageManager.GetWord(1000625), attr.anger_value);
        sb.AppendFormat(LanguageManager.GetWord(1000626), attr.anger_value_max);
        sb.AppendFormat(LanguageManager.GetWord(1000627), attr.suck_blood_rate);
       



        // The second group appends the rate fields: the general ones first, then the base_ ones,
        // then the equip_ ones.
        sb.AppendFormat(LanguageManager.GetWord(1000628), attr.attack_rate);
        sb.AppendFormat(LanguageManager.GetWord(1000629),attr.hp_rate);
        sb.AppendFormat(LanguageManager.GetWord(1000630),attr.penetration_rate);
        sb.AppendFormat(LanguageManager.GetWord(1000631),attr.defense_rate);
        sb.AppendFormat(LanguageManager.GetWord(1000632),attr.hit_rate);
        sb.AppendFormat(LanguageManager.GetWord(1000633),attr.dodge_rate);
        sb.AppendFormat(LanguageManager.GetWord(1000634),attr.crit_rate);
        sb.AppendFormat(LanguageManager.GetWord(1000635),attr.toughness_rate);
        sb.AppendFormat(LanguageManager.GetWord(1000636), attr.base_attack_rate);
        sb.AppendFormat(LanguageManager.GetWord(1000637),attr.base_hp_rate);
        sb.AppendFormat(LanguageManager.GetWord(1000638),attr.base_penetration_rate);
        sb.AppendFormat(LanguageManager.GetWord(1000639),attr.base_defense_rate);
        sb.AppendFormat(LanguageManager.GetWord(1000640),attr.equip_attack_rate);
        sb.AppendFormat(LanguageManager.GetWord(1000641),attr.equip_hp_rate);
        sb.AppendFormat(LanguageManager.GetWord(1000642),attr.equip_penetration_rate);
        sb.AppendFormat(LanguageManager.GetWord(1000643),attr.equip_defense_rate);

        return sb.ToString();
    }
    string FormatAttr(EntityFightInfo info)
    {
        StringBuilder sb = new StringBuilder();
        // The states and camp are printed as raw values and are not mapped to names.
        sb.AppendFormat(LanguageManager.GetWord(1000644),info.fight_state);
        sb.AppendFormat(LanguageManager.GetWord(1000645), info.entity_state);
        sb.AppendFormat(LanguageManager.GetWord(1000646),info.camp);
        sb.AppendFormat(LanguageManager.GetWord(1000650), info.fight_over_time);

        return sb.ToString();
    }
}
