/*
 * Sends matrix-related requests to the server and turns changes in the main role's synced player
 * data into events. Init subscribes to selfPlayerCreated, so the sync callbacks are attached only
 * when that event fires. At that point add, update and delete callbacks go on the player's refines
 * map, and a field callback goes on "matrix". OnItemInfoChange then runs once to load the current
 * refines into MatrixModel.
 */
using game_common.net_msg;
using ProtoBuf;
using UnityEngine;

public class MatrixControl : ControlBase
{
    /// <summary>
    /// Receives the full refines map each time OnItemInfoChange runs; fetched once in Init.
    /// </summary>
    private MatrixModel m_matrixModel;

    public override void Init()
    {
        base.Init();

        RegistListener();
 
        m_matrixModel = ModelManager.Get<MatrixModel>();
        EventManager.Regist(EventEnum.selfPlayerCreated, SelfPlayerCreated);
    }

    public override void Update()
    {
    }

    public override void ClearOnChangeRole() 
    {
    }

    //注册收到网络消息的监听
    public void RegistListener()
    {
    }

    public void RequestMatrixUpLevel()
    {
        var msg = new MsgRequestMatrixUpLevel();
        NetManager.SendMsg(msg);
    }

    public void RequestMatrixTrans(int matrixId)
    {
        var msg = new MsgRequestMatrixTrans { matrix_id = matrixId };
        NetManager.SendMsg(msg);
    }

    public void RequestChangeMatrix(int matrixId, int from)
    {
        var msg = new MsgRequestChangeMatrix
        {
            matrix_id = matrixId,
            from = from
        };
        
		NetManager.SendMsg(msg);
    }
    
    public  void  RequestHuanLingUp(int itemId,int count )
    {
        var msg = new MsgRequestRefine
        {
            item_id = itemId,
            num = count
        };
        
        NetManager.SendMsg(msg);
    }
    
   private void  SelfPlayerCreated(object obj)
    {
        if(RoleControl.MainRole.RoleBaseData!=null && RoleControl.MainRole.RoleBaseData.SyncData!=null)
        {
            if(RoleControl.MainRole.RoleBaseData.SyncData.player != null && RoleControl.MainRole.RoleBaseData.SyncData.player.refines !=null)
            {
                // One handler for add, update and delete, because it ignores which entry changed
                // and reloads the whole map into the model.
                RoleControl.MainRole.RoleBaseData.SyncData.player.refines.AddOnAddCallBack(OnItemInfoChange);
                RoleControl.MainRole.RoleBaseData.SyncData.player.refines.AddOnUpdateCallBack(OnItemInfoChange);
                RoleControl.MainRole.RoleBaseData.SyncData.player.refines.AddOnDelCallBack(OnItemInfoChange);
            }
        }

        if (RoleControl.MainRole.RoleBaseData != null && RoleControl.MainRole.RoleBaseData.SyncData != null
                                                      && RoleControl.MainRole.RoleBaseData.SyncData.player != null)
        {
			// The refines branch above applies the same player null check.
			RoleControl.MainRole.RoleBaseData.SyncData.player.RegisterFieldUpdateCallBack("matrix",OnMatrixDetailInfoUpdate);

            // Seeding call with null key and value, which the handler never reads, so the model
            // holds current data before any change arrives.
            OnItemInfoChange(null,null);
        }

    }
    
    private void OnItemInfoChange(object key, object value)
    {
        game_common.net_msg.SyncMap map = RoleControl.SelfData.SyncData.player.refines;
        if (map != null)
            m_matrixModel.UpdateHuanLingDynamicData(map);

        // Sent even when the map is null, so listeners are still told to refresh.
        EventManager.Send(EventEnum.OnMatrixItemUseUpdate, null);
    }

	void OnMatrixDetailInfoUpdate()
	{
		// Carries no payload; listeners must read the matrix data themselves.
		EventManager.Send(EventEnum.OnMatrixDetailUpdate,null);
	}
}
