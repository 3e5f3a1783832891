/*
 * Voice chat recording control. Speech rejects channels the player cannot talk in, stamps the
 * start time, opens the voice window, and starts SDK recording into a per-role folder under
 * HttpManager's output directory, with a timer that stops it after 15 seconds. StopSpeech stamps
 * the end time on ChatModel and hides the window, and PlayMomentsVoice fetches a voice by id
 * through a coroutine.
 */
using game_common.net_msg;
using UnityEngine;
using System.IO;

public class ChatControl : ControlBase
{
    ChatModel model
    {
        get { return ModelManager.Get<ChatModel>(); }
    }

    public bool curVoiceNeedSend;

    // 需要发送的聊天频道，用于发送语音消息，因为语音消息是先打开txt，才发送mp3
    public int curNeedSendChannel = 2; //默认为2, 用于发送语音时存储的频道

    public int _timerIndex = 0;

    public override void Init()
    {
        base.Init();
    }

    public void Speech(int channel)
    {
        Log.LogNormal("sendvoiceChannel:"+channel);

        if (channel == (int)ChannelEnum.Near)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000356));
            return;
        }

        if (channel == (int)ChannelEnum.Team && !ModelManager.Get<TeamModel>().IsInTeam())
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000357));
            return;
        }

        if (channel == (int)ChannelEnum.Club && !ModelManager.Get<GuildModel>().IsInGuildByGuildId())
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000358));
            return;
        }

        model.startTalkTime = ModelManager.Get<LoginModel>().Senconds;

        UIManager.Instance.GetWndIntance<WndVoice>().SetDisplay(VoiceDisplayState.LuYing);
        // The folder is OutDir followed by the role id, so id 1001 gives OutDir + "1001"; it is
        // created on demand before recording starts.
        string record = HttpManager.Instance.OutDir + RoleControl.MainRole._id.ToString();
        if (!Directory.Exists(record))
        {
            Directory.CreateDirectory(record);
        }

        SDK.StopSound();  //先关闭声音

        SDK.StartTalk(record);

        // Any earlier timer is cancelled first so only one auto-stop is pending; a second Speech
        // call restarts the 15-second window.
        TimerManager.UnRegist(_timerIndex);
        _timerIndex = TimerManager.Regist(15, (index) => //15s 后自动取消录音
        {
            // The timer unregisters itself before stopping so it cannot fire again.
            TimerManager.UnRegist(index);
            StopSpeech();
        }, 1);
    }

    public void StopSpeech()
    {
        model.endTalkTime = ModelManager.Get<LoginModel>().Senconds;

        SDK.StopTalk();

        UIManager.Instance.HideWnd<WndVoice>();
    }

    public void PlayMomentsVoice(string voiceId)
    {
        Main.Instance.StartCoroutine(HttpManager.Instance.IGetVoice(voiceId, BeginPlayVoice));
    }

    private void BeginPlayVoice(object data)
    {
    }
}
