/// <summary>
/// Change map checker. 地图跳转检查
/// </summary>
public class ChangeMapChecker
{
	/// <summary>
	/// Determines if can enter map the specified mapid showtip.
	/// </summary>
	/// <param name="mapid">Mapid.</param>
	/// <param name="showtip">If set to <c>true</c> showtip.</param>
	public static bool CanEnterMap ( int mapid, bool showtip = true )
	{
		// Map 1101 requires the event to be open and the player to be level 30 or higher.
		if ( mapid == 1101 ) //女神日地图
		{
			if ( !WomanDayModel.IsOpen ) //女神日未开放
			{
				QuickTips.ShowMsg ( LanguageManager.GetWord ( 1001743 ) );
				return false;
			}

			else if ( RoleControl.SelfData.SyncData.player.level < 30 ) //开放30级
			{
				QuickTips.ShowErrorMsg ( 550002 );

				return false;
			}
		}

		// The Moba map is entered through its own request, so it returns false to stop the normal
		// map change. showtip is never read, so tips always show.
		if ( SceneConst.Scene_Enter_Moba == mapid )
		{
			ModelManager.Get <MobaModel>().ReqEnterMobaMap ();
			return false;
		}

		return true;
	}
}
