/*
 * Shows the love sayings of the player and the lover side by side, with a name label under each.
 * The two slots are ordered by the player's sex rather than by who is viewing. A single player
 * sees the sayings hidden, and the name labels are not updated.
 */
using System;
using BRIBETEC;
using UnityEngine;
using UnityEngine.UI;

public class WndLoveSaying : WndBase
{
    Text _text1;
    Text _text2;
    Text _name1;
    Text _name2;

    Button _btnClose;

	public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        base.InitUI();
        _text1 = GetComponent<Text>("say1");
        _text2 = GetComponent<Text>("say2");
        _name1 = GetComponent<Text>("label1");
        _name2 = GetComponent<Text>("label2");

        _btnClose = GetComponent<Button>("CommonCloseBtn");
        _btnClose.onClick.AddListener(OnClickClose);
    }

    private void OnClickClose()
    {
        IsVisible = false;
    }

    protected override void OnShow()
    {
        base.OnShow();

        LoveModel loveMod = ModelManager.Get<LoveModel>();

        bool isSingle = loveMod.Status == LoveStatus.Single;
        _text1.gameObject.SetActive(!isSingle);
        _text2.gameObject.SetActive(!isSingle);
        // When single, the method returns here, so the name labels keep whatever text they had
        // before.
        if (isSingle)
            return;

        // The lover's display name comes from the friend list, looked up by LoverID cast to uint.
        // When no entry is found, a fallback word is used.
        FriendItemInfo info = ModelManager.Get<FriendModel>().friendItemInfoList.GetFriendItemInfoById((uint)loveMod.LoverID);

        if (RoleControl.SelfData.SyncData.player.sex == 0)//男
        {
            // A null saying on either side shows the same fallback word.
            _text1.text = loveMod.LoveSaying == null ? LanguageManager.GetWord(1001345) : loveMod.LoveSaying;
            _text2.text = loveMod.OtherHalfLoveSaying == null ? LanguageManager.GetWord(1001345) : loveMod.OtherHalfLoveSaying;
            _name1.text = string.Format(LanguageManager.GetWord(1001346), RoleControl.SelfData.SyncData.player.player_name);
            _name2.text = string.Format(LanguageManager.GetWord(1001346), info == null ? LanguageManager.GetWord(1001331) : (info.friendStruct.name));
        }
        else
        {
            _text1.text = loveMod.OtherHalfLoveSaying == null ? LanguageManager.GetWord(1001345) : loveMod.OtherHalfLoveSaying;
            _text2.text = loveMod.LoveSaying == null ? LanguageManager.GetWord(1001345) : loveMod.LoveSaying;
            _name1.text = string.Format(LanguageManager.GetWord(1001346),info == null ? LanguageManager.GetWord(1001331) : ( info.friendStruct.name ) );
            _name2.text = string.Format(LanguageManager.GetWord(1001346), RoleControl.SelfData.SyncData.player.player_name);
        }
    }
}
