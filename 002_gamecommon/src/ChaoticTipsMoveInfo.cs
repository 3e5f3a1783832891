/*
 * Animates one floating tip. Show places it at height 60 with its text. Update, called with the
 * elapsed time, raises it 200 units at speed 60 and fires callback once when under 30 units
 * remain. In the Update that ends the rise, removeCallback fires once, and any extra rise queued
 * by AddDistanceEx then plays out. Hide resets position and state for reuse.
 */
using UnityEngine;


public class ChaoticTipsMoveInfo
{
	static float DefalutSpeed = 60;
	public static float tipHeight = 30;
	private float moveDistance;
	public float moveDistanceEx;
	private float liveTime;
	//运动的速度
	private float speed;
	//运动到指定的额位置的时候，已经发送的标记(需要外界进行控制)
	public bool hasDispatch;
	public System.Action<ChaoticTipsMoveInfo> callback;
	public System.Action<ChaoticTipsMoveInfo> removeCallback;

	//当前使用显示的game object
	public GameObject target;
	
	
	public ChaoticTipsMoveInfo(GameObject go)
	{
		target = go;
		go.SetActive(false);
		Reset();
	}
	
	public void AddDistanceEx(float dis,int index)
	{
		// Raises the tip to at least tipHeight*index before queuing the extra distance; for
		// example, index 2 lifts it to 60.
		if (target.transform.localPosition.y < tipHeight*index) {
			target.transform.localPosition = new Vector3(0,tipHeight*index,0);
		}
		moveDistanceEx += dis;
	}
	
	public void Reset()
	{
		moveDistance = 200.0f;
		moveDistanceEx = 0.0f;
		speed = DefalutSpeed;
		liveTime = 0.0f;
		target.transform.localPosition = new Vector3(0,60.0f,0);
		hasDispatch = false;
	}
	
	public void Hide()
	{
		Reset();
		target.SetActive(false);
	}

	public void Show(string text, ChaoticTipsMoveInfo info)
	{
        float distance = 60.0f;
        if (info != null)
        {
            float height = info.target.transform.localPosition.y;
			// Returns without showing while the given tip sits below 75, which is 60 plus half of
			// 30.
			if (height < distance + tipHeight/2)
            {
                return;
            }
        }
		
		UnityEngine.UI.Text messageText = UGUITools.GetComponent<UnityEngine.UI.Text>(target, "messageText");
		messageText.text = text;
		messageText.rectTransform.sizeDelta = new Vector2(messageText.preferredWidth, messageText.preferredHeight);
		target.transform.localPosition = new Vector3(0,distance,0.0f);
		target.SetActive(true);	
	}
	
	public void Update(float delTime)
	{
		//移动阶段
		if(moveDistance> 0)
		{
			// For example, a delta time of 0.5 gives steps of 30. After six steps 20 remains,
			// which is under 30, so callback fires. The seventh step is clamped to 20, ending at
			// exactly 200.
			float distance = delTime*speed;
			moveDistance -= distance;
			if(moveDistance < 0)
			{
				distance += moveDistance;
			}
			target.transform.localPosition += new Vector3(0,distance,0.0f);
			//进入指定高度，开始调用
			if(moveDistance < tipHeight)
			{
				if(hasDispatch == false)
				{
					hasDispatch = true;
					if(callback != null)
					{
						callback(this);
					}
				}
			}
		}
		
		//停止移动
		if(moveDistance <= 0)
		{
			//生命倒计时，end auto remove
			if(liveTime >= 0)
			{
				// liveTime starts at 0, so removeCallback fires in the Update that ends the rise.
				// After that liveTime stays negative until Reset.
				liveTime -= delTime;
				if(liveTime <= 0)
				{
					if(removeCallback != null)
					{
						removeCallback(this);
					}
				}
			}
			
			//做额外层级的上移
			if(moveDistanceEx >= 0)
			{
				float distance = delTime * speed;
				moveDistanceEx -= distance;
				if(moveDistanceEx < 0)
				{
					distance += moveDistanceEx;
					moveDistanceEx = 0.0f;
				}
				target.transform.localPosition += new Vector3(0,distance,0.0f);
			}
		}
	}
}
