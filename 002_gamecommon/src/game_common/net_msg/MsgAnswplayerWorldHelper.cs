/*
 * Provides static Copy and Merge helpers for the answering messages; each takes a destination and
 * a source of the same type and changes only the destination. Copy assigns every listed field from
 * source to destination. Merge assigns a scalar only when the source value is not 0 or the empty
 * string, so a default in the source never overwrites existing data. Lists are treated the same in
 * both methods: the destination list is cleared and refilled, with nested messages duplicated
 * through their own helper's Copy. Neither method touches extend or MsgId.
 */
namespace game_common.net_msg
{
	public class MsgCheckAnswerResquestHelper
	{
		public static void Copy(MsgCheckAnswerResquest dest, MsgCheckAnswerResquest src)
		{
		}
		public static void Merge(MsgCheckAnswerResquest dest, MsgCheckAnswerResquest src)
		{
		}
	}

	public class MsgCheckAnswerResponseHelper
	{
		public static void Copy(MsgCheckAnswerResponse dest, MsgCheckAnswerResponse src)
		{
			dest.state = src.state;
			dest.time = src.time;
			dest.index = src.index;
			dest.question_id = src.question_id;
			dest.right_num = src.right_num;
			dest.tatal_num = src.tatal_num;
			dest.box_state = src.box_state;
			dest.day_times = src.day_times;
			dest.help_times = src.help_times;
		}
		/// <summary>
		/// Example: with dest.state 3, a src.state of 0 leaves dest.state at 3, while a src.state
		/// of 5 sets it to 5. As a result, Merge can never reset a field back to 0.
		/// </summary>
		public static void Merge(MsgCheckAnswerResponse dest, MsgCheckAnswerResponse src)
		{
			if(src.state != 0)
			dest.state = src.state;
			if(src.time != 0)
			dest.time = src.time;
			if(src.index != 0)
			dest.index = src.index;
			if(src.question_id != 0)
			dest.question_id = src.question_id;
			if(src.right_num != 0)
			dest.right_num = src.right_num;
			if(src.tatal_num != 0)
			dest.tatal_num = src.tatal_num;
			if(src.box_state != 0)
			dest.box_state = src.box_state;
			if(src.day_times != 0)
			dest.day_times = src.day_times;
			if(src.help_times != 0)
			dest.help_times = src.help_times;
		}
	}

	public class MsgAnswerResquestHelper
	{
		/// <summary>
		/// Plain field-for-field assignment: every value in src, zeros included, replaces the one
		/// in dest.
		/// </summary>
		public static void Copy(MsgAnswerResquest dest, MsgAnswerResquest src)
		{
			dest.index = src.index;
			dest.question_id = src.question_id;
			dest.option_id = src.option_id;
		}
		public static void Merge(MsgAnswerResquest dest, MsgAnswerResquest src)
		{
			if(src.index != 0)
			dest.index = src.index;
			if(src.question_id != 0)
			dest.question_id = src.question_id;
			if(src.option_id != 0)
			dest.option_id = src.option_id;
		}
	}

	public class MsgAnswerResponseHelper
	{
		public static void Copy(MsgAnswerResponse dest, MsgAnswerResponse src)
		{
			dest.result = src.result;
			dest.index = src.index;
			dest.question_id = src.question_id;
		}
		public static void Merge(MsgAnswerResponse dest, MsgAnswerResponse src)
		{
			if(src.result != 0)
			dest.result = src.result;
			if(src.index != 0)
			dest.index = src.index;
			if(src.question_id != 0)
			dest.question_id = src.question_id;
		}
	}

	public class MsgAnswerOpenBoxResquestHelper
	{
		public static void Copy(MsgAnswerOpenBoxResquest dest, MsgAnswerOpenBoxResquest src)
		{
		}
		public static void Merge(MsgAnswerOpenBoxResquest dest, MsgAnswerOpenBoxResquest src)
		{
		}
	}

	public class MsgAnswerOpenBoxResponseHelper
	{
		public static void Copy(MsgAnswerOpenBoxResponse dest, MsgAnswerOpenBoxResponse src)
		{
			dest.item_id = src.item_id;
			dest.show1_id = src.show1_id;
			dest.show2_id = src.show2_id;
		}
		public static void Merge(MsgAnswerOpenBoxResponse dest, MsgAnswerOpenBoxResponse src)
		{
			if(src.item_id != 0)
			dest.item_id = src.item_id;
			if(src.show1_id != 0)
			dest.show1_id = src.show1_id;
			if(src.show2_id != 0)
			dest.show2_id = src.show2_id;
		}
	}

	public class MsgAnswerPauseResquestHelper
	{
		public static void Copy(MsgAnswerPauseResquest dest, MsgAnswerPauseResquest src)
		{
			dest.action = src.action;
		}
		public static void Merge(MsgAnswerPauseResquest dest, MsgAnswerPauseResquest src)
		{
			if(src.action != 0)
			dest.action = src.action;
		}
	}

	public class MsgAnswerHelpHelper
	{
		public static void Copy(MsgAnswerHelp dest, MsgAnswerHelp src)
		{
			dest.player_id = src.player_id;
			dest.index = src.index;
			dest.question_id = src.question_id;
			dest.result = src.result;
			dest.option_id = src.option_id;
		}
		public static void Merge(MsgAnswerHelp dest, MsgAnswerHelp src)
		{
			if(src.player_id != 0)
			dest.player_id = src.player_id;
			if(src.index != 0)
			dest.index = src.index;
			if(src.question_id != 0)
			dest.question_id = src.question_id;
			if(src.result != 0)
			dest.result = src.result;
			if(src.option_id != 0)
			dest.option_id = src.option_id;
		}
	}

	public class MsgBrocastWorldAnswerHelper
	{
		public static void Copy(MsgBrocastWorldAnswer dest, MsgBrocastWorldAnswer src)
		{
			dest.answer_uid = src.answer_uid;
			dest.question_id = src.question_id;
		}
		public static void Merge(MsgBrocastWorldAnswer dest, MsgBrocastWorldAnswer src)
		{
			// Strings use the empty string as their unset marker, which matches how Write skips
			// empty strings.
			if(src.answer_uid != "")
			dest.answer_uid = src.answer_uid;
			if(src.question_id != 0)
			dest.question_id = src.question_id;
		}
	}

	public class MsgWorldAnswerRequestHelper
	{
		public static void Copy(MsgWorldAnswerRequest dest, MsgWorldAnswerRequest src)
		{
			dest.answer_uid = src.answer_uid;
			dest.option_id = src.option_id;
		}
		public static void Merge(MsgWorldAnswerRequest dest, MsgWorldAnswerRequest src)
		{
			if(src.answer_uid != "")
			dest.answer_uid = src.answer_uid;
			if(src.option_id != 0)
			dest.option_id = src.option_id;
		}
	}

	public class AwardPlayerInfoHelper
	{
		public static void Copy(AwardPlayerInfo dest, AwardPlayerInfo src)
		{
			dest.player_id = src.player_id;
			dest.player_name = src.player_name;
		}
		public static void Merge(AwardPlayerInfo dest, AwardPlayerInfo src)
		{
			if(src.player_id != 0)
			dest.player_id = src.player_id;
			if(src.player_name != "")
			dest.player_name = src.player_name;
		}
	}

	public class MsgBrocastWorldAnswerSettlementHelper
	{
		public static void Copy(MsgBrocastWorldAnswerSettlement dest, MsgBrocastWorldAnswerSettlement src)
		{
			// Clearing first makes the list an exact copy of src rather than an append. Each item
			// is a new AwardPlayerInfo, so later changes to dest entries do not reach src.
			dest.info_list.Clear();
			foreach (AwardPlayerInfo item in src.info_list) {
				AwardPlayerInfo newItem = new AwardPlayerInfo();
				AwardPlayerInfoHelper.Copy(newItem, item);
				dest.info_list.Add(newItem);
			}
			dest.question_id = src.question_id;
			dest.answer_index = src.answer_index;
		}
		public static void Merge(MsgBrocastWorldAnswerSettlement dest, MsgBrocastWorldAnswerSettlement src)
		{
			// Unlike the scalar fields, the list is replaced outright even in Merge, so an empty
			// src.info_list empties dest.info_list.
			dest.info_list.Clear();
			foreach (AwardPlayerInfo item in src.info_list) {
				AwardPlayerInfo newItem = new AwardPlayerInfo();
				AwardPlayerInfoHelper.Copy(newItem, item);
				dest.info_list.Add(newItem);
			}
			if(src.question_id != 0)
			dest.question_id = src.question_id;
			if(src.answer_index != 0)
			dest.answer_index = src.answer_index;
		}
	}

	public class AnswerConfigHelper
	{
		public static void Copy(AnswerConfig dest, AnswerConfig src)
		{
			dest.state = src.state;
			dest.time = src.time;
			dest.last_time = src.last_time;
			dest.index = src.index;
			dest.question_id = src.question_id;
			dest.right_num = src.right_num;
			// The ints are copied one by one into the existing dest list, so dest keeps its own
			// list object.
			dest.question.Clear();
			foreach (int item in src.question) {
				dest.question.Add(item);
			}
			dest.box_state = src.box_state;
		}
		public static void Merge(AnswerConfig dest, AnswerConfig src)
		{
			if(src.state != 0)
			dest.state = src.state;
			if(src.time != 0)
			dest.time = src.time;
			if(src.last_time != 0)
			dest.last_time = src.last_time;
			if(src.index != 0)
			dest.index = src.index;
			if(src.question_id != 0)
			dest.question_id = src.question_id;
			if(src.right_num != 0)
			dest.right_num = src.right_num;
			// As with the other lists, Merge replaces question entirely instead of combining
			// entries.
			dest.question.Clear();
			foreach (int item in src.question) {
				dest.question.Add(item);
			}
			if(src.box_state != 0)
			dest.box_state = src.box_state;
		}
	}

	public class AnswerInfoHelper
	{
		public static void Copy(AnswerInfo dest, AnswerInfo src)
		{
			// A null src.answer makes dest.answer null. Otherwise an existing dest.answer is
			// overwritten in place, or a new AnswerConfig is created when dest has none.
			if(src.answer == null)
				dest.answer = null;
			else {
				if(dest.answer == null)
					dest.answer = new AnswerConfig();
				AnswerConfigHelper.Copy(dest.answer, src.answer);
			}
			dest.tatal_num = src.tatal_num;
		}
		public static void Merge(AnswerInfo dest, AnswerInfo src)
		{
			// Leaves dest.answer untouched when src.answer is null; otherwise merges into it,
			// creating it first if missing. Zero fields in src.answer keep dest's values, while
			// its question list still replaces dest's.
			if(src.answer != null) {
				if(dest.answer == null)
					dest.answer = new AnswerConfig();
				AnswerConfigHelper.Merge(dest.answer, src.answer);
			}
			if(src.tatal_num != 0)
			dest.tatal_num = src.tatal_num;
		}
	}
}
