/*
 * Provides field-by-field Copy and Merge helpers for the two boat data types, and registers the
 * boat message classes with MsgFactory. Both helpers rebuild each list from new elements filled
 * through BoatItemHelper.Copy and PlayerCallFriendListHelper.Copy, so dest does not hold src's
 * element objects. Register binds numeric ids to classes; the ids repeat the MsgId values set in
 * the message constructors.
 */
namespace game_common.net_msg
{
	public class PlayerBoatDataHelper
	{
		/// <summary>
		/// Overwrites every scalar, zeros included, and replaces both lists with copies. Both
		/// objects' lists must be non-null, since dest's are cleared and src's are enumerated.
		/// </summary>
		public static void Copy(PlayerBoatData dest, PlayerBoatData src)
		{
			dest.playerid = src.playerid;
			dest.endtime = src.endtime;
			dest.getaward = src.getaward;
			dest.itemlist.Clear();
			foreach (BoatItem current in src.itemlist)
			{
				BoatItem boatItem = new BoatItem();
				BoatItemHelper.Copy(boatItem, current);
				dest.itemlist.Add(boatItem);
			}
			dest.callhelptimes = src.callhelptimes;
			dest.helplist.Clear();
			foreach (PlayerCallFriendList current2 in src.helplist)
			{
				PlayerCallFriendList playerCallFriendList = new PlayerCallFriendList();
				PlayerCallFriendListHelper.Copy(playerCallFriendList, current2);
				dest.helplist.Add(playerCallFriendList);
			}
		}

		/// <summary>
		/// Scalars are taken from src only when nonzero, so src cannot reset a dest value to 0:
		/// dest.endtime 500 with src.endtime 0 stays 500. The lists are replaced rather than
		/// merged, so an empty src list empties dest.
		/// </summary>
		public static void Merge(PlayerBoatData dest, PlayerBoatData src)
		{
			if (src.playerid != 0)
			{
				dest.playerid = src.playerid;
			}
			if (src.endtime != 0)
			{
				dest.endtime = src.endtime;
			}
			if (src.getaward != 0)
			{
				dest.getaward = src.getaward;
			}
			dest.itemlist.Clear();
			foreach (BoatItem current in src.itemlist)
			{
				BoatItem boatItem = new BoatItem();
				BoatItemHelper.Copy(boatItem, current);
				dest.itemlist.Add(boatItem);
			}
			if (src.callhelptimes != 0)
			{
				dest.callhelptimes = src.callhelptimes;
			}
			dest.helplist.Clear();
			foreach (PlayerCallFriendList current2 in src.helplist)
			{
				PlayerCallFriendList playerCallFriendList = new PlayerCallFriendList();
				PlayerCallFriendListHelper.Copy(playerCallFriendList, current2);
				dest.helplist.Add(playerCallFriendList);
			}
		}
	}
	public class SyncPlayerBoatDataHelper
	{
		/// <summary>
		/// Same as PlayerBoatDataHelper.Copy, plus the playerstate field.
		/// </summary>
		public static void Copy(SyncPlayerBoatData dest, SyncPlayerBoatData src)
		{
			dest.playerid = src.playerid;
			dest.endtime = src.endtime;
			dest.getaward = src.getaward;
			dest.itemlist.Clear();
			foreach (BoatItem current in src.itemlist)
			{
				BoatItem boatItem = new BoatItem();
				BoatItemHelper.Copy(boatItem, current);
				dest.itemlist.Add(boatItem);
			}
			dest.callhelptimes = src.callhelptimes;
			dest.playerstate = src.playerstate;
			dest.helplist.Clear();
			foreach (PlayerCallFriendList current2 in src.helplist)
			{
				PlayerCallFriendList playerCallFriendList = new PlayerCallFriendList();
				PlayerCallFriendListHelper.Copy(playerCallFriendList, current2);
				dest.helplist.Add(playerCallFriendList);
			}
		}

		/// <summary>
		/// Same zero-skipping rule as PlayerBoatDataHelper.Merge, extended to playerstate; both
		/// lists are still replaced outright.
		/// </summary>
		public static void Merge(SyncPlayerBoatData dest, SyncPlayerBoatData src)
		{
			if (src.playerid != 0u)
			{
				dest.playerid = src.playerid;
			}
			if (src.endtime != 0)
			{
				dest.endtime = src.endtime;
			}
			if (src.getaward != 0)
			{
				dest.getaward = src.getaward;
			}
			dest.itemlist.Clear();
			foreach (BoatItem current in src.itemlist)
			{
				BoatItem boatItem = new BoatItem();
				BoatItemHelper.Copy(boatItem, current);
				dest.itemlist.Add(boatItem);
			}
			if (src.callhelptimes != 0)
			{
				dest.callhelptimes = src.callhelptimes;
			}
			if (src.playerstate != 0)
			{
				dest.playerstate = src.playerstate;
			}
			dest.helplist.Clear();
			foreach (PlayerCallFriendList current2 in src.helplist)
			{
				PlayerCallFriendList playerCallFriendList = new PlayerCallFriendList();
				PlayerCallFriendListHelper.Copy(playerCallFriendList, current2);
				dest.helplist.Add(playerCallFriendList);
			}
		}
	}
	public class BoatMsg_register
	{
		public static void Register()
		{
			// Some ids exceed int.MaxValue, 2721024614 for one, hence the u suffix. Each id must
			// stay equal to the MsgId its class's constructor assigns.
			MsgFactory.RegCreator<MsgRequestBoatList>(2721024614u);
			MsgFactory.RegCreator<MsgRequestStartLoadBoat>(102888316u);
			MsgFactory.RegCreator<LoadItemData>(459979590u);
			MsgFactory.RegCreator<MsgRequestLoadBoat>(1273197700u);
			MsgFactory.RegCreator<MsgRequestStartBoat>(2848018021u);
			MsgFactory.RegCreator<MsgRequestCallHelpGuild>(1144599897u);
			MsgFactory.RegCreator<MsgRequestCallHelpFriend>(107759129u);
			MsgFactory.RegCreator<MsgResponseBoatList>(1868288151u);
			MsgFactory.RegCreator<MsgResponseLoadBoatRet>(3905793277u);
			MsgFactory.RegCreator<MsgResponseStartLoad>(2665390050u);
			MsgFactory.RegCreator<MsgResponseStartBoat>(1672935605u);
			MsgFactory.RegCreator<MsgResponseHelpInGuild>(2644839666u);
			MsgFactory.RegCreator<MsgResponseHelpInFriend>(1202823232u);
		}
	}
}
