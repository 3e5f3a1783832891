using UnityEngine;

/// <summary>
/// Holds one pending roll offer: its uid, item id and arrival time.
/// </summary>
public class MultiRollData {
	public string uid;
	public int itemId;

	// 收到的时间点
	public float receiveTime;
}
