/*
 * Turns clicks on links inside a chat message into game actions. A derived view sets _info to the
 * message it shows, and OnClickCallback then switches on the link tag, passing its string
 * parameters to a model, control or window. OnPicClickCallback does the same for picture links but
 * acts on one tag only. Many branches ignore the parameters and read the message through _info, so
 * _info must be set before a click is dispatched. Tags with no case go to a Lua-side check, and
 * the two voice methods drive an ImageSwaper on a given object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BaseChatItemView : BaseMomentItem
{
    protected List<string> linkParam = new List<string>();
    protected string _linkSymbol = "";
    /// <summary>
    /// The message this view shows. The voice methods skip their work while it is null, but the
    /// click branches that read it (equipId, petId, the task help tags, ship, answerhelp,
    /// redPacket, nameClick, clubSendPos, addEnemy) dereference it with no check.
    /// </summary>
    protected ChatResponseInfo _info;

    /// <summary>
    /// Looked up through ModelManager on every access rather than cached in a field.
    /// </summary>
    protected ChatModel chatModel
    {
        get { return ModelManager.Get<ChatModel>(); }
    }

    //播放语音动画
    protected virtual void PlayChatVoiceAnimation(GameObject imageGo)
    {
        // Does nothing unless both the message and the target object are present. The frame list
        // is copied from WndSmallChat's shared static list into a new array on each call, and the
        // lifetime is taken from the message's voice time. Reset is called before enabling, so
        // each play starts from the swapper's reset state.
        if (_info != null && imageGo != null)
        {
            var imageSwaper = ImageSwaper.Get(imageGo);
            imageSwaper._sprites = WndSmallChat._aniSpritList.ToArray();
            imageSwaper._lifeTime = _info.chatVoice.voicetime;
            imageSwaper.Reset();
            imageSwaper.enabled = true;
        }
    }

    //停止播放语音动画
    protected virtual void StopChatVoiceAnimation(GameObject imageGo)
    {
        // Mirrors the play method: the same frames are assigned before StopAtEnd, so the stop acts
        // on that sprite set even if this object was never played, and the component is then
        // disabled.
        if (_info != null && imageGo != null)
        {
            var imageSwaper = ImageSwaper.Get(imageGo);
            imageSwaper._sprites = WndSmallChat._aniSpritList.ToArray();
            imageSwaper.StopAtEnd();
            imageSwaper.enabled = false;
        }
    }

    /// <summary>
    /// Shows a tip for the task whose id is in param, parsed with StringUtil.Str2Int. When the task
    /// config has no entry for that id, nothing is shown. Language entry 2014 receives the title,
    /// short description and content as arguments, and every '|' in the result becomes a line
    /// break.
    /// </summary>
    private void HandlerDisplayTask(string param)
    {
        var tipContentText = _info.content;
        var taskOpenId = StringUtil.Str2Int(param);
        ConfigTaskconfig taskConfig = ConfigManager.GetConfig<ConfigTaskconfig>(taskOpenId);
        if (taskConfig != null)
        {
            var title = TaskUtil.TaskTitle(taskOpenId, 0, 0);
            var short_dis = TaskUtil.TaskShortDescript(taskOpenId, null);
            var content = taskConfig.Content;
            string showInfo = LanguageManager.GetWord(2014,title, short_dis, content);
            showInfo = showInfo.Replace("|", "\n");
            ViewManager.Get<WndTip>().ShowNormal(showInfo, 360f, TextAnchor.MiddleLeft);
        }
    }

    /// <summary>
    /// Only the ship tag has a case here. It needs at least three parameters, in the order player
    /// id, message id and type, and does nothing with fewer. For example, {"12","abc","3"} leads to
    /// ShipHelpRequest(12, "abc", 3).
    /// </summary>
    protected void OnPicClickCallback(string tag, string[] paramArr)
    { 

        switch (tag)
        {
            case "ship":
                if (paramArr.Length > 2)
                {
                    int playerId = StringUtil.Str2Int(paramArr[0]);
                    string msgid = paramArr[1];
                    int type = StringUtil.Str2Int(paramArr[2]);
                    ModelManager.Get<ShipModel>().ShipHelpRequest(playerId, msgid, type);
                }
                break;
        }
    }

    protected void OnClickCallback(string tag, string[] param)
    {
        // Every click is ignored while the chess game model reports its state as ongoing, before
        // the tag is even looked at.
        if (ModelManager.Get<ChessGameModel>().ChessStateIng()) return;

        // Fetched once up front because the friendId and addEnemy branches both use it.
        var friendModel = ModelManager.Get<FriendModel>();
        switch (tag)
        {
            // Both tags raise the same deploy event with the first parameter as param1. Like most
            // branches below, this reads param[0] without checking the length first.
            case "itemId":
            case "goodsId":
                //itemId
                DeployEventManager.Handle(new DeployItemInfo { type = (int)DeployItemTypeEnum.ShowItemTips, param1 = StringUtil.Str2Int(param[0]) });
                break;

            // Ignores param and requests equipment data using the sparam string stored on the
            // message's item info.
            case "equipId":
                //equipId
                ControlManager.Get<EquipControl>().RequestOtherEquipDynamicData(_info.chatItemInfo.sparam);
                break;

            case "petId":
                //petId
                int id_1 = StringUtil.Str2Int(param[0]);

                // Sends the pet id from the link together with the pet bag function type and the
                // sender's id taken from the message.
                ModelManager.Get<ChatModel>().OnRequestMsgRequestChatTips(id_1, (int)WndRoleFunType.PetBag, (int)_info.playerId);
                break;

            case "teamId":
                int id_2 = StringUtil.Str2Int(param[0]);
                ModelManager.Get<TeamModel>().ReqQuickApplyTeamRequest(id_2);
                break;

            case "pvp":
                int id_3 = StringUtil.Str2Int(param[0]);
                ModelManager.Get<SyncPvpModel>().MsgRequestPVPAgreeInvite(id_3);
                break;

            case "url":
                string link = param[0];
                Uri linkUri;
                // The link is opened only when it parses as an absolute URI with an http or https
                // scheme. Relative links, other schemes and unparsable text are dropped without
                // any message.
                if (Uri.TryCreate(link, UriKind.Absolute, out linkUri)
                    && (linkUri.Scheme == Uri.UriSchemeHttp || linkUri.Scheme == Uri.UriSchemeHttps))
                {
                    Application.OpenURL(link);
                }
                break;

            case "friendId":
                // The id is parsed as unsigned, the type used as the friend list key. If that
                // player is already a friend, a language message is shown instead of a new request
                // being sent.
                var friendId = StringUtil.Str2UInt(param[0]);
                if (friendModel.friendItemInfoList.FriendsItemInfoList.ContainsKey(friendId))
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000415));
                }
                else
                {
                    friendModel.AddFriendRequest(friendId);
                }
                break;

            case "taskDisplay":
                HandlerDisplayTask(param[0]);
                break;

            //助战
            case "taskHelpApplyTeam":
            // Both tags send the same request, built from the sender id, the function chat message
            // id and the channel type stored on the message. The link parameters are not used.
            case "taskHelpImmediately":
                ModelManager.Get<TaskHelpModel>().SendMsgFuncChatGetTaskInfoRequest((int) _info.playerId, _info.funcChatData.msgid, _info.type);
                break;
            case "taskHelpName":
                // Same display as HandlerDisplayTask, but the task id comes from the first integer
                // in the message's function chat data rather than from the link text, so that
                // array must hold at least one element.
                int _taskId = _info.funcChatData.paramint[0];
                ConfigTaskconfig _taskConfig = ConfigManager.GetConfig<ConfigTaskconfig>(_taskId);
                if (_taskConfig != null)
                {
                    var _title = TaskUtil.TaskTitle(_taskId, 0, 0);
                    var _short_dis = TaskUtil.TaskShortDescript(_taskId, null);
                    var _content = _taskConfig.Content;
                    string _showInfo = LanguageManager.GetWord(2014,_title, _short_dis, _content);
                    _showInfo = _showInfo.Replace("|", "\n");
                    ViewManager.Get<WndTip>().ShowNormal(_showInfo, 360f, TextAnchor.MiddleLeft);
                }
                break;
            // These three tags ignore param and call their model or control directly.
            case "guildrobber":
                ModelManager.Get<GuildModel>().GoToGuildScene(null);
                break;
            case "EnterEliteRaceWaitScene":
                ModelManager.Get<GuildEliteBattleModel>().RequestEnterEliteRaceWaitScene();
                break;
            case "threeReswardTips":
                ModelManager.Get<ThreeRewardModel>().ShowThreeRewardTips();
                break;
            case "threereward":
                // Like taskHelpName, this takes its id from the first integer of the function chat
                // data.
                ModelManager.Get<ThreeRewardModel>().ReqJoinThreeRewardTask(_info.funcChatData.paramint[0]);
                break;
            case "plough":
                //耕田背景tips
                ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(2034), 360f, TextAnchor.MiddleLeft);
                break;
            case "showCommonTips":
                // The parameter is a language entry id, and its text is shown with the same 360f
                // and MiddleLeft arguments used by the other tip branches.
                int id_4 = StringUtil.Str2Int(param[0]);
                ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(id_4), 360f, TextAnchor.MiddleLeft);
                break;
            //出海平台请求帮助
            case "ship":
                // Unlike the picture-link handler for the same tag, this one takes the player id,
                // message id and type from the message's function chat data and channel, not from
                // param.
                ModelManager.Get<ShipModel>().ShipHelpRequest((int)_info.funcChatData.playerid, _info.funcChatData.msgid, _info.type);
                break;

            //求助答题
            case "answerhelp":
                AnswerControl.ReqHelpState((int)_info.funcChatData.playerid, _info.funcChatData.msgid, _info.type);
                break;

            case "hightTreasureMap":
                ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(2016), 360f, TextAnchor.MiddleLeft);
                break;
            case "hightTreasureMapTips":
                TreasureMapUtil.ShowHightTreasureMapTips();
                break;
            case "guildsiege":
                ModelManager.Get<GuildSiegeModel>().MsgRequestGetSiegeWarData(GuildSiegeDataRequireType.Open);
                break;
            case "redPacket":
                // Only messages that carry red packet data react. The guild channel opens the red
                // package window. The alliance channel checks activity 8 as a CommonActivity first
                // and then as a CombineActivity, passing true to Show only in the combine case.
                // Inside either period the helper's show-time check must also pass, otherwise a
                // fixed message is shown. Outside both periods, the text of error code 910004 is
                // shown. Other channels do nothing.
                if (_info.redPacketInfo != null)
                {
                    //红包消息
                    if (_info.type == (int)ChannelType.Guild)
                    {
                        // 公会
                        UIManager.Instance.ShowWnd<WndRedPackage>();
                    }
                    else if (_info.type == (int)ChannelType.Alliance)
                    {
                        //战盟打开战盟红包
                        if (ModelManager.Get<CommonActivityModel>().IsInCommonActivityTime(CommonActivityTypeEnum.CommonActivity, 8))
                        {
                            if (ModelManager.Get<CommonActivityModel>().ActivityHelper.IsInShowTime())
                            {
                                ViewManager.Get<WndCommonActivity>().Show(false, 8);
                            }
                            else
                            {
                                QuickTips.ShowMsg("活动等级不满足");
                            }
                        }
                        else if (ModelManager.Get<CommonActivityModel>().IsInCommonActivityTime(CommonActivityTypeEnum.CombineActivity, 8))
                        {
                            if (ModelManager.Get<CommonActivityModel>().ActivityHelper.IsInShowTime())
                            {
                                ViewManager.Get<WndCommonActivity>().Show(true, 8);
                            }
                            else
                            {
                                QuickTips.ShowMsg("活动等级不满足");
                            }
                        }
                        else
                        {
                            QuickTips.ShowMsg(ConfigManager.GetConfig<ConfigErrorcode>(910004).ErrorStr);
                        }
                    }
                }
                break;
            case "titleId":
                // Needs a column name and an index, so nothing is shown with fewer than two
                // parameters.
                if (param.Length > 1)
                {
                    var column = param[0];
                    var index = StringUtil.Str2Int(param[1]);
                    ViewManager.Get<WndTitleTip>().Show(column, index);
                }
                break;
            case "enterSecretReadyScene":
                // The request is sent only outside battle scenes and outside both secret area
                // scenes, so a click while in any of them does nothing.
                if (!SceneControl.IsInBattleScene && !SceneControl.IsInSecretAreaReadyScene && !SceneControl.IsInSecretAreaActScene)
                {
                    ModelManager.Get<SecretAreaModel>().MsgRequestEnterSecretAreaPrepareScene();
                }

                break;
            case "WalkToNpcByWnd":
                if (param.Length < 1)
                {
                    break;
                }
                var npcPosId = StringUtil.Str2Int(param[0]);
                WalkUtil.WalkToNpcByWnd(npcPosId);
                break;
            //情人节点赞
            case "dianzan":
                int id_5 = StringUtil.Str2Int(param[0]);
                ModelManager.Get<ValentineDayModel>().OnMsgRequestGetActivityContent(id_5);
                break;
            case "showLove":
                int id_6 = StringUtil.Str2Int(param[0]);
                ValentineDayModel vdModel = ModelManager.Get<ValentineDayModel>();
                // The id is stored on the model and then the whole content list is requested.
                // Unlike dianzan, no single-content request is sent.
                vdModel.needOpenContentId = id_6;
                vdModel.OnMsgRequestGetActivityContentList();
                break;
            case "lookPersonalsDeclare":

                int id_7 = StringUtil.Str2Int(param[0]);
                var marryModel = ModelManager.Get<MarryModel>();
                //打开征婚宣言
                marryModel.OnMsgMarriageSeekingDetailsRequest(id_7);
                break;

            case "nameClick":
                // Opens the role menu for the message sender in chat mode, with private chat
                // passed as the menu item.
                var menuInfo = new RoleListMenuInfo();
                menuInfo.playerId = _info.playerId;
                WndRoleListMenu.ShowMenu(DisplayMenuType.Chat, menuInfo, RoleListMenuItem.PrivateChat);
                break;

            case "sing":
                uint id_8 = StringUtil.Str2UInt(param[0]);
                // The sing and beauty branches both clear their window's static isSelf flag before
                // asking for the competitor, and both parse the id as unsigned.
                WndSingCampaign.isSelf = false;
                ModelManager.Get<SingModel>().MsgShowCompetitorRequest(id_8);
                break;

            case "beauty":
                uint id_9 = StringUtil.Str2UInt(param[0]);
                WndBeautyCampaign.isSelf = false;
                ModelManager.Get<BeautyModel>().MsgBeautyShowCompetitorRequest(id_9);
                break;

            case "openWnd":
                // param[0] names the window looked up through ViewManager, and a name that does
                // not yield a WndBase is ignored. With one parameter the window is simply made
                // visible. With more, param[1] becomes the tab and the window is configured before
                // it is shown. For example, {"WndX","2","7"} sets Tab to 2 and passes the whole
                // array to a transaction window, but only {"2"} to any other window.
                if (param.Length < 1) break;

                if (param.Length == 1)
                {
                    var wnd = ViewManager.Get(param[0]) as WndBase;
                    if (wnd != null)
                    {
                        wnd.IsVisible = true;
                    }
                }
                else
                {
                    var wnd = ViewManager.Get(param[0]) as WndBase;
                    if (wnd == null) break;
                    wnd.Tab = StringUtil.Str2Int(param[1]);
                    if (wnd is WndTransaction)
                    {
                        // 功能对接
                        // 在特权界面中传参第一个参数为Tab={?},第二个参数是额外参数
                        wnd.ConfigParams(param);
                    }
                    else
                    {
                        wnd.ConfigParams(new object[] { param[1] });
                    }
                    wnd.IsVisible = true;
                }

                break;
            case "showitemtip":
                int id_10 = StringUtil.Str2Int(param[0]);
                ViewManager.Get<WndTemplateItemTip>().Show(id_10, ItemMenuType.None, TipCloseOptions.Out);
                break;
            case "showshenyintip":
                int id = StringUtil.Str2Int(param[0]);
                var config = ConfigManager.GetConfig<ConfigItemBase>(id);
                // Builds an item info from the item config with 0 as the second argument, then
                // shows it in the item tip with the fixed -160f and 260f arguments.
                var info = global::ItemInfo.Get(config, 0);
                ViewManager.Get<WndItemTip>().Show(info, null, -160f, 260f, TipCloseOptions.Out, ItemMenuType.None);
                break;
            case "kickassofworldboss":
                uint _bossMapID = StringUtil.Str2UInt(param[0]);
                ControlManager.Get<WorldBossControl>().TryEnterWorldBoss(_bossMapID);
                break;
            case "showequipitemtip":
                ControlManager.Get<EquipControl>().RequestOtherEquipDynamicData(param[0]);
                break;
            case "showstarequipitemtip":
                //params:Type '|' Star '|' useid
                string[] starEquipParams = param[0].Split('|');
                if (starEquipParams == null || starEquipParams.Length != 3)
                {
                    break;
                }
                int type = int.Parse(starEquipParams[0]);
                int star = int.Parse(starEquipParams[1]);
                int equipId = int.Parse(starEquipParams[2]);
                ModelManager.Get<BigDipperModel>().RequestStarEquipPreview(type, star, equipId);
                break;
            case "showinterguildmanor":
                UIManager.Instance.GetWndIntance<WndInterServiceBoss>().Show(1);
                break;
            case "clubSendPos":
                // Teleports to the position shared in the message's posInfo. It is refused with
                // error 4302 when the current map's TransportLeave equals the CLICK transport
                // type, and with error 4303 once server time reaches the stored end time. Here
                // return leaves the method, just as break would.
                var locationTransportinfo = _info.posInfo;

                if (SceneControl.CurScene._configMapConfig.TransportLeave == (int)LocationTransportScenetype.CLICK)
                {
                    QuickTips.ShowErrorMsg(4302);
                    return;
                }
                long curTime = Util.GetServerTime();
                uint endTime = locationTransportinfo.end_time;
                if (curTime >= endTime)
                {
                    QuickTips.ShowErrorMsg(4303);
                    return;
                }
                int x = locationTransportinfo.x;
                int z = locationTransportinfo.z;
                uint scene_id = locationTransportinfo.scene_id;
                // The request gets the scene id, x, z, map id and the is_cross value cast to uint.
                uint is_cross = (uint)locationTransportinfo.is_cross;

                ModelManager.Get<SceneModel>().MsgRequestTeleportScene(scene_id, x, z, locationTransportinfo.map_id, is_cross);
                break;
            case "addEnemy":
                // Adds the message sender, not a link parameter, to the enemy list.
                friendModel.MsgAddEnemiesRequest(_info.playerId);
                break;
            case "gotoRequestBuyView":
                var requestBuyId = StringUtil.Str2Int(param[0]);
                // 跳转到交易界面的请求购买界面
                UIManager.Instance.GetWndIntance<WndTransaction>().OpenRequestBuyViewById(requestBuyId);
                break;
            default:
                // Unknown tags go to the Lua check along with the method name and tag. Null is
                // passed where the parameters would go, so param itself is not forwarded.
                Util.CheckLuaFunc("BaseChatItemView:OnClickCallback", tag, null);
                break;
        }
    }
}
