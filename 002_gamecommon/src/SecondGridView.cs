/*
 * Pooled list of task items for one send mode, which is fixed at construction as team or friend.
 * Clicking an item works out the outgoing chat channel from the open chat windows. It then checks
 * guild, team or channel conditions before asking TaskHelpModel to send a task request message.
 * SetInfo and UpdateView reuse item views by index, creating missing ones and hiding surplus ones.
 */
using UnityEngine;
using System.Collections.Generic;

public class SecondGridView
{
    private GameObject _go;
    private GameObject _itemTemplateGo;
    private List<ChatExtentionTaskItemView> _itemViewList = new List<ChatExtentionTaskItemView>();

    private List<TaskItemInfo> _taskInfoList = new List<TaskItemInfo>();
    /// <summary>
    /// Send mode, compared with ChatTaskBaseWnd.SEND_TEAM and SEND_FRIEND; any other value makes a
    /// click send nothing.
    /// </summary>
    int _type;

    public SecondGridView(GameObject go, int type)
    {
        this._go = go;
        this._type = type;
        InitView();
    }

    public bool Active
    {
        get
        {
            if (_go == null)
                return false;

            return _go.activeSelf;
        }
        set
        {
            if (_go != null)
            {
                _go.SetActive(value);
            }
        }
    }

    void InitView()
    {
        _itemTemplateGo = UGUITools.Find(_go, "itemTemplate");
    }

    private ChatExtentionTaskItemView CreateItemView(TaskItemInfo info)
    {
        GameObject itemGo = UGUITools.AddChild(_go, _itemTemplateGo);
        ChatExtentionTaskItemView itemView = new ChatExtentionTaskItemView(itemGo);
        itemView.Info = info;
        // Every created item routes its click to ItemViewClickHandler.
        itemView.OnClick = ItemViewClickHandler;
        _itemViewList.Add(itemView);
        return itemView;
    }

    private WndChat wndChat
    {
        get
        {
            return ViewManager.Get<WndChat>();
        }
    }

    TeamModel teamModel
    {
        get { return ModelManager.Get<TeamModel>(); }
    }

    void ItemViewClickHandler(BaseItemView itemView)
    {
        ChatExtentionTaskItemView taskItemView = itemView as ChatExtentionTaskItemView;
        int taskId = taskItemView.Info.taskId;
        // The task id is the only int parameter of the request, and the string list stays empty.
        var intparamList = new List<int>();
        intparamList.Add(taskId);
        var stringparamList = new List<string>();
        var sendChannel = 0;

        // Channel 20 on the chat window is mapped to the team channel; any other channel is used
        // as it is.
        if (UIManager.Instance.GetWndIntance<WndChat>().CurChannel == 20)
        {
            sendChannel = ChatChannel.InTeam;
        }
        else
        {
            sendChannel = ViewManager.Get<WndChat>().CurChannel;
        }

        // When the extension panel was opened from the small chat window, the small chat's channel
        // replaces the one chosen above.
        if (UIManager.Instance.GetWndIntance<WndChatExtention>().ByOpenWndId == WndChatExtention.OPEN_BY_SMALL_CHAT)
        {
            sendChannel = UIManager.Instance.GetWndIntance<WndSmallChat>().CurChannel;
        }
        

        if (_type == ChatTaskBaseWnd.SEND_TEAM)
        {
            // Team sends first require guild membership. Without it, a confirm dialog offers to
            // open the guild window and nothing is sent.
            if (!ModelManager.Get<GuildModel>().IsInGuildByGuildId())
            {
                UIManager.Instance.ShowWnd<WndCommonConfirm>().SetInfo(LanguageManager.GetWord(1000042), LanguageManager.GetWord(1000079), () =>
                {
                    ViewManager.Get<WndGuild>().IsVisible = true;
                });
                return;
            }

            if (taskItemView.Info.taskTemplate.TaskCategory == TaskCategory.队伍)
            {
                // When not in a team, a team is requested first, and the task request is sent from
                // a 0.5 second timer callback instead of immediately.
                if (!teamModel.IsInTeam())
                {
                    ModelManager.Get<TeamModel>().ReqCreateTeam();
                    TimerManager.Regist(0.5f, (index) =>
                    {
                        ModelManager.Get<TaskHelpModel>().OnMsgFuncChatRequest((int)FuncConst.Msg_Request_Task, intparamList, stringparamList, sendChannel, 0, 1);
                    }, 1);
                }
                else
                {
                    ModelManager.Get<TaskHelpModel>().OnMsgFuncChatRequest((int)FuncConst.Msg_Request_Task, intparamList, stringparamList, sendChannel, 0, 1);
                }
            }
            else if (taskItemView.Info.taskTemplate.TaskCategory == TaskCategory.个人)
            {
                // Personal tasks are sent only when ChatUtil allows task sending on the chat
                // window's channel, which can differ from sendChannel.
                if(ChatUtil.CheckSendTaskCanSend(wndChat.CurChannel))
                    ModelManager.Get<TaskHelpModel>().OnMsgFuncChatRequest((int)FuncConst.Msg_Request_Task, intparamList, stringparamList, sendChannel, 0, 1);
            }
        }
        else if (_type == ChatTaskBaseWnd.SEND_FRIEND)
        {
            FriendModel friendModel = ModelManager.Get<FriendModel>();
            var targetId = 0;
            // The target stays 0 when no friend is selected.
            if (friendModel.friendItemInfoList.curSelectedFriendItemInfo != null)
            {
                targetId = (int)friendModel.friendItemInfoList.curSelectedFriendItemInfo.friendStruct.playerid;
            }

            // Friend sends pass the target id and 0 as the last two arguments, where team sends
            // pass 0 and 1.
            if (ChatUtil.CheckChannelCanSendMsg(wndChat.CurChannel, ""))
                ModelManager.Get<TaskHelpModel>().OnMsgFuncChatRequest((int)FuncConst.Msg_Request_Task, intparamList, stringparamList, sendChannel, targetId, 0);
        }
    }

    public void SetInfo(List<TaskItemInfo> taskInfolist)
    {
        _taskInfoList = taskInfolist;
        UpdateView();
    }

    private void UpdateView()
    {
        for (int i = 0; i < _taskInfoList.Count; i++)
        {
            ChatExtentionTaskItemView itemView;
            if (i >= _itemViewList.Count)
            {
                itemView = CreateItemView(_taskInfoList[i]);
            }
            else
            {
                itemView = _itemViewList[i];
                itemView.Active = true;
                itemView.Info = _taskInfoList[i];
            }
        }
        if (_itemViewList.Count > _taskInfoList.Count)
        {
            for (int i = _taskInfoList.Count; i < _itemViewList.Count; i++)
            {
                _itemViewList[i].Active = false;
            }
        }
    }
}
