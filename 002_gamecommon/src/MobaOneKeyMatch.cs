/*
 * Runs a one-key arena match as a chain of guarded steps. Enter checks that the scene has finished
 * loading and that the model's status allows it. GotoMap enters the match map if needed and waits
 * for onSceneLoaded. GotoMobaPlay then starts the play and waits for a status update before
 * requesting matching. Each event handler unregisters itself on its first call, and _mobaplayID
 * carries the requested play across the waits.
 */
using game_common.net_msg;
public class MobaOneKeyMatch
{
	private MobaModel _model;
    private int _mobaplayID;
    public MobaOneKeyMatch(MobaModel model)
    {
        _model = model;
    }

    public void Enter( int mobaplayid )
    {
        // LoadProgress below 1 means the current scene is still loading, so the request is refused
        // with a tip.
        if (SceneControl.CurScene == null || SceneControl.CurScene.LoadProgress < 1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001547));
            return;
        }

        if (!_model.CanJoinMoba())
        {
            return;
        }

        if (MobaStatus.Matching == _model.Status)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001548));
            return;
        }

        // Only Idle or Start go on; Matching got its own tip above, and every other status gets
        // this one.
        if (MobaStatus.Idle != _model.Status && MobaStatus.Start != _model.Status)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001549));
            return;
        }
        _mobaplayID = mobaplayid;
        GotoMap();
    }

    private void GotoMap()
    {    
        if ( SceneConst.Scene_Enter_Moba != SceneControl.CurScene.SceneId )
        {
            // Registered before sending so the handler is already listening when the map's
            // scene-loaded event comes.
            EventManager.Regist(EventEnum.onSceneLoaded, OnSceneLoaded);
            MsgRequestEnterMobaMatchMap msgMobaMap = new MsgRequestEnterMobaMatchMap();
            NetManager.SendMsg(msgMobaMap);            
        }
        else
        {
            GotoMobaPlay();
        }        
    }

    void OnSceneLoaded(object obj)
    {
        EventManager.UnRegist(EventEnum.onSceneLoaded, OnSceneLoaded);
        GotoMobaPlay();
    }
    private void GotoMobaPlay()
    {
        // Idle starts a new arena play and matches once the status turns Start; a status that is
        // already Start matches at once. Any other status drops the request and resets the id.
        if (_mobaplayID > 0    && MobaStatus.Idle == _model.Status )
        {
            EventManager.Regist(EventEnum.MobaStatusUpdate, OnMobaStatusUpdate);
            _model.ReqStartMoba(_mobaplayID);
        }
        else if (_mobaplayID > 0 && MobaStatus.Start == _model.Status)
        {
            _mobaplayID = 0;
            _model.ReqStartMatch();
        }
        else
        {
            _mobaplayID = 0;            
            QuickTips.ShowMsg(LanguageManager.GetWord(1001550));
        }
    }
    void OnMobaStatusUpdate(object obj)
    {
        EventManager.UnRegist(EventEnum.MobaStatusUpdate, OnMobaStatusUpdate);
        // Matching is requested only if the update moved the status to Start; the id is cleared
        // either way, ending the chain.
        if (_mobaplayID > 0 && _model.Status == MobaStatus.Start)
        {
            _model.ReqStartMatch();
        }
        _mobaplayID = 0;        
    }
}
