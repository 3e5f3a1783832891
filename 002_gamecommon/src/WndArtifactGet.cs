/*
 * Presents the level-1 artifact when the player obtains it. It shows the artifact name, career and
 * description texts, converted with Util.ConvertToVerticalStr, along with a 3D model and a get
 * button. Pressing the button, or letting the countdown on it reach zero, commits the related
 * guide step or main task and hides the window. OnShow fills everything through SetData, which
 * also starts the countdown; OnHide releases the model and stops the timer.
 */
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class WndArtifactGet:WndBase
{
    /*------------------UI----------------------*/
    private Button _closeBtn;
    private GameObject _contentPanel;
    private GameObject _leftPanel;
    private GameObject _centerPanel;

    private Text _gangNameText;
    private Text _artifactNameText;
    private Text _descText1;
    private Text _descText2;
    private GameObject _weaponPosGo;
    private Button _getBtn;
    private Text _getText;
    /*-------------------Data-------------------*/
    private UIComModel _uiModel;

    private ArtifactModel _artifactModel;
    private ConfigArtifactupgrade _baseData;
    /// <summary>
    /// Remaining count shown on the get button, lowered by one on each timer tick.
    /// </summary>
    private int _leftTime = 0;
    private Timer _timer=new Timer();
    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
        wndType = WndType.NeedBg;
        _artifactModel = ModelManager.Get<ArtifactModel>();
    }

    protected override void InitUI()
    {
        base.InitUI();
        InitView();
    }

    public void InitView()
    {
        _contentPanel = Search(_go, "content");

        InitLeftPanel();
        InitCenterPanel();
    }

    public void InitLeftPanel()
    {
        _leftPanel = m_uiHelper.Search(_contentPanel, "leftPanel");
        _gangNameText = Search<Text>(_leftPanel, "gang");
        _artifactNameText = Search<Text>(_leftPanel, "weaponName");
        _descText1 = Search<Text>(_leftPanel, "desc1");
        _descText2 = Search<Text>(_leftPanel, "desc2");
    }

    public void InitCenterPanel()
    {
        _centerPanel = m_uiHelper.Search(_contentPanel, "centerPanel");
        _weaponPosGo = Search(_centerPanel, "weaponPos");

        _getBtn = Search<Button>(_centerPanel, "getBtn");
        _getBtn.onClick.AddListener((() =>
        {
            CommitTask();
            IsVisible = false;
        }));
        _getText = Search<Text>(_getBtn.gameObject, "Text");
    }

    private void CommitTask()
    {
        // In the guide scene, progress is reported through NewbieGuideModel. Elsewhere the main
        // task is finished only when it exists and is in the CAN_COMPLETE state.
        if (SceneControl.IsInGuideScene)
        {
            //提交完成任务
            ModelManager.Get<NewbieGuideModel>().ReqUpdateNewbieInfo(22,27);
        }
        else
        {
            TaskItemInfo taskInfo = ModelManager.Get<ArtifactModel>().GetArtifactTaskDynamicDataByTaskId(110005);//主线任务 获得神器
            if (taskInfo != null)
            {
                if (taskInfo.TaskState == TaskItemInfo.CAN_COMPLETE)
                {
                    ModelManager.Get<TaskModel>().RequestFinishTask(taskInfo.taskId, 0);
                }
            }
        }
    }

    private void SetWeaponModel(string weaponUrl)
    {
        if (_go != null)
        {
            // Any earlier model is released first, so repeated shows do not stack models under the
            // same anchor.
            DisposeUIModel();
            _uiModel = UGUITools.AddMissingComponent<UIComModel>(_weaponPosGo);
            _uiModel.SetParam(500, 500, new UnityEngine.Vector3(0, 0, 0));
            var scale = ModelManager.Get<ArtifactModel>().GetScale();
            Vector2 posInfo = ModelManager.Get<ArtifactModel>().GetPos();
            float roty = 0;
            float posz = -105;

            // The position is adjusted in the load callback, after the model exists. posInfo.x
            // picks the axis and posInfo.y gives its value: (2, 30) sets y to 30, and any code
            // other than 1 or 2 sets z.
            _uiModel.CreateModel(weaponUrl, 15, false, scale, false, () =>
            {
                Vector3 modelpos = _uiModel.GetPosition();
                if ((int) posInfo[0] == 1)
                {
                    modelpos.x = posInfo[1];
                }
                else if ((int) posInfo[0] == 2)
                {
                    modelpos.y = posInfo[1];
                }
                else
                {
                    modelpos.z = posInfo[1];
                }
                _uiModel.SetPosition(modelpos);
                //修改渲染队列，调整层级关系
                _artifactModel.ChangeRenderqueue(_uiModel.modelGo);
            }, posz, roty);
        }
    }
    private void DisposeUIModel()
    {
        if (_uiModel!=null)
        {
            _uiModel.Dispose();
            _uiModel = null;
        }
    }

    private void AddListener()
    {
        
    }

    private void RemoveListener()
    {
       
    }

    public void BeginTimer(int leftSecond)
    {
        _leftTime = leftSecond;
        _getText.text = string.Format(LanguageManager.GetWord(1000113),_leftTime);

        _timer.Stop();
        // Any running countdown is stopped before a new one is set. With BeginTimer(10) the text
        // shows 10, then 9 and so on; at 0 the timer stops, the window hides and the task is
        // committed.
        _timer.Set(1, i =>
        {
            _leftTime--;
            _getText.text = string.Format(LanguageManager.GetWord(1000113),_leftTime);
            if (_leftTime<=0)
            {
                EndTimer();
                IsVisible = false;
                CommitTask();
            }
        });
        _timer.Start();
    }

    public void EndTimer()
    {
        _timer.Stop();
        _leftTime = 0;
    }
    public void SetData()
    {
        _baseData = _artifactModel.GetArtifactDataByLevel(1) as ConfigArtifactupgrade;
        string weaponUrl = _artifactModel.GetWeaponModelUrl(_baseData.Display);
        SetWeaponModel(weaponUrl);
        var str = Util.ConvertToVerticalStr(_baseData.ArtifactName);
        _artifactNameText.text = str;

        var  gangCApcfg = ConfigManager.GetConfig<ConfigCareerinstroduce>(RoleControl.SelfData.CareerId);
       var  gangName = Util.ConvertToVerticalStr(gangCApcfg.career);
        _gangNameText.text = gangName;

        // Desc must hold at least two '/'-separated parts, one for each description text.
        var descArr = _baseData.Desc.Split('/');
        _descText1.text = Util.ConvertToVerticalStr(descArr[0]);
        _descText2.text = Util.ConvertToVerticalStr(descArr[1]);
        // Each show restarts a countdown of 10 steps.
        BeginTimer(10);
    }
    protected override void OnShow()
    {
        base.OnShow();
        AddListener();
        SetData();
        UIManager.Instance.HideWnd<WndAntiaddictionTimer>();
    }

    protected override void OnHide()
    {
        base.OnHide();
        RemoveListener();
        // Hiding releases the model and stops the timer, so the countdown does not keep running
        // after the window closes.
        DisposeUIModel();
        EndTimer();
    }

    public override void Dispose()
    {
        base.Dispose();
        RemoveListener();
        if (null != _uiModel)
        {
            Object.Destroy(_uiModel);
        }
        EndTimer();
        _timer.Dispose();
    }

}
