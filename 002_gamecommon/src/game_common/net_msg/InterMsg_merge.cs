/*
 * Copy and Merge helpers for the fight-show and manor messages. Copy overwrites every field of
 * dest from src. Merge writes scalars and strings only when src holds a non-default value, but
 * always clears and rebuilds each list. Nested entries are duplicated into new objects through
 * InterManorFightHelper.Copy or InterManorGuildHelper.Copy, so dest never shares list items with
 * src; bye_guild strings are added as they are.
 */
namespace game_common.net_msg
{
	public class InterManorFightHelper
	{
		public static void Copy(InterManorFight dest, InterManorFight src)
		{
			dest.guild_a = src.guild_a;
			dest.guild_b = src.guild_b;
			dest.win_guild = src.win_guild;
		}

		/// <summary>
		/// Overlay rule: with dest.guild_a = "A", an empty src.guild_a leaves "A", while
		/// src.guild_a = "B" replaces it. An empty src name can never blank a dest name.
		/// </summary>
		public static void Merge(InterManorFight dest, InterManorFight src)
		{
			if (src.guild_a != "")
			{
				dest.guild_a = src.guild_a;
			}
			if (src.guild_b != "")
			{
				dest.guild_b = src.guild_b;
			}
			if (src.win_guild != "")
			{
				dest.win_guild = src.win_guild;
			}
		}
	}
	public class MsgRequestFightShowHelper
	{
		/// <summary>
		/// MsgRequestFightShow has no fields, so both helpers have nothing to do.
		/// </summary>
		public static void Copy(MsgRequestFightShow dest, MsgRequestFightShow src)
		{
		}

		public static void Merge(MsgRequestFightShow dest, MsgRequestFightShow src)
		{
		}
	}
	public class MsgResponseFightShowHelper
	{
		public static void Copy(MsgResponseFightShow dest, MsgResponseFightShow src)
		{
			// The lists are replaced, not appended to. Clearing first keeps dest from ending up
			// with its old rounds plus the rounds from src.
			dest.first_round.Clear();
			System.Collections.Generic.List<InterManorFight> first_round = src.first_round;
			foreach (InterManorFight item in first_round)
			{
				InterManorFight interManorFight = new InterManorFight();
				InterManorFightHelper.Copy(interManorFight, item);
				dest.first_round.Add(interManorFight);
			}
			dest.second_round.Clear();
			System.Collections.Generic.List<InterManorFight> second_round = src.second_round;
			foreach (InterManorFight item2 in second_round)
			{
				InterManorFight interManorFight2 = new InterManorFight();
				InterManorFightHelper.Copy(interManorFight2, item2);
				dest.second_round.Add(interManorFight2);
			}
			dest.bye_guild.Clear();
			System.Collections.Generic.List<string> bye_guild = src.bye_guild;
			foreach (string item3 in bye_guild)
			{
				dest.bye_guild.Add(item3);
			}
		}

		/// <summary>
		/// There is no per-field overlay for lists, so Merge behaves exactly like Copy for this
		/// message and an empty src list empties dest.
		/// </summary>
		public static void Merge(MsgResponseFightShow dest, MsgResponseFightShow src)
		{
			dest.first_round.Clear();
			System.Collections.Generic.List<InterManorFight> first_round = src.first_round;
			foreach (InterManorFight item in first_round)
			{
				InterManorFight interManorFight = new InterManorFight();
				InterManorFightHelper.Copy(interManorFight, item);
				dest.first_round.Add(interManorFight);
			}
			dest.second_round.Clear();
			System.Collections.Generic.List<InterManorFight> second_round = src.second_round;
			foreach (InterManorFight item2 in second_round)
			{
				InterManorFight interManorFight2 = new InterManorFight();
				InterManorFightHelper.Copy(interManorFight2, item2);
				dest.second_round.Add(interManorFight2);
			}
			dest.bye_guild.Clear();
			System.Collections.Generic.List<string> bye_guild = src.bye_guild;
			foreach (string item3 in bye_guild)
			{
				dest.bye_guild.Add(item3);
			}
		}
	}
	public class InterManorGuildHelper
	{
		public static void Copy(InterManorGuild dest, InterManorGuild src)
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
		/// Same skip rules as GameInterManorGuildHelper.Merge: a src master_id or combat of 0
		/// leaves the dest value in place.
		/// </summary>
		public static void Merge(InterManorGuild dest, InterManorGuild src)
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
	public class InterManorHelper
	{
		/// <summary>
		/// Deep copy: guild entries become new InterManorGuild objects filled by
		/// InterManorGuildHelper.Copy, while state, the two strings and fight_index are assigned
		/// directly.
		/// </summary>
		public static void Copy(InterManor dest, InterManor src)
		{
			dest.state = src.state;
			dest.guild_list.Clear();
			System.Collections.Generic.List<InterManorGuild> guild_list = src.guild_list;
			foreach (InterManorGuild item in guild_list)
			{
				InterManorGuild interManorGuild = new InterManorGuild();
				// Uses Copy rather than Merge for each entry, because each target is a fresh
				// object.
				InterManorGuildHelper.Copy(interManorGuild, item);
				dest.guild_list.Add(interManorGuild);
			}
			dest.fight_list = src.fight_list;
			dest.bye_list = src.bye_list;
			dest.fight_index = src.fight_index;
		}

		public static void Merge(InterManor dest, InterManor src)
		{
			if (src.state != 0)
			{
				dest.state = src.state;
			}
			// Mixed rule: state, fight_list, bye_list and fight_index follow the non-default
			// overlay, but guild_list is always replaced. A src with state 2 and no guilds gives
			// dest state 2 and an empty list.
			dest.guild_list.Clear();
			System.Collections.Generic.List<InterManorGuild> guild_list = src.guild_list;
			foreach (InterManorGuild item in guild_list)
			{
				InterManorGuild interManorGuild = new InterManorGuild();
				InterManorGuildHelper.Copy(interManorGuild, item);
				dest.guild_list.Add(interManorGuild);
			}
			if (src.fight_list != "")
			{
				dest.fight_list = src.fight_list;
			}
			if (src.bye_list != "")
			{
				dest.bye_list = src.bye_list;
			}
			if (src.fight_index != 0)
			{
				dest.fight_index = src.fight_index;
			}
		}
	}
}
