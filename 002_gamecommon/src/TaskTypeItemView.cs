/*
 * Drives one collapsible task-category block in the task window: a header button over a grid of
 * pooled TitleItemView rows, one row per task that passes FilterTask. The constructor adds a
 * BoxCollider to the root, binds the child widgets, and builds the rows through UpdateView. The
 * collider's y size stands for the block's height, read back through Height: just the header when
 * collapsed, or header plus active rows when expanded. The header click toggles SetState and then
 * calls WndTask.Reposition. A row click raises OnClick, moves the row highlight, and writes the
 * chosen task to TaskModel.curSelectedTaskInfo.
 */
using UnityEngine.UI;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 代表一个任务分类的视图
/// </summary>
public class TaskTypeItemView
{
    private GameObject _go;
    /// <summary>
    /// 任务分类标题，如治安等
    /// </summary>
    private Button _headBtn;
    private Text _titleText;
    /// <summary>
    /// 调整按钮状态的图片，比如点击的时候箭头初话或者背景改变等等
    /// </summary>
    private Image _headBtnHightLightImg;
    /// <summary>
    /// 当按钮点击的时候要隐藏的图片
    /// </summary>
    private Image _selectedHideImg;
    private Image _notSelectedHideImg;
    private BoxCollider _boxCollider;//利用boxCollider控制UIPanel的滚动距离
    /// <summary>
    /// 放置标题的容器，用于显示和隐藏的时候设置位置
    /// </summary>
    private GameObject _gridItemGo;
    private GameObject _itemGo;

    /// <summary>
    /// Row that is highlighted now. It stays null until a row is clicked or Selected(true) picks
    /// the first row, and it is kept after deselection.
    /// </summary>
    private TitleItemView _curTitleItemView = null;
    /// <summary>
    /// 标题列表
    /// </summary>
    private List<TitleItemView> _titleItemViewList = new List<TitleItemView>();

    /// <summary>
    /// Holds the caller's list reference as given. The constructor and the Info setter replace it,
    /// and UpdateView reads it afresh each time.
    /// </summary>
    private List<TaskItemInfo> _subTaskInfoList = new List<TaskItemInfo>();

    /// <summary>
    /// 当前按钮的状态
    /// </summary>
    private HeaderBtnState _headerBtnState;

    /// <summary>
    /// Raised with this block whenever one of its rows is clicked, before the block changes its own
    /// row selection.
    /// </summary>
    public System.Action<TaskTypeItemView> OnClick;

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="go">当前这个应为实例化的go</param>
    /// <param name="subTaskInfoList">任务列表</param>
    public TaskTypeItemView(GameObject go, List<TaskItemInfo> subTaskInfoList)
    {
        _go = go;
        // The collider has to exist before InitView runs, because UpdateView at the end of
        // InitView writes its size and would hit a null reference otherwise.
        _boxCollider = _go.AddComponent<BoxCollider>();
        _subTaskInfoList = subTaskInfoList;
        InitView();
        InitEvent();
    }

    private void InitView()
    {
        _headBtn = UGUITools.GetComponent<Button>(_go, "btn");
        // The header button is the only control that expands or collapses the block.
        _headBtn.onClick.AddListener(BtnClickHandler);
        _titleText = UGUITools.GetComponent<Text>(_go, "btn/Text");
        _headBtnHightLightImg = UGUITools.GetComponent<Image>(_go, "btn/hightLight");
        _selectedHideImg = UGUITools.GetComponent<Image>(_go, "btn/selectedHide");
        _notSelectedHideImg = UGUITools.GetComponent<Image>(_go, "btn/notSelectedHide");
        // The highlight image starts hidden, but its rect height still serves as the header height
        // in every collider size calculation.
        _headBtnHightLightImg.gameObject.SetActive(false);
        _gridItemGo = UGUITools.Find(_go, "tiltleGrid");
        // Template row that UGUITools.AddChild clones under the grid whenever the pool needs
        // another row.
        _itemGo = UGUITools.Find(_go, "tiltleGrid/item");

        UpdateView();
    }

    private void InitEvent()
    {

    }

    /// <summary>
    /// Predicate for FindAll. It rejects a task only when its template's SubTaskType is
    /// HERO_PRIEST_COMPETITION and the current scene is not the hero battlefield, so tasks with a
    /// null taskTemplate always pass.
    /// </summary>
    private bool FilterTask(TaskItemInfo tasktemp)
    {
        if (tasktemp.taskTemplate != null)
        {
            if (tasktemp.taskTemplate.SubTaskType == (int)TaskType.HERO_PRIEST_COMPETITION)
            {
                if (!SceneControl.IsHeroBattleFieldScene)
                {
                    return false;
                }
            }
        }

        return true;
    }

    /// <summary>
    /// 刷新UI显示
    /// </summary>
    private void UpdateView()
    {
        List<TaskItemInfo> tempList = _subTaskInfoList.FindAll(FilterTask);
        if (tempList != null && tempList.Count > 0)
        {
            // The category title comes from the first remaining task's ShowTabType. If every task
            // is filtered out, the title keeps its previous text.
            _titleText.text = TaskConst.TaskTitle[tempList[0].taskTemplate.ShowTabType];
        }

        int i;
        // Rows are reused by index. With 5 pooled rows and 3 tasks, rows 0–2 are reactivated and
        // rebound and rows 3–4 are hidden below. With 3 pooled rows and 5 tasks, rows 0–2 are
        // rebound and two new rows are cloned.
        for (i = 0; i < tempList.Count; i++)
        {
            if (_titleItemViewList.Count > i)
            {
                _titleItemViewList[i].Active = true;
                _titleItemViewList[i].Info = tempList[i];
            }
            else
            {
                GameObject go = UGUITools.AddChild(_gridItemGo, _itemGo);
                TitleItemView view = new TitleItemView(go);
                view.Info = tempList[i];
                view.OnClick = TitleItemViewClickHandler;
                _titleItemViewList.Add(view);
            }
        }

        if (tempList.Count < _titleItemViewList.Count)
        {
            for (i = tempList.Count; i < _titleItemViewList.Count; i++)
            {
                _titleItemViewList[i].Active = false;
            }
        }

        float height;
        // Example: header 60, row height 40 and 3 active rows give 60 + 3 × 40 = 180 when
        // expanded, or 60 when collapsed. Width stays 200 and depth stays 0.
        if (_gridItemGo.activeSelf)
        {
            if (_titleItemViewList == null || _titleItemViewList.Count == 0)
            {
                height = _headBtnHightLightImg.rectTransform.rect.height;
            }
            else
            {
                // Uses the first pooled row's height for every active row.
                height = _headBtnHightLightImg.rectTransform.rect.height + _titleItemViewList.FindAll(FindActiveItem).Count * _titleItemViewList[0].height;
            }
        }
        else
        {
            height = _headBtnHightLightImg.rectTransform.rect.height;
        }

        _boxCollider.size = new Vector3(200, height, 0);

    }

    /// <summary>
    /// Hides each row whose task id equals the boxed int in data. The collider size is left as it
    /// was until the next UpdateView or SetState.
    /// </summary>
    private void OnTaskRemove(object data)
    {
        int id = (int)data;
        for (int i = 0; i < _titleItemViewList.Count; i++)
        {
            if (_titleItemViewList[i].Info.taskId == id)
            {
                _titleItemViewList[i].Active = false;
            }
        }
    }

    private bool FindActiveItem(TitleItemView itemView)
    {
        return itemView.Active;
    }

    private void BtnClickHandler()
    {
        // Flips between Hide and Show. Reposition is called only after SetState has resized the
        // collider.
        HeaderBtnState state = _headerBtnState == HeaderBtnState.Hide ? HeaderBtnState.Show : HeaderBtnState.Hide;
        SetState(state);
        ViewManager.Get<WndTask>().Reposition();
    }

    private void TitleItemViewClickHandler(TitleItemView itemView)
    {
        // The parent is notified before the previous row is un-highlighted and the clicked one is
        // highlighted.
        if (OnClick != null)
        {
            OnClick(this);
        }
        if (_curTitleItemView != null)
        {
            _curTitleItemView.Selected(false);
        }
        _curTitleItemView = itemView;
        _curTitleItemView.Selected(true);
        //标记一下这个在切换面板的时候作为参考
        ModelManager.Get<TaskModel>().curSelectedTaskInfo = _curTitleItemView.Info;
    }

    /// <summary>
    /// 标记当前标题的选中状态
    /// </summary>
    /// <param name="value"></param>
    public void Selected(bool value)
    {
        // True shows the highlight and selectedHide images and hides notSelectedHide; false does
        // the reverse.
        _headBtnHightLightImg.gameObject.SetActive(value);
        _selectedHideImg.gameObject.SetActive(value);
        _notSelectedHideImg.gameObject.SetActive(!value);
        if (value)//第一个menu（主线任务）默认选中第一个子类
        {
            // With no rows it returns after the image toggles, so the title color and the model
            // entry stay unchanged.
            if (_titleItemViewList == null || _titleItemViewList.Count == 0)
            {
                return;
            }
            _titleText.color = ColorUtil.Colors[(int)ColorType.Blue2];
            // Selecting the category always resets to row 0, whatever row was chosen before.
            _curTitleItemView = _titleItemViewList[0];
            _curTitleItemView.Selected(true);
        }
        else
        {
            // Only the highlight is cleared. _curTitleItemView is kept, so the model write below
            // still records that row.
            if (_curTitleItemView != null)
            {
                _curTitleItemView.Selected(false);
            }
            _titleText.color = ColorUtil.Colors[(int)ColorType.Purple0];
        }

        //标记一下这个在切换面板的时候作为参考
        if (_curTitleItemView != null)
        {
            ModelManager.Get<TaskModel>().curSelectedTaskInfo = _curTitleItemView.Info;
        }
    }

    /// <summary>
    /// 设置当前分类的状态，比如箭头展开或者隐藏
    /// </summary>
    /// <param name="state"></param>
    public void SetState(HeaderBtnState state)
    {
        // Hide shrinks the collider to the header height, hides the grid and sets both arrow
        // images to rotation 0. Show computes the expanded height, shows the grid and flips the
        // arrows 180° around x.
        _headerBtnState = state;
        if (state == HeaderBtnState.Hide)
        {
            _boxCollider.size = new Vector3(200, _headBtnHightLightImg.rectTransform.rect.height, 0);
            _gridItemGo.SetActive(false);
            //箭头状态
            _notSelectedHideImg.rectTransform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
            _selectedHideImg.rectTransform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
        }
        else
        {
            float height;
            if (_titleItemViewList == null || _titleItemViewList.Count == 0)
            {
                height = _headBtnHightLightImg.rectTransform.rect.height;
            }
            else
            {
                // Like UpdateView, this counts only active pooled items, so the expanded height
                // matches the visible content.
                height = _headBtnHightLightImg.rectTransform.rect.height + _titleItemViewList[0].height * _titleItemViewList.FindAll(FindActiveItem).Count;
            }

            _boxCollider.size = new Vector3(200, height, 0);
            _gridItemGo.SetActive(true);
            //箭头状态
            _notSelectedHideImg.rectTransform.localRotation = Quaternion.Euler(new Vector3(180, 0, 0));
            _selectedHideImg.rectTransform.localRotation = Quaternion.Euler(new Vector3(180, 0, 0));
        }
    }

    public List<TaskItemInfo> Info
    {
        // Assigning a new list rebuilds the rows and the collider height at once.
        set
        {
            _subTaskInfoList = value;
            UpdateView();
        }
        get { return _subTaskInfoList; }
    }

    /// <summary>
    /// Reflects whichever of UpdateView or SetState last wrote the collider size.
    /// </summary>
    public float Height { get { return _boxCollider.size.y; } }

    public GameObject Go { get { return _go; } }

    /// <summary>
    /// With a null root, setting is ignored and reading returns false.
    /// </summary>
    public bool Active
    {
        set
        {
            if (_go == null)
            {
                return;
            }
            _go.SetActive(value);
        }
        get
        {
            if (_go == null)
            {
                return false;
            }
            return _go.activeSelf;
        }
    }
}
