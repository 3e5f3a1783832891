/*
 * Field-by-field copy and merge helpers for the guild-manor show and order messages, each taking a
 * destination and a source of the same type. Copy overwrites every field of dest. Merge writes
 * only the source fields that are non-zero or non-empty, so a default value in src never clears
 * dest. The response helper deep-copies its guild list, building a fresh GameInterManorGuild for
 * each entry through GameInterManorGuildHelper.Copy.
 */
namespace game_common.net_msg
{
	public class GameInterManorGuildHelper
	{
		public static void Copy(GameInterManorGuild dest, GameInterManorGuild src)
		{
			dest.server_id = src.server_id;
			dest.guild_name = src.guild_name;
			dest.master_id = src.master_id;
			dest.master_name = src.master_name;
			dest.combat = src.combat;
			dest.guild_level = src.guild_level;
			dest.score = src.score;
			dest.order_guild_name = src.order_guild_name;
			dest.order_score = src.order_score;
			dest.be_order_guild_name = src.be_order_guild_name;
			dest.be_order_score = src.be_order_score;
			dest.is_have_right = src.is_have_right;
		}

		/// <summary>
		/// Overlay rule: with dest.score = 5 and src.score = 0, dest.score stays 5; with src.score
		/// = 7 it becomes 7. A string is skipped only when it equals the empty string.
		/// </summary>
		public static void Merge(GameInterManorGuild dest, GameInterManorGuild src)
		{
			if (src.server_id != 0)
			{
				dest.server_id = src.server_id;
			}
			if (src.guild_name != "")
			{
				dest.guild_name = src.guild_name;
			}
			if (src.master_id != 0)
			{
				dest.master_id = src.master_id;
			}
			if (src.master_name != "")
			{
				dest.master_name = src.master_name;
			}
			if (src.combat != 0)
			{
				dest.combat = src.combat;
			}
			if (src.guild_level != 0)
			{
				dest.guild_level = src.guild_level;
			}
			if (src.score != 0)
			{
				dest.score = src.score;
			}
			if (src.order_guild_name != "")
			{
				dest.order_guild_name = src.order_guild_name;
			}
			if (src.order_score != 0)
			{
				dest.order_score = src.order_score;
			}
			if (src.be_order_guild_name != "")
			{
				dest.be_order_guild_name = src.be_order_guild_name;
			}
			if (src.be_order_score != 0)
			{
				dest.be_order_score = src.be_order_score;
			}
			if (src.is_have_right != 0)
			{
				dest.is_have_right = src.is_have_right;
			}
		}
	}
	public class MsgRequestInterGuildManorShowHelper
	{
		/// <summary>
		/// The request carries no fields, so Copy and Merge have nothing to transfer.
		/// </summary>
		public static void Copy(MsgRequestInterGuildManorShow dest, MsgRequestInterGuildManorShow src)
		{
		}

		public static void Merge(MsgRequestInterGuildManorShow dest, MsgRequestInterGuildManorShow src)
		{
		}
	}
	public class MsgResponseInterGuildManorShowHelper
	{
		public static void Copy(MsgResponseInterGuildManorShow dest, MsgResponseInterGuildManorShow src)
		{
			dest.guild_list.Clear();
			System.Collections.Generic.List<GameInterManorGuild> guild_list = src.guild_list;
			foreach (GameInterManorGuild item in guild_list)
			{
				// Each entry is a new object, so later edits to dest entries do not touch src
				// entries.
				GameInterManorGuild gameInterManorGuild = new GameInterManorGuild();
				GameInterManorGuildHelper.Copy(gameInterManorGuild, item);
				dest.guild_list.Add(gameInterManorGuild);
			}
		}

		/// <summary>
		/// Unlike the scalar Merge methods, the list is not overlaid. dest.guild_list is cleared
		/// and rebuilt from src, so an empty src list empties dest, exactly as Copy does.
		/// </summary>
		public static void Merge(MsgResponseInterGuildManorShow dest, MsgResponseInterGuildManorShow src)
		{
			dest.guild_list.Clear();
			System.Collections.Generic.List<GameInterManorGuild> guild_list = src.guild_list;
			foreach (GameInterManorGuild item in guild_list)
			{
				GameInterManorGuild gameInterManorGuild = new GameInterManorGuild();
				GameInterManorGuildHelper.Copy(gameInterManorGuild, item);
				dest.guild_list.Add(gameInterManorGuild);
			}
		}
	}
	public class MsgRequestInterManorOrderHelper
	{
		public static void Copy(MsgRequestInterManorOrder dest, MsgRequestInterManorOrder src)
		{
			dest.server_id = src.server_id;
			dest.guild_name = src.guild_name;
			dest.score = src.score;
		}

		public static void Merge(MsgRequestInterManorOrder dest, MsgRequestInterManorOrder src)
		{
			if (src.server_id != 0)
			{
				dest.server_id = src.server_id;
			}
			if (src.guild_name != "")
			{
				dest.guild_name = src.guild_name;
			}
			if (src.score != 0)
			{
				dest.score = src.score;
			}
		}
	}
	public class MsgResponseInterManorOrderHelper
	{
		/// <summary>
		/// No fields on this response, so both bodies are empty.
		/// </summary>
		public static void Copy(MsgResponseInterManorOrder dest, MsgResponseInterManorOrder src)
		{
		}

		public static void Merge(MsgResponseInterManorOrder dest, MsgResponseInterManorOrder src)
		{
		}
	}
}
