/*
 * Client-side holy book state and the rules built on it. The server's book list fills _bookDataDic
 * (book id to state, 1 meaning activated); an activation reply sets a book to 1, closes the skill
 * window and opens the success window. Task events and server replies are turned into
 * OnGodBookDataUpdate so views can refresh. The query methods combine config tables, player level
 * and TaskModel: a book is open when the level limit and any prerequisite book are met, obtainable
 * when all its condition tasks are finished, and flagged for a red point when open, not yet
 * activated, and either obtainable or holding a task that can be submitted.
 */
using System.Collections.Generic;
using game_common.net_msg;
using ProtoBuf.Net;

public class GodBookModel : ModelBase
{
    public static int SelectId = -1;

    /// <summary>
    /// Maps book id to the server state; IsGodBookAleadyGot treats only the value 1 as activated,
    /// and books missing from the map count as not activated.
    /// </summary>
    private Dictionary<int, int> _bookDataDic = new Dictionary<int, int>();

    public Dictionary<int, int> bookDataDic { get { return _bookDataDic; } }

    public override void Init()
    {
        base.Init();
        InitMsgListener();
        InitEvent();
    }

    private void InitMsgListener()
    {
        MsgRouter.instance.AddMsgListener<MsgResponseHolyBookList>(OnMsgResponseHolyBookList);
        MsgRouter.instance.AddMsgListener<MsgResponseActivateHolyBook>(OnMsgResponseActivateHolyBook);
    }

    private void InitEvent()
    {
        // The book list is requested as soon as the player's own character is created, so the map
        // is filled before the first query.
        EventManager.Regist(EventEnum.selfPlayerCreated, InitSelf);

        EventManager.Regist(EventEnum.OnTaskItemFinish,OnTaskSubmitFinish);

        EventManager.Regist(EventEnum.OnTaskItemInfoUpdate, OnTaskItemInfoUpdate);
    }

    #region msg

    public void GetMsgRequestHolyBookList()
    {
        MsgRequestHolyBookList msg = new MsgRequestHolyBookList();
        NetManager.SendMsg(msg);
    }

    private void OnMsgResponseHolyBookList(Msg m, BaseConnector connector)
    {
        MsgResponseHolyBookList msg = m as MsgResponseHolyBookList;
        // The map is rebuilt from each full list rather than merged; a repeated book_id in one
        // response would make Dictionary.Add throw.
        _bookDataDic.Clear();
        for (int i = 0; i < msg.book_list.Count; i++)
        {
            _bookDataDic.Add(msg.book_list[i].book_id,msg.book_list[i].state);
        }

        EventManager.Send(EventEnum.OnGodBookDataUpdate);
    }

    public void DoMsgRequestActivateHolyBook(int bookId)
    {
        MsgRequestActivateHolyBook msg = new MsgRequestActivateHolyBook();
        msg.book_id = bookId;
        NetManager.SendMsg(msg);
    }

    private void OnMsgResponseActivateHolyBook(Msg m, BaseConnector connector)
    {
        MsgResponseActivateHolyBook msg = m as MsgResponseActivateHolyBook;
        // Only result 1 is handled. On success the book is marked activated locally, with no new
        // list request, and listeners are told to refresh.
        if (msg.result == 1)
        {
            int bookId = msg.book_id;
            ViewManager.Get<WndSkillLearn>().IsVisible = false;

            ViewManager.Get<WndGodBookSuc>().Show(bookId);

            if (_bookDataDic.ContainsKey(bookId))
            {
                _bookDataDic[bookId] = 1;
            }
            else
            {
                _bookDataDic.Add(bookId, 1);
            }
            
            EventManager.Send(EventEnum.OnGodBookDataUpdate);
        }
    }

    #endregion

    private void InitSelf(object obj)
    {
        GetMsgRequestHolyBookList();
    }

    private void OnTaskSubmitFinish(object obj)
    {
        // Finished tasks only trigger a refresh while the skill window is visible.
        if (ViewManager.Get<WndSkillLearn>().IsVisible)
        {
            EventManager.Send(EventEnum.OnGodBookDataUpdate);
        }
    }

    private void OnTaskItemInfoUpdate(object obj)
    {
        // The event payload must be a boxed int task id; only holy book tasks cause a refresh.
        int taskId = (int) obj;
        if (TaskConst.IsGodBookTask(taskId))
        {
            EventManager.Send(EventEnum.OnGodBookDataUpdate);
        }
    }

    /// <summary>
    /// Scans every ConfigHolybook row and stops at the first one needing a red point.
    /// </summary>
    public bool IsGodBookRedPointAll()
    {
        bool isShow = false;
        var godBooks = ConfigManager.GetConfigs<ConfigHolybook>();
        for (int i = 0; i < godBooks.Count; i++)
        {
            ConfigHolybook item = godBooks[i] as ConfigHolybook;

            if (IsGodBookRedPointOne(item.ID))
            {
                isShow = true;
                break;
            }
        }
        return isShow;
    }

    /// <summary>
    /// A missing config row means closed. The level check comes before the prerequisite check, so
    /// with showTip only the first unmet reason is shown.
    /// </summary>
    public bool IsGodBookOpen(int bookId, bool showTip = false)
    {
        var bookData = ConfigManager.GetConfig<ConfigHolybook>(bookId);
        if (bookData == null)
        {
            return false;
        }

        if (bookData.LevelLimit > RoleControl.MainRole.RoleBaseData.SyncData.player.level)
        {
            if (showTip)
            {
                QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000263), bookData.LevelLimit));
            }
            return false;
        }
        int parentId = bookData.PreHolyBook;
        // A PreHolyBook of 0 or less means no prerequisite; otherwise that book must be activated.
        if (bookData.PreHolyBook > 0 && !IsGodBookAleadyGot(bookData.PreHolyBook))
        {
            if (showTip)
            {
                ConfigHolybook parentBook = ConfigManager.GetConfig<ConfigHolybook>(bookData.PreHolyBook);
                QuickTips.ShowMsg(string.Format("需要激活{0}", parentBook.BookName));
            }
            return false;
        }

        return true;
    }

    /// <summary>
    /// Returns true only for an open, not yet activated book that is either fully obtainable or has
    /// at least one condition task currently in the CAN_COMPLETE state.
    /// </summary>
    public bool IsGodBookRedPointOne(int bookId)
    {
        bool isShow = false;

        if (!IsGodBookOpen(bookId, false))
        {
            return false;
        }

        if (IsGodBookAleadyGot(bookId))
        {
            return false;
        }

        if (IsGodBookCanGet(bookId))
        {
            return true;
        }

        List<ConfigBase> godBookInfos = ConfigManager.GetConfigs<ConfigHolybookinfo>();

        for (int j = 0; j < godBookInfos.Count; j++)
        {
            ConfigHolybookinfo subItem = godBookInfos[j] as ConfigHolybookinfo;
            if (subItem.HolyBookId == bookId)
            {
                if (ModelManager.Get<TaskModel>().taskItemInfoList.tasks.ContainsKey(subItem.TaskId))
                {
                    TaskItemInfo taskInfo = ModelManager.Get<TaskModel>().taskItemInfoList.tasks[subItem.TaskId];
                    if (taskInfo.TaskState == TaskItemInfo.CAN_COMPLETE)
                    {
                        isShow = true;
                        break;
                    }
                }
            }
        }

        return isShow;
    }


    public bool IsGodBookAleadyGot(int bookId)
    {
        bool isGot = false;
        if (_bookDataDic.ContainsKey(bookId) && _bookDataDic[bookId] == 1)
        {
            isGot = true;
        }

        return isGot;
    }

    /// <summary>
    /// Counts the condition rows for this book and how many of their tasks TaskModel reports
    /// finished. With three rows and two finished, 2 != 3 gives false. A book with no rows gives 0
    /// == 0, so it counts as obtainable.
    /// </summary>
    public bool IsGodBookCanGet(int bookId)
    {
        int totalFinishCount = 0;
        int totalCount = 0;

        List<ConfigBase> godBookInfos = ConfigManager.GetConfigs<ConfigHolybookinfo>();
        for (int i = 0; i < godBookInfos.Count; i++)
        {
            ConfigHolybookinfo item = godBookInfos[i] as ConfigHolybookinfo;

            if (item.HolyBookId == bookId)
            {
                totalCount++;

                if (ModelManager.Get<TaskModel>().IsFinishTask(item.TaskId))
                {
                    totalFinishCount++;
                }
            }
        }

        return totalFinishCount == totalCount;
    }

}
