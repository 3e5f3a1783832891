/// <summary>
/// 回调类型
/// </summary>
internal enum CallBackType
{
	/// <summary>
	/// Numbering starts at one, so zero names no callback kind here.
	/// </summary>
	DeadBack = 1,
	AtkFinishCallBack,
	onTargetReachedCallbackRecord,
	onTargetReachedCallback,
	behHitCallBack,
	enterIdleCallBack
}
