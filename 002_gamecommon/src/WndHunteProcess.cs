/*
 * Progress bar window for hunt actions, driven by a type field: None, Attack_Tower or Defend.
 * Scene-load, state-change and attack-tower events set the type and call CheckShow. CheckShow
 * decides visibility from the scene, self data and the player's hunt state, then refreshes the
 * text and starts a slider tween configured from a config constant. A Defend state overrides the
 * type, while an attack type lasts only until its one-shot tween ends. Hiding stops the tween and,
 * if still defending, sends a leave-defense request.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndHunteProcess : WndBase
{
    private Slider sld_process;
    private TweenSliderValue tw_process;

    /// <summary>
    /// Starts at None, so the bar stays hidden until an event sets a type.
    /// </summary>
    private HunteProcessType type = HunteProcessType.None;

    private GameObject go_btn;
    private Text desc;

    public override void Init()
    {
        EventManager.Regist(EventEnum.onSceneLoaded, OnChangeScene);
        EventManager.Regist(EventEnum.SelfHunteStateChange, SelfHunteStateChange);
        // These events are registered in Init rather than OnShow, because they are what makes the
        // hidden window appear.
        EventManager.Regist(EventEnum.AttackTower, AttackTower);
    }

    private void AttackTower(object obj)
    {
        type = HunteProcessType.Attack_Tower;
        CheckShow();
    }

    private void SelfHunteStateChange(object obj)
    {
        type = HunteProcessType.None;
        CheckShow();
    }

    private void OnChangeScene(object obj)
    {
        type = HunteProcessType.None;
        CheckShow();
    }

    void CheckShow()
    {
        // Outside a hunt scene, or without self data, the bar is hidden whatever the type.
        if(RoleControl.SelfData ==null || !SceneControl.IsInHunteScene)
        {
            if(IsVisible)
            {
                IsVisible = false;
            }
            return;
        }

        HuntePlayerState state = RoleControl.SelfData.hunteState;
        // Defend state always wins. Otherwise an Attack_Tower type set by the event is kept, and
        // any other type falls back to None.
        if (state == HuntePlayerState.Defend)
        {
            type = HunteProcessType.Defend;
        }
        else if (type != HunteProcessType.Attack_Tower)
        {
            type = HunteProcessType.None;
        }

        if(type == HunteProcessType.None)
        {
            if(IsVisible)
            {
                IsVisible = false;
                return;
            }
        }
        else
        {
            if(!IsVisible)
            {
                IsVisible = true;
            }

            // UpdateView and Play touch UI fields, so they run only once the window's object is
            // built.
            if(CachedGo != null)
            {
                UpdateView();
                Play();
            }
        }
    }

    protected override void InitUI()
    {
        sld_process = GetComponent<Slider>("Slider");
        desc = GetComponent<Text>("Text");
        go_btn = GetGameObject("button2");
        UIButton.Get(go_btn)._onClick = ClickBtn;
    }

    private void ClickBtn(GameObject go)
    {
        if(type == HunteProcessType.Defend)
        {
            TeamModel model = ModelManager.Get<TeamModel>();
            bool isCaptain = model.IsCaptain;
            // Only the team captain can leave the defense match. Other members get a message and
            // nothing is sent.
            if(isCaptain)
            {
                ModelManager.Get<HunteModel>().MsgRequestLeaveDefenseMatch();
            }
            else
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001217));
                return;
            }
        }
        else
        {
            //点击取消攻击进度条
            IsVisible = false;
        }
    }

    protected override void OnShow()
    {
        UpdateView();
        Play();
    }

    private void UpdateView()
    {
        if(type == HunteProcessType.Defend)
        {
            if (!go_btn.activeSelf)
            {
                go_btn.SetActive(true);
            }
            desc.text = LanguageManager.GetWord(1001218);
        }
        else
        {
            if (go_btn.activeSelf)
            {
                go_btn.SetActive(false);
            }
            desc.text = LanguageManager.GetWord(1001219);
        }
    }

    protected override void OnHide()
    {
        Stop();
    }

    private void Play()
    {
        sld_process.value = 0;
        if(type == HunteProcessType.Attack_Tower)
        {
            ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(19322);
            // Attack mode plays once and calls AttackTweenCallBack at the end. That resets the
            // type to None and rechecks, so the bar hides unless the player has meanwhile started
            // defending.
            tw_process = TweenSliderValue.Begin(sld_process.gameObject, (int)config.ConstValue,1, AttackTweenCallBack);
            tw_process.style = Tweener.Style.Once;
            tw_process.ResetToBeginning();
            tw_process.enabled = true;
        }
        else if(type == HunteProcessType.Defend)
        {
            ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(19323);
            tw_process = TweenSliderValue.Begin(sld_process.gameObject, (float)config.ConstValue,1, null);
            // Defend mode loops with no callback, so the bar keeps running until the state changes
            // or the window is hidden.
            tw_process.style = Tweener.Style.Loop;
            tw_process.ResetToBeginning();
            tw_process.enabled = true;
        }
        else
        {
            if(IsVisible)
            {
                IsVisible = false;
            }
        }
    }

    private void AttackTweenCallBack(float a)
    {
        type = HunteProcessType.None;
        CheckShow();
    }

    private void Stop()
    {
        // If the type is still Defend when the window hides, the leave-defense request goes out.
        // Closing the bar while defending therefore leaves the match.
        if(type == HunteProcessType.Defend)
        {
            ModelManager.Get<HunteModel>().MsgRequestLeaveDefenseMatch();
        }
        // The type is cleared so the next CheckShow starts from None.
        type = HunteProcessType.None;
        tw_process.enabled = false;
    }

    public override void ClearOnChangeRole()
    {
        IsVisible = false;
    }
}
