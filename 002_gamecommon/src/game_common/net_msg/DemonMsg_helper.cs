/*
 * Static helpers for the demon-entry request messages. Copy overwrites every declared field of
 * dest with the value from src. Merge overwrites a field only when the src value is non-zero, so
 * zero means "not set" and can never be merged in. MsgRequestUsePropEnterKingDemon declares no
 * fields, so both of its helpers are empty.
 */
namespace game_common.net_msg
{
	public class MsgEnterDemonRequestHelper
	{
		/// <summary>
		/// extend is not copied here or by any Merge, so dest keeps its own Lua table.
		/// </summary>
		public static void Copy(MsgEnterDemonRequest dest, MsgEnterDemonRequest src)
		{
			dest.uid = src.uid;
			dest.demonid = src.demonid;
		}

		/// <summary>
		/// Example: dest {uid 5, demonid 3} merged with src {uid 0, demonid 7} becomes {uid 5,
		/// demonid 7}.
		/// </summary>
		public static void Merge(MsgEnterDemonRequest dest, MsgEnterDemonRequest src)
		{
			if(src.uid != 0)
			{
				dest.uid = src.uid;
			}

			if(src.demonid != 0)
			{
				dest.demonid = src.demonid;
			}
		}
	}
}

namespace game_common.net_msg
{

	public class MsgRequestEnterKingDemonHelper
	{
		public static void Copy(MsgRequestEnterKingDemon dest, MsgRequestEnterKingDemon src)
		{
			dest.king_demon_uid = src.king_demon_uid;
			dest.king_demon_dungon_id = src.king_demon_dungon_id;
		}

		public static void Merge(MsgRequestEnterKingDemon dest, MsgRequestEnterKingDemon src)
		{
			if(src.king_demon_uid != 0)
			{
				dest.king_demon_uid = src.king_demon_uid;
			}

			if(src.king_demon_dungon_id != 0)
			{
				dest.king_demon_dungon_id = src.king_demon_dungon_id;
			}
		}
	}
}

namespace game_common.net_msg
{

	public class MsgRequestUsePropEnterKingDemonHelper
	{
		public static void Copy(MsgRequestUsePropEnterKingDemon dest, MsgRequestUsePropEnterKingDemon src)
		{
		}

		public static void Merge(MsgRequestUsePropEnterKingDemon dest, MsgRequestUsePropEnterKingDemon src)
		{
		}
	}
}

namespace game_common.net_msg
{

	public class MsgEnterActivityDemonRequestHelper
	{
		public static void Copy(MsgEnterActivityDemonRequest dest, MsgEnterActivityDemonRequest src)
		{
			dest.uid = src.uid;
			dest.demonid = src.demonid;
		}

		public static void Merge(MsgEnterActivityDemonRequest dest, MsgEnterActivityDemonRequest src)
		{
			if(src.uid != 0)
			{
				dest.uid = src.uid;
			}

			if(src.demonid != 0)
			{
				dest.demonid = src.demonid;
			}
		}
	}

}
