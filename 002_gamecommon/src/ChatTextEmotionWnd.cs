 	 

	
/// <summary>
/// Text emotion tab whose setup and refresh only call the base window.
/// </summary>
public class ChatTextEmotionWnd:BaseExtentionWnd
{
	 
	public override void InitView (UnityEngine.GameObject go)
	{
        base.InitView(go);
	}
	
	public override void UpdateView ()
	{
		base.UpdateView();
	}

    

}
