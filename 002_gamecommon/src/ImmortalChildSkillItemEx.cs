/*
 * Shows one skill's icon in a scroll-list cell and, when clicked, opens the skill tip window with
 * that skill's description. SetData looks up the skill config by ID. A found config sets the icon
 * and enables clicking; a missing config loads a "locked" sprite and removes the click handler.
 * SetActive records whether the skill is unlocked, and GetSkillDesc reads it at click time to
 * append the unlock level from MarryMainModel.
 */
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;

// 仙娃技能Item(大)
public class ImmortalChildSkillItemEx : UIScrollItem
{
    //根节点
    public GameObject _root;
    //技能ID
    private int _skillId;

    //技能Icon
    private IconHelper _iconHelper;

    private Image _icon;

    private MarryMainModel m_modle;

    private bool m_isActive;

    public ImmortalChildSkillItemEx(GameObject go)
        : base(go)
    {
        _root = go;
        _iconHelper = new IconHelper(_root, true);
        _icon = Search<Image>(_root, "icon");
        m_modle = ModelManager.Get<MarryMainModel>();
        //添加点击事件
        UIEventListener.Get(_root)._onClick = SelfBtnClicked;
    }

    public override void SetData(object data)
    {
        // data must be a boxed int; any other type throws on this unboxing cast.
        this._skillId = (int)data; 

        //默认技能图标
        ConfigSkillconfig con = ConfigManager.GetConfig<ConfigSkillconfig>(_skillId);
        if (con != null)
        {
            _iconHelper.SetIcon("ui/skillicon", con.IconName); 
            // Re-attaching is needed because the locked branch clears the handler, and the same
            // cell can receive a new SetData later.
            UIEventListener.Get(_root)._onClick = SelfBtnClicked;
        }
        else
        {
            // The sprite arrives in a callback, so the locked image appears only after the asset
            // load completes.
            ResourceManager.LoadAsset("ui/common", (o, p) =>
            {
                Sprite sp = o as Sprite;
                UGUITools.SetSprite(_icon, sp);
                _icon.gameObject.SetActive(true);
                _icon.SetNativeSize();
            }, "locked");

            // A locked placeholder has no config to describe, so clicks are disabled until a
            // SetData call finds a config.
            UIEventListener.Get(_root)._onClick = null;
        }
    }

    public void SetActive(bool isAc)
    {
        // Only GetSkillDesc reads this flag, so it must be set before the player clicks for the
        // unlock line to be right.
        m_isActive = isAc;
    }

    public int GetSkillId()
    {
        return _skillId;
    }

    public override void Dispose()
    {
        _iconHelper.Dispose();
        UIEventListener.Get(_root)._onClick = null;
    }

    private void SelfBtnClicked(GameObject go)
    {
        ConfigSkillconfig con = ConfigManager.GetConfig<ConfigSkillconfig>(_skillId);
        if (con != null)
        {
            UIManager.Instance.GetWndIntance<WndSkillItemTip>().Show(GetSkillDesc(con.ID), con.ID);
        }
    }

    private string GetSkillDesc(int skillId)
    {
        string des = string.Empty;
        ConfigSkillconfig cfg = ConfigManager.GetConfig<ConfigSkillconfig>(skillId);
        if (cfg != null)
        {
            // The trailing newline, together with the leading "\n" of the unlock line, leaves one
            // blank line between description and condition.
            des = string.Format("{0}\n", cfg.Desc);
        }

        // Skills not marked active get an unlock line; if GetSkillActiveLevel returns 3, the text
        // ends with "仙娃升至3阶".
        if (!m_isActive)
        {
            int level;
            level = m_modle.GetSkillActiveLevel(skillId);
            des += string.Format("\n<color=#13dfdd>解锁条件：仙娃升至{0}阶</color>", level);
        }

        return des;
    }
}
