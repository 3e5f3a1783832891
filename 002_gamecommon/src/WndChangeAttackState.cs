/*
 * Attack mode picker: five buttons each request one mode from AttackStateModel, subject to the
 * current map's configuration. CanChangeAttackState reads the map's atkmode list and blocks every
 * change when its first value is 0. Each handler then checks atkmodeLim, indexed by the mode
 * value, where 1 allows that mode. If the list is missing or too short, the mode is requested
 * without that check. Button backgrounds are loaded asynchronously from the ui/common bundle,
 * matched by index.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class WndChangeAttackState : WndBase
{
    /// <summary>
    /// Holds the result of the most recent CanChangeAttackState call.
    /// </summary>
    private bool _canSelfSelectAtkMode = true;
    private AttackStateModel _attackModel;

    public override void Init()
    {
        base.Init();
        // The model is fetched once here and used for every mode request.
        _attackModel = ModelManager.Get<AttackStateModel>();
    }
    
    protected override void InitUI()
    {
        base.InitUI();

        GameObject close = GetGameObject("CommonPopupWnd2/CommonCloseBtn");
        UIButton.Get(close)._onClick = CloseBtnClickHandler;
        GameObject btnPeace = GetGameObject("grid/item1");
        UIButton.Get(btnPeace)._onClick = PeaceBtnClickHandler;
        GameObject btnForce = GetGameObject("grid/item2");
        UIButton.Get(btnForce)._onClick = ForceBtnClickHandler;
        GameObject btnAll = GetGameObject("grid/item3");
        UIButton.Get(btnAll)._onClick = AllBtnClickHandler;
        GameObject btnNationalFight = GetGameObject("grid/item4");
        UIButton.Get(btnNationalFight)._onClick = NationalFightBtnClickHandler;
        GameObject btnEnemyBtn = GetGameObject("grid/item5");
        UIButton.Get(btnEnemyBtn)._onClick = EnemyBtnClickHandler;
        
        // The count of 5 matches grid/item1 to item5 and the first five entries of
        // attackBgNameList; imgBtnBg is declared inside the loop, so each load callback sets its
        // own image.
        for( int i = 0; i < 5; ++ i )
        {
            Image imgBtnBg = GetComponent<Image>(string.Format("grid/item{0}/btn/normal",i+1));
            string atlasName = AttackStateModel.attackBgNameList[i];
            // The sprite is set when loading completes, which may be after InitUI has returned.
            ResourceManager.LoadAsset("ui/common", (o,p)=>{
                UGUITools.SetSprite(imgBtnBg, o as Sprite);
            },atlasName);
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
    }

    private void CloseBtnClickHandler(GameObject go)
    {
        IsVisible = false;
    }

    private bool CanChangeAttackState()
    { 
        // atkmode is a comma-separated integer list; for example, "0,2" gives [0,2] and blocks
        // changes, while "1,2" allows them.
        string models = SceneControl.CurScene._configMapConfig.atkmode;
        List<int> strlist = StringUtil.FormatStr2ListInt(models, ',');
        // Reset to true on every call so the result from a previous map does not carry over.
        _canSelfSelectAtkMode = true;
        if (strlist.Count >= 2)
        {
            int canSelfChangeColor = strlist[0];
            _canSelfSelectAtkMode = (canSelfChangeColor == 0 ? false : true);
        }
        // With fewer than two values the result stays true, so a map
        // without that setting lets the player choose.
        return _canSelfSelectAtkMode;
    }


    private void PeaceBtnClickHandler(GameObject go)
    {
        if (CanChangeAttackState())
        {
            // The list needs at least 3 entries before it is indexed by PeaceMode; the mode value
            // is used directly as the list index.
            if (SceneControl.CurScene._configMapConfig.atkmodeLim != null && SceneControl.CurScene._configMapConfig.atkmodeLim.Count >= 3)
            {
                // For example, with atkmodeLim [0,1,1], a mode whose value is 0 is refused with a
                // tip, while modes with values 1 and 2 are requested.
                if (SceneControl.CurScene._configMapConfig.atkmodeLim[(int)AttackStateModel.PeaceMode] == 1)
                {
                    _attackModel.MsgRequestChangeFightMode(AttackStateModel.PeaceMode);
                }
                else
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1001376));
                }
            }
            else
            {
                _attackModel.MsgRequestChangeFightMode(AttackStateModel.PeaceMode);
            }
        }
        else
        {
            // Shown when the map forbids choosing a mode at all; every handler uses this same tip.
            QuickTips.ShowMsg(LanguageManager.GetWord(1001377));
        }
    }

    private void ForceBtnClickHandler(GameObject go)
    {
        if (CanChangeAttackState())
        {
            // Same rule as the peace handler, with ForceMode as the index and a different refusal
            // tip.
            if (SceneControl.CurScene._configMapConfig.atkmodeLim != null && SceneControl.CurScene._configMapConfig.atkmodeLim.Count >= 3)
            {
                if (SceneControl.CurScene._configMapConfig.atkmodeLim[(int)AttackStateModel.ForceMode] == 1)
                {
                    _attackModel.MsgRequestChangeFightMode(AttackStateModel.ForceMode);
                }
                else
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1001378));
                }
            }
            else
            {
                _attackModel.MsgRequestChangeFightMode(AttackStateModel.ForceMode);
            }
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001377));
        }
    }

    private void AllBtnClickHandler(GameObject go)
    {
        if (CanChangeAttackState())
        {
            // Same rule, with AllMode as the index.
            if (SceneControl.CurScene._configMapConfig.atkmodeLim != null && SceneControl.CurScene._configMapConfig.atkmodeLim.Count >= 3)
            {
                if (SceneControl.CurScene._configMapConfig.atkmodeLim[(int)AttackStateModel.AllMode] == 1)
                {
                    _attackModel.MsgRequestChangeFightMode(AttackStateModel.AllMode);
                }
                else
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1001379));
                }
            }
            else
            {
                _attackModel.MsgRequestChangeFightMode(AttackStateModel.AllMode);
            }
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001377));
        }
    }
    
    private void NationalFightBtnClickHandler(GameObject go)
    {
        if (CanChangeAttackState())
        {
            // Needs at least 4 entries here, so a three-entry list skips the check and the mode is
            // requested without it.
            if (SceneControl.CurScene._configMapConfig.atkmodeLim != null && SceneControl.CurScene._configMapConfig.atkmodeLim.Count >= 4)
            {
                if (SceneControl.CurScene._configMapConfig.atkmodeLim[(int)AttackStateModel.NationalFightMode] == 1)
                {
                    _attackModel.MsgRequestChangeFightMode(AttackStateModel.NationalFightMode);
                }
                else
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1002405));
                }
            }
            else
            {
                _attackModel.MsgRequestChangeFightMode(AttackStateModel.NationalFightMode);
            }
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001377));
        }
    }


    private void EnemyBtnClickHandler(GameObject go)
    {
        if (CanChangeAttackState())
        {
            // Needs at least 5 entries; shorter lists let this mode through unchecked.
            if (SceneControl.CurScene._configMapConfig.atkmodeLim != null && SceneControl.CurScene._configMapConfig.atkmodeLim.Count >= 5)
            {
                if (SceneControl.CurScene._configMapConfig.atkmodeLim[(int)AttackStateModel.EnemyMode] == 1)
                {
                    _attackModel.MsgRequestChangeFightMode(AttackStateModel.EnemyMode);
                }
                else
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1002407));
                }
            }
            else
            {
                _attackModel.MsgRequestChangeFightMode(AttackStateModel.EnemyMode);
            }
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001377));
        }
    }

    protected override void OnHide()
    {
        base.OnHide();
    }
}
