/*
 * Pops up a skill-unlock window on the top popup layer. Show stores the skill ID and makes the
 * window visible. OnShow loads that skill's icon asynchronously, attaches an effect behind the
 * window and plays a one-second scale-in tween. When the tween ends, a one-shot one-second timer
 * hides the window; hiding clears the skill ID and disposes the window, destroying the effect.
 */
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class WndGetSkill : WndBase
{
    Image _skillIcon;
    GameObject _effectGo;
    GameObject _scaleGo;  // 执行放大动画
    int skillId;
    public override void Init()
    {
        base.Init();

        _uiLayerConfig = UIConfig.UILayer.toppopup;
    }

    protected override void InitUI()
    {
        base.InitUI();

        _skillIcon = this.GetComponent<Image>("item/skillitem/icon");
        _scaleGo = GetGameObject("item/skillitem");

        _scaleGo.SetActive(true);
        
    }

    protected override void OnShow()
    {
        base.OnShow();

        ConfigSkillconfig cf = ConfigManager.GetConfig<ConfigSkillconfig>(skillId);
        // An unknown skill ID hides the window at once, before any asset or effect is loaded.
        if (cf == null) 
        { 
            Log.LogError("找不到技能id ： " + skillId);
            IsVisible = false;
            return; 
        }

        ResourceManager.LoadAsset("ui/skillicon", (obj, path) => {
            // The sprite is assigned only if the load returned an object and the icon component
            // exists.
            if (null != obj && null != _skillIcon)
            {
                UGUITools.SetSprite(_skillIcon, obj as Sprite);
            }
        }, cf.IconName);

        // Parenting the effect to the window's parent as its first sibling draws it behind this
        // window. It is kept in _effectGo so Dispose can destroy it.
        AddEffect("sfx/prefabs/ui_kaiqixingongneng", "effect", new Vector2(0, 0), (go) => { go.transform.SetParent(CachedGo.transform.parent); go.transform.SetAsFirstSibling(); _effectGo = go; });

        TweenScale ts = UGUITools.AddMissingComponent<TweenScale>(_scaleGo);
        ts.animationCurve = new AnimationCurve(new Keyframe(0, 0, 2, 2), new Keyframe(1, 1, 0, 0));
        ts.from = new Vector3(0, 0, 0);
        ts.to = Vector3.one;
        ts.duration = 1.0f;

        ts.SetFinishedCallback(DelayPlayAni);
        // The tween component is reused across showings, so it is reset to make the pop-in replay
        // from scale zero each time.
        ts.ResetToBeginning();
        ts.enabled = true;
        
    }

    void DelayPlayAni()
    {
        TimerManager.Regist(1f, (ind) =>
        {
            IsVisible = false;
        }, 1);
    }

   

    public void Show(int openskillId)
    {
        skillId = openskillId;
        IsVisible = true;
    }

    protected override void OnHide()
    {
        base.OnHide();
        skillId = 0;
        this.Dispose();
    }

    public override void Dispose()
    {
        if (null != _effectGo)
        {
            GameObject.Destroy(_effectGo);
        }
        base.Dispose();
    }
}
