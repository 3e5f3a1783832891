/*
 * Drives one square of the chess board. It knows its grid coordinates, draws a checkerboard
 * background and highlight states, and animates a piece moving to another square. PlayChess turns
 * the piece and aims the tween from this square's display to the target's. OnMoveEndToPlayAction
 * then plays an attack or hit clip whose end callback, PlayRun, starts the tween. When the tween
 * finishes, OnMoveEnd checks ChessGameModel's newChess and oldChess against the target square, and
 * either clears both pieces, swaps the two squares' ChessmenData objects, or loads the result onto
 * the target. targetChess and isMoving hold the move in flight between these calls.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using game_common;
using game_common.net_msg;

public class ChessmenUI : BaseItemView
{
    //棋子数据
    public ChessmenData chessmenData = new ChessmenData();
    public int intx;     //数据上对象x坐标
    public int inty;     //数据上对象y坐标
    /// <summary>
    /// Copied from ChessInfo.code in SetChessData.
    /// </summary>
    public int intXYCode;//拿到xy比遍历快
    private Text txtname;    //调试用显示信息
    private GameObject _highLightMovableArea;//如果这个位置是可走的点  那么就把他的底图变黄
    private GameObject _goItemDisplay;  //模型展示
    private GameObject bg_style0;       //背景图进行斑点式的变色1
    private GameObject bg_style1;       //背景图进行斑点式的变色2

    /// <summary>
    /// bxm must be set before InitView, which reads every child from it.
    /// </summary>
    public ChessmenUI(GameObject go, int _intx, int _inty)
        : base(go, null)
    {
        intx = _intx;
        inty = _inty;
        bxm = go;
        InitView();

        // The label starts out showing the square's coordinates. It is the same Text that
        // ChessmenData later clears on reset.
        txtname.text = "[" + _intx + "],[" + _inty + "]";

        //设置偶数的地方

        if ((_inty % 2) == 0)
        {
			// Squares whose x and y have the same parity hide skillBg0, and the others hide
			// skillBg1, which gives a checkerboard. For example, (2,4) and (3,5) keep skillBg1,
			// while (3,4) and (2,5) keep skillBg0.
			if ((_intx % 2) == 0)
			{
				bg_style0.SetActive(false);
			}else
            {
                bg_style1.SetActive(false);
            }
		}else
		{
			if ((_intx % 2) == 1)
			{
				bg_style0.SetActive(false);
			}else
			{
                bg_style1.SetActive(false);
			}
        }

    }

    protected override void InitView()
    {
        base.InitView();
        // _highLight is inherited and marks the selected square, while _highLightMovableArea marks
        // squares that can be reached.
        _highLight = UGUITools.GetComponent<Image>(bxm, "bg/hightLight");

        bg_style0 = GetGameObject("bg/skillBg0");
        bg_style1 = GetGameObject("bg/skillBg1");
        
        _goItemDisplay = GetGameObject("display");

        txtname = UGUITools.GetComponent<Text>(_goItemDisplay, "name0");
        txtname.rectTransform.anchoredPosition = new Vector2(0, -85);

        // The tween lives on the display object, which also holds the label, so the model and
        // label move together.
        chessmenData.tw = _goItemDisplay.AddComponent<TweenUIPosition>();
        chessmenData.tw.enabled = false;
        chessmenData.lbl = txtname;

        _highLightMovableArea = GetGameObject("bg/hightLight1");
        _highLightMovableArea.SetActive(false);
        Selected(false);
    }

    /// <summary>
    /// 设置高亮底层的选择
    /// </summary>
    /// <param name="IsSelected">是否选定</param>
    /// <param name="highlightType">高亮的类型  0可到达  1被选中</param>
    /// <param name="Chessty">如果是被选中的类型  传目标的信息</param>
	public void HighLightItemOrMovableArea(bool IsSelected,int highlightType = 0, ChessTypeState Chessty= ChessTypeState.empty)
    {
        // Type 1 with IsSelected lights the selection frame. Type 0 lights the reachable mark
        // unless this square holds a piece of the same side as Chessty, and an empty Chessty
        // always lights it. Example: moving a mine piece lights empty and enemy squares but not
        // other mine squares. Any call with IsSelected false clears both marks.
        bool isHighLightItem;
        bool isHighLightMarkCanMove;
        if (IsSelected && highlightType == 1) 
        {
            isHighLightItem= true;
        }else
        {
            isHighLightItem = false;
        }
        //如果是请求可走  并且该请求信息不是自己就需要高亮显示  
        if(IsSelected && highlightType == 0 && (Chessty != chessmenData.CurSide || Chessty == ChessTypeState.empty))
        {
            isHighLightMarkCanMove = true;
        }else
        {
            isHighLightMarkCanMove = false;
        }

        // SetActive runs only when the state actually changes.
        if (_highLightMovableArea.activeSelf != isHighLightMarkCanMove)
        {
            _highLightMovableArea.SetActive(isHighLightMarkCanMove);
        }

        if (_highLight.gameObject.activeSelf != isHighLightItem)
        {
            _highLight.gameObject.SetActive(isHighLightItem);
        }
    
    }

    public bool isMoving;//动画进行中？
    ChessmenUI targetChess;

    /// <summary>
    /// 移动终点后 播放棋子外观动作
    /// </summary>
    void OnMoveEndToPlayAction()
    {
        // A mine piece attacking an enemy plays its own attack clip first. An enemy piece landing
        // on a mine piece makes the defender play its hit clip. In both cases PlayRun is the
        // completion callback, so the tween starts after the clip.
        if(chessmenData.CurSide == ChessTypeState.mine) //棋子是我
        {
            if(targetChess != null && targetChess.chessmenData != null && targetChess.chessmenData.CurSide == ChessTypeState.ememy)
            {//移动的点上有敌方棋子
                chessmenData.ATTRole(PlayRun);//每次动作播放完成的回调
            }else
            {
                PlayRun();
            }
        }else      //如果棋子是敌
        {
            if (targetChess != null && targetChess.chessmenData != null && targetChess.chessmenData.CurSide == ChessTypeState.mine)
            {//被攻击
                targetChess.chessmenData.BehurtRole(PlayRun);//每次动作播放完成的回调
            }else
            {
                PlayRun();
            }
        }
    }

    public void OnMoveEnd()
    {
        isMoving = false;

        ChessGameModel model = ModelManager.Get<ChessGameModel>();
        // During a logic check only isMoving is cleared; the board data is left untouched.
        if (model.isCheckIng)
        {
            //代表是播放逻辑验证的动作
            return;
        }
        if (targetChess == null)
        {
            Log.LogError("出错了MoveToTarget == null");
            return;
        }
        if (model.newChess == null || model.oldChess == null)
        {
            Log.LogError("出错了model.newChess == null   model.oldChess= null  或者数据验证后的数据还未返回");
            return;
        }

        //如果原棋子和新装棋子都为0 则表明他们因为抵消而死亡了
        if (model.newChess.chessmen == model.oldChess.chessmen && model.newChess.chessmen == 0)
        {
            //抵消的动作
            //播放爆炸的特效于攻击者的位置并且 移动自己棋子回到原位
            ViewManager.Get<WndChessGame>().PlayPao(targetChess.chessmenData.tw.transform.position);
            targetChess.chessmenData.ResetEmpty(true);

            // Putting the display back at tw.from returns the model to this square before the
            // square is cleared.
            chessmenData.tw.transform.localPosition = chessmenData.tw.from;
            //自己棋子还原原位  然后修改为自己的数据
            chessmenData.ResetEmpty(true);
        }
        else if (targetChess != null && model.newChess.chessmen != targetChess.chessmenData.ChessInfo.chessmen)
        {//进行交换
            // Swap case, where the result differs from what the target holds. The mover's whole
            // ChessmenData (model, tween and label) becomes the target's. The target's former data
            // gets chessmenData.tw.from as its position, is reset and loaded with oldChess, and
            // becomes this square's data.
            ChessmenData tempChess = targetChess.chessmenData;
            targetChess.chessmenData = chessmenData;                            //目标对象换上移动过来的棋子
            targetChess.chessmenData.ChessInfo = model.newChess;
            targetChess.chessmenData.IdleRole();                             //目标对象接受新的棋子

            tempChess.tw.transform.localPosition = chessmenData.tw.from;                    //旧对象移动原位
            tempChess.ResetEmpty(true);                                             //旧对象重置
            tempChess.ChessInfo = model.oldChess;                               //防止数据不对的情况  再传一次初始化
            chessmenData = tempChess;
        }
        else
        {//不交换的情况
            // Here the target already holds the expected piece. The mover's display returns to its
            // start and its data is cleared, while the target is given newChess again and set to
            // idle.
            chessmenData.tw.transform.localPosition = chessmenData.tw.from;                    //旧对象移动原位
            chessmenData.ResetEmpty(true);                                          //重置
            targetChess.chessmenData.ChessInfo = model.newChess;                               //防止数据不对的情况  再传一次初始化
            targetChess.chessmenData.IdleRole();                             //目标对象接受新的棋子
        }

        // Runs only after a completed move, never after the early returns above.
        if (PlayChessEndcallBack != null)
        {
            PlayChessEndcallBack();
        }
        targetChess = null;
    }

    /// <summary>
    /// Ends a move without using the server result. Both squares are cleared and the mover's
    /// display returns to its start.
    /// </summary>
    public void OnAllEndToMoveEnd()
    {
        isMoving = false;
        if (targetChess == null) return;

        targetChess.chessmenData.ResetEmpty(true);           //移动后的棋子 换到他的数据上来了so需要重置
        chessmenData.tw.transform.localPosition = chessmenData.tw.from;                    //旧对象移动原位
        chessmenData.ResetEmpty(true);                                          //重置
        targetChess = null;
    }

    //播放移动到目标点去的动作的时候回调
    void PlayRun()
    {
        // Registers OnMoveEnd for this run, then restarts the tween from its from value.
        chessmenData.tw.SetFinishedCallback(OnMoveEnd);
        chessmenData.tw.enabled = true;
        chessmenData.tw.ResetToBeginning();
        chessmenData.RunRole();
    }

    public System.Action PlayChessEndcallBack;      //每col移动动作完成的回调

    /// <summary>
    /// Starts a move from this square to _MoveToTarget. This square's model must be loaded, because
    /// the face-direction step uses it directly. The tween runs for a duration of 1.5, from this
    /// display's current local position to the target display's local position.
    /// </summary>
    public void PlayChess(ChessmenUI _MoveToTarget)
    {
        isMoving = true;

        ChessmenUI _forceMoveChess = _MoveToTarget;                            //goAlsoMove移动的目标  移动的动画结束后  交换两者的数据

        AdjustChessmenFaceDirection(_forceMoveChess);

        targetChess = _forceMoveChess;

        chessmenData.targetPos = targetChess.chessmenData.tw.transform.localPosition;         //移动的点

        chessmenData.tw.duration = 1.5f;
        chessmenData.tw.from = chessmenData.tw.transform.localPosition;         //移动到下棋子头上来了  from：我的位置  to将变化
        chessmenData.tw.to = chessmenData.targetPos;

        OnMoveEndToPlayAction();
    }

    void AdjustChessmenFaceDirection(ChessmenUI _forceMoveChess)
    {
        // x takes priority over y. A target at larger x turns the model to 315 whatever its y;
        // larger y gives 45, smaller x 135 and smaller y 225. A target on the same square leaves
        // the rotation unchanged.
        if (_forceMoveChess.intx > intx)
	    {
            chessmenData._uiModel._uiModel.ModeRotate(315);
	    }
	    else if(_forceMoveChess.inty > inty)
	    {
            chessmenData._uiModel._uiModel.ModeRotate(45);
	    }
	    else if (_forceMoveChess.intx < intx)
	    {
            chessmenData._uiModel._uiModel.ModeRotate(135);
	    }
	    else if (_forceMoveChess.inty < inty)
	    {
            chessmenData._uiModel._uiModel.ModeRotate(225);
	    }
    }

    public void ResetData()
    {
        // SetModel(0) clears the resource id. On a square that never loaded a model, _resId is
        // already 0, so nothing happens.
        chessmenData.ResetEmpty();
        SetModel(0, 1f);
    }

    public void SetChessData(ChessInfo info)//index
    {
        intXYCode = info.code;
        //0 是空棋判断
        if (info.chessmen == 0)
        {
            chessmenData.CurSide = ChessTypeState.empty;
        }
        else if (info.chessmen < 100)//是我们操作的棋子
        {
            // Values 1 to 7 count as red and the rest below 100 as blue, and the side is mine when
            // it matches ChessGameModel.myChessSide. Example: chessmen 9 is blue, so it is mine
            // only for a blue player. Values of 100 and up are always treated as enemy.
            ChessReadAndBlue  curChessSide = ChessReadAndBlue.blue;
            if (info.chessmen <= 7) curChessSide = ChessReadAndBlue.red;

            //我的棋子是不是对应服务器板的棋子较的人 如果是 我的棋子  如果不是 敌人的棋子
            if (curChessSide == ModelManager.Get<ChessGameModel>().myChessSide) chessmenData.CurSide = ChessTypeState.mine;
            else chessmenData.CurSide = ChessTypeState.ememy;

        }
        else//100是死方
        {
            chessmenData.CurSide = ChessTypeState.ememy;
        }

        chessmenData.ChessInfo = info;

    }

    private int _resId;
    private void SetModel(int resId, float scaleUI)
    {
        // Skips all work when the same resource id is already shown. The first call creates the
        // DyeRoleDisplay, and later calls dispose its contents before loading. A resId of 0 leaves
        // the display empty.
        if (_resId == resId)
            return;

        _resId = resId;

        if (chessmenData._uiModel != null)
        {
            chessmenData._uiModel.Dispose();
        }
        else
        {
            chessmenData._uiModel = new DyeRoleDisplay(_goItemDisplay);
        }

        if (resId == 0)
        {
            return;
        }

        DyeData dyeData = new DyeData();

        chessmenData._uiModel.ReAddModelThenDye(dyeData, _resId, 0, 15, null, 320, 240,
            new Vector3(0f, 0f,0f), scaleUI, true, 0);
    }

    /// <summary>
    /// After this chessmenData is null, so the square must not be used again.
    /// </summary>
    public override void Dispose()
    {
        chessmenData.Dispose();
        chessmenData = null;
    }

}
