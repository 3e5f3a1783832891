/*
 * Provides a pair of static helpers for each guild, guild boss and guild-merge network message
 * type, moving field values from one instance into another. Copy overwrites every field it
 * handles, including zeros, empty strings and nulls. Merge writes only the fields the source has
 * set: non-zero numbers, non-empty strings and non-null nested objects. Nested objects are written
 * into the destination's existing object, created when missing, by calling the nested type's own
 * helper, so one Copy or Merge call reaches through the whole message. List fields are rebuilt
 * from the source by both Copy and Merge, so a merge replaces a list rather than appending to it.
 */
using System;
using System.Collections.Generic;

namespace game_common.net_msg{
		/// <summary>
		/// Copies or merges the single result code of a dissolve-guild reply.
		/// </summary>
		public class MsgResponseDissolveGuildHelper {
			public static void Copy(MsgResponseDissolveGuild dest, MsgResponseDissolveGuild src)
			{
					dest.result = src.result;
			}

			/// <summary>
			/// Zero counts as unset. With dest.result 5, a src.result of 0 leaves 5 in place and a
			/// src.result of 3 replaces it. Merge therefore cannot reset result to zero; only Copy
			/// can.
			/// </summary>
			public static void Merge(MsgResponseDissolveGuild dest, MsgResponseDissolveGuild src)
			{
				if (src.result != 0){
					dest.result = src.result;
				}
			}
		}

		/// <summary>
		/// Both methods transfer nothing and leave dest unchanged.
		/// </summary>
		public class MsgRequestUpgradeGuildHelper {
			public static void Copy(MsgRequestUpgradeGuild dest, MsgRequestUpgradeGuild src)
			{
			}

			public static void Merge(MsgRequestUpgradeGuild dest, MsgRequestUpgradeGuild src)
			{
			}
		}

		public class MsgResponseUpgradeGuildHelper {
			/// <summary>
			/// A null source sync_guild_data clears dest's reference. Otherwise the source values
			/// are written into dest's own SyncGuildData, which is created only when dest has none,
			/// so an existing object keeps its identity.
			/// </summary>
			public static void Copy(MsgResponseUpgradeGuild dest, MsgResponseUpgradeGuild src)
			{
					dest.result = src.result;
					if (src.sync_guild_data == null) {
						dest.sync_guild_data = null;
					}
					else {
						// Because the existing object is reused, any other holder of that same
						// SyncGuildData reference also sees the copied values.
						if (dest.sync_guild_data == null) {
							dest.sync_guild_data = new SyncGuildData();
						}
						SyncGuildDataHelper.Copy(dest.sync_guild_data, src.sync_guild_data);
					}
			}

			/// <summary>
			/// Unlike Copy, a null source sync_guild_data leaves dest's nested data untouched
			/// instead of clearing it. A present one is merged field by field through
			/// SyncGuildDataHelper.Merge.
			/// </summary>
			public static void Merge(MsgResponseUpgradeGuild dest, MsgResponseUpgradeGuild src)
			{
				if (src.result != 0){
					dest.result = src.result;
				}
				
				if (src.sync_guild_data != null) {
					// When dest has no nested data yet, it receives a fresh object holding the
					// source's set fields; every other field keeps whatever a new SyncGuildData
					// starts with.
					if (dest.sync_guild_data == null) {
						dest.sync_guild_data = new SyncGuildData();
					}
					SyncGuildDataHelper.Merge(dest.sync_guild_data, src.sync_guild_data);
				}
			}
		}

		/// <summary>
		/// Copy transfers room_type as is; Merge transfers it only when the source value is
		/// non-zero.
		/// </summary>
		public class MsgRequestUpgradeGuildRoomHelper {
			public static void Copy(MsgRequestUpgradeGuildRoom dest, MsgRequestUpgradeGuildRoom src)
			{
					dest.room_type = src.room_type;
			}

			public static void Merge(MsgRequestUpgradeGuildRoom dest, MsgRequestUpgradeGuildRoom src)
			{
				if (src.room_type != 0){
					dest.room_type = src.room_type;
				}
			}
		}

		/// <summary>
		/// Follows the same pattern as the upgrade-guild reply, with an extra room_type field
		/// copied alongside result.
		/// </summary>
		public class MsgResponseUpgradeGuildRoomHelper {
			public static void Copy(MsgResponseUpgradeGuildRoom dest, MsgResponseUpgradeGuildRoom src)
			{
					dest.result = src.result;
					dest.room_type = src.room_type;
					if (src.sync_guild_data == null) {
						dest.sync_guild_data = null;
					}
					else {
						if (dest.sync_guild_data == null) {
							dest.sync_guild_data = new SyncGuildData();
						}
						SyncGuildDataHelper.Copy(dest.sync_guild_data, src.sync_guild_data);
					}
			}

			/// <summary>
			/// Each field is tested on its own. For example, a src with result 0, room_type 2 and
			/// null sync data changes only dest.room_type, to 2.
			/// </summary>
			public static void Merge(MsgResponseUpgradeGuildRoom dest, MsgResponseUpgradeGuildRoom src)
			{
				if (src.result != 0){
					dest.result = src.result;
				}
				
				if (src.room_type != 0){
					dest.room_type = src.room_type;
				}
				
				if (src.sync_guild_data != null) {
					if (dest.sync_guild_data == null) {
						dest.sync_guild_data = new SyncGuildData();
					}
					SyncGuildDataHelper.Merge(dest.sync_guild_data, src.sync_guild_data);
				}
			}
		}

		/// <summary>
		/// Carries only room_type; Merge skips a zero value.
		/// </summary>
		public class MsgRequestDegradeGuildRoomHelper {
			public static void Copy(MsgRequestDegradeGuildRoom dest, MsgRequestDegradeGuildRoom src)
			{
					dest.room_type = src.room_type;
			}

			public static void Merge(MsgRequestDegradeGuildRoom dest, MsgRequestDegradeGuildRoom src)
			{
				if (src.room_type != 0){
					dest.room_type = src.room_type;
				}
			}
		}

		/// <summary>
		/// Copies result and the nested guild data, nulling dest's nested reference when the source
		/// has none.
		/// </summary>
		public class MsgResponseDegradeGuildRoomHelper {
			public static void Copy(MsgResponseDegradeGuildRoom dest, MsgResponseDegradeGuildRoom src)
			{
					dest.result = src.result;
					if (src.sync_guild_data == null) {
						dest.sync_guild_data = null;
					}
					else {
						if (dest.sync_guild_data == null) {
							dest.sync_guild_data = new SyncGuildData();
						}
						SyncGuildDataHelper.Copy(dest.sync_guild_data, src.sync_guild_data);
					}
			}

			/// <summary>
			/// Result merges when non-zero. The nested data merges only when the source has it,
			/// creating dest's object first if needed.
			/// </summary>
			public static void Merge(MsgResponseDegradeGuildRoom dest, MsgResponseDegradeGuildRoom src)
			{
				if (src.result != 0){
					dest.result = src.result;
				}
				
				if (src.sync_guild_data != null) {
					if (dest.sync_guild_data == null) {
						dest.sync_guild_data = new SyncGuildData();
					}
					SyncGuildDataHelper.Merge(dest.sync_guild_data, src.sync_guild_data);
				}
			}
		}

		/// <summary>
		/// Carries a list of member ids.
		/// </summary>
		public class MsgRequestGiveGuildGiftHelper {
			/// <summary>
			/// Both dest.get_gift_members and src.get_gift_members must be non-null, because Clear
			/// and foreach would throw on null. dest and src need to be different instances,
			/// because clearing dest's list first would also empty the list being read. Afterwards
			/// dest holds the same ids in the same order, duplicates included, in its own list
			/// object.
			/// </summary>
			public static void Copy(MsgRequestGiveGuildGift dest, MsgRequestGiveGuildGift src)
			{
					// Clearing first makes this a replacement. For example, dest [7, 9] with src
					// [4] ends as [4].
					dest.get_gift_members.Clear();
					List<UInt32> src_get_gift_members_list = src.get_gift_members;
					foreach(UInt32 temp in src_get_gift_members_list)
					{
						dest.get_gift_members.Add(temp);
					}
			}

			/// <summary>
			/// The list has no set or unset test, so Merge behaves exactly like Copy: an empty
			/// source list empties dest's list.
			/// </summary>
			public static void Merge(MsgRequestGiveGuildGift dest, MsgRequestGiveGuildGift src)
			{
				{
					dest.get_gift_members.Clear();
					List<UInt32> src_get_gift_members_list = src.get_gift_members;
					foreach(UInt32 temp in src_get_gift_members_list)
					{
						dest.get_gift_members.Add(temp);
					}
				}
			}
		}

		/// <summary>
		/// Carries a result code and the current gift count.
		/// </summary>
		public class MsgResponseGiveGuildGiftHelper {
			public static void Copy(MsgResponseGiveGuildGift dest, MsgResponseGiveGuildGift src)
			{
					dest.result = src.result;
					dest.current_gift_num = src.current_gift_num;
			}

			/// <summary>
			/// A current_gift_num of 0 is treated as unset, so a merge cannot lower the count to
			/// zero; dest keeps its previous number.
			/// </summary>
			public static void Merge(MsgResponseGiveGuildGift dest, MsgResponseGiveGuildGift src)
			{
				if (src.result != 0){
					dest.result = src.result;
				}
				
				if (src.current_gift_num != 0){
					dest.current_gift_num = src.current_gift_num;
				}
			}
		}

		/// <summary>
		/// Both methods leave dest unchanged.
		/// </summary>
		public class MsgRequestGetGuildGiftInfoHelper {
			public static void Copy(MsgRequestGetGuildGiftInfo dest, MsgRequestGetGuildGiftInfo src)
			{
			}

			public static void Merge(MsgRequestGetGuildGiftInfo dest, MsgRequestGetGuildGiftInfo src)
			{
			}
		}

		public class MsgResponseGetGuildGiftInfoHelper {
			/// <summary>
			/// Each source GuildGiftInfo is copied into a new instance through
			/// GuildGiftInfoHelper.Copy. dest's list therefore shares no element objects with src,
			/// and later edits to one side do not reach the other.
			/// </summary>
			public static void Copy(MsgResponseGetGuildGiftInfo dest, MsgResponseGetGuildGiftInfo src)
			{
					dest.result = src.result;
					dest.sync_gifts.Clear();
						List<GuildGiftInfo> src_sync_gifts_list = src.sync_gifts;
						foreach (GuildGiftInfo info in src_sync_gifts_list) {
						GuildGiftInfo temp = new GuildGiftInfo();
						GuildGiftInfoHelper.Copy(temp, info);
						dest.sync_gifts.Add(temp);
						}
			}

			/// <summary>
			/// result follows the non-zero rule. The gift list is replaced wholesale, even by an
			/// empty source list, and its elements are copied in full rather than merged.
			/// </summary>
			public static void Merge(MsgResponseGetGuildGiftInfo dest, MsgResponseGetGuildGiftInfo src)
			{
				if (src.result != 0){
					dest.result = src.result;
				}
				{
					dest.sync_gifts.Clear();
						List<GuildGiftInfo> src_sync_gifts_list = src.sync_gifts;
						foreach (GuildGiftInfo info in src_sync_gifts_list) {
						GuildGiftInfo temp = new GuildGiftInfo();
						GuildGiftInfoHelper.Copy(temp, info);
						dest.sync_gifts.Add(temp);
						}
				}
			}
		}

		/// <summary>
		/// Both methods leave dest unchanged.
		/// </summary>
		public class MsgRequestReceiveGuildBonusHelper {
			public static void Copy(MsgRequestReceiveGuildBonus dest, MsgRequestReceiveGuildBonus src)
			{
			}

			public static void Merge(MsgRequestReceiveGuildBonus dest, MsgRequestReceiveGuildBonus src)
			{
			}
		}

		/// <summary>
		/// Copies or merges only the result code; zero never overwrites in Merge.
		/// </summary>
		public class MsgResponseReceiveGuildBonusHelper {
			public static void Copy(MsgResponseReceiveGuildBonus dest, MsgResponseReceiveGuildBonus src)
			{
					dest.result = src.result;
			}

			public static void Merge(MsgResponseReceiveGuildBonus dest, MsgResponseReceiveGuildBonus src)
			{
				if (src.result != 0){
					dest.result = src.result;
				}
			}
		}

		/// <summary>
		/// Carries a result and a type, each merged independently when non-zero.
		/// </summary>
		public class MsgResponseGuildTipHelper {
			public static void Copy(MsgResponseGuildTip dest, MsgResponseGuildTip src)
			{
					dest.result = src.result;
					dest.type = src.type;
			}

			public static void Merge(MsgResponseGuildTip dest, MsgResponseGuildTip src)
			{
				if (src.result != 0){
					dest.result = src.result;
				}
				
				if (src.type != 0){
					dest.type = src.type;
				}
			}
		}

		/// <summary>
		/// Carries the mail text.
		/// </summary>
		public class MsgRequestSendGuildMailHelper {
			public static void Copy(MsgRequestSendGuildMail dest, MsgRequestSendGuildMail src)
			{
					dest.mail_content = src.mail_content;
			}

			/// <summary>
			/// Only the empty string counts as unset. A null mail_content is not equal to "" and so
			/// still overwrites dest.
			/// </summary>
			public static void Merge(MsgRequestSendGuildMail dest, MsgRequestSendGuildMail src)
			{
				if (src.mail_content != ""){
					dest.mail_content = src.mail_content;
				}
			}
		}

		/// <summary>
		/// Copies or merges only the result code.
		/// </summary>
		public class MsgResponseSendGuildMailHelper {
			public static void Copy(MsgResponseSendGuildMail dest, MsgResponseSendGuildMail src)
			{
					dest.result = src.result;
			}

			public static void Merge(MsgResponseSendGuildMail dest, MsgResponseSendGuildMail src)
			{
				if (src.result != 0){
					dest.result = src.result;
				}
			}
		}

		/// <summary>
		/// Both methods leave dest unchanged.
		/// </summary>
		public class MsgRequestClearApplyerHelper {
			public static void Copy(MsgRequestClearApplyer dest, MsgRequestClearApplyer src)
			{
			}

			public static void Merge(MsgRequestClearApplyer dest, MsgRequestClearApplyer src)
			{
			}
		}

		/// <summary>
		/// Copies or merges only the result code.
		/// </summary>
		public class MsgResponseClearApplyerHelper {
			public static void Copy(MsgResponseClearApplyer dest, MsgResponseClearApplyer src)
			{
					dest.result = src.result;
			}

			public static void Merge(MsgResponseClearApplyer dest, MsgResponseClearApplyer src)
			{
				if (src.result != 0){
					dest.result = src.result;
				}
			}
		}

		/// <summary>
		/// Carries one player id; Merge ignores an id of 0.
		/// </summary>
		public class MsgRequestChangeMasterHelper {
			public static void Copy(MsgRequestChangeMaster dest, MsgRequestChangeMaster src)
			{
					dest.player_id = src.player_id;
			}

			public static void Merge(MsgRequestChangeMaster dest, MsgRequestChangeMaster src)
			{
				if (src.player_id != 0){
					dest.player_id = src.player_id;
				}
			}
		}

		/// <summary>
		/// Copy moves all five fields unconditionally, so zeros in src overwrite dest.
		/// </summary>
		public class MsgResponseChangeMasterHelper {
			public static void Copy(MsgResponseChangeMaster dest, MsgResponseChangeMaster src)
			{
					dest.player_id = src.player_id;
					dest.place = src.place;
					dest.other_player_id = src.other_player_id;
					dest.other_place = src.other_place;
					dest.result = src.result;
			}

			/// <summary>
			/// Each of the five fields is checked separately. For example, dest with place 2 merged
			/// with a src that has place 0 and other_place 4 ends with place 2 and other_place 4.
			/// </summary>
			public static void Merge(MsgResponseChangeMaster dest, MsgResponseChangeMaster src)
			{
				if (src.player_id != 0){
					dest.player_id = src.player_id;
				}
				
				if (src.place != 0){
					dest.place = src.place;
				}
				
				if (src.other_player_id != 0){
					dest.other_player_id = src.other_player_id;
				}
				
				if (src.other_place != 0){
					dest.other_place = src.other_place;
				}
				
				if (src.result != 0){
					dest.result = src.result;
				}
			}
		}

		/// <summary>
		/// Carries the invited player's id; Merge skips 0.
		/// </summary>
		public class MsgRequestInviteJoinGuidHelper {
			public static void Copy(MsgRequestInviteJoinGuid dest, MsgRequestInviteJoinGuid src)
			{
					dest.invited_player_id = src.invited_player_id;
			}

			public static void Merge(MsgRequestInviteJoinGuid dest, MsgRequestInviteJoinGuid src)
			{
				if (src.invited_player_id != 0){
					dest.invited_player_id = src.invited_player_id;
				}
			}
		}

		/// <summary>
		/// Copies or merges only the result code.
		/// </summary>
		public class MsgResponseInviteJoinGuidHelper {
			public static void Copy(MsgResponseInviteJoinGuid dest, MsgResponseInviteJoinGuid src)
			{
					dest.result = src.result;
			}

			public static void Merge(MsgResponseInviteJoinGuid dest, MsgResponseInviteJoinGuid src)
			{
				if (src.result != 0){
					dest.result = src.result;
				}
			}
		}

		/// <summary>
		/// Carries the inviter's id and name, the guild name and a result.
		/// </summary>
		public class MsgNoticeInviteJoinGuidHelper {
			public static void Copy(MsgNoticeInviteJoinGuid dest, MsgNoticeInviteJoinGuid src)
			{
					dest.invite_player_id = src.invite_player_id;
					dest.invite_player_name = src.invite_player_name;
					dest.guild_name = src.guild_name;
					dest.result = src.result;
			}

			/// <summary>
			/// Numbers merge when non-zero and the two names merge when non-empty. Merging a src
			/// that has only guild_name set leaves the inviter fields and result as dest had them.
			/// </summary>
			public static void Merge(MsgNoticeInviteJoinGuid dest, MsgNoticeInviteJoinGuid src)
			{
				if (src.invite_player_id != 0){
					dest.invite_player_id = src.invite_player_id;
				}
				
				if (src.invite_player_name != ""){
					dest.invite_player_name = src.invite_player_name;
				}
				
				if (src.guild_name != ""){
					dest.guild_name = src.guild_name;
				}
				
				if (src.result != 0){
					dest.result = src.result;
				}
			}
		}

		/// <summary>
		/// Carries a player id and a type, merged independently.
		/// </summary>
		public class MsgRequestGuildBanChatHelper {
			public static void Copy(MsgRequestGuildBanChat dest, MsgRequestGuildBanChat src)
			{
					dest.player_id = src.player_id;
					dest.type = src.type;
			}

			public static void Merge(MsgRequestGuildBanChat dest, MsgRequestGuildBanChat src)
			{
				if (src.player_id != 0){
					dest.player_id = src.player_id;
				}
				
				if (src.type != 0){
					dest.type = src.type;
				}
			}
		}

		/// <summary>
		/// Carries a result and the affected player id.
		/// </summary>
		public class MsgResponseGuildBanChatHelper {
			public static void Copy(MsgResponseGuildBanChat dest, MsgResponseGuildBanChat src)
			{
					dest.result = src.result;
					dest.player_id = src.player_id;
			}

			public static void Merge(MsgResponseGuildBanChat dest, MsgResponseGuildBanChat src)
			{
				if (src.result != 0){
					dest.result = src.result;
				}
				
				if (src.player_id != 0){
					dest.player_id = src.player_id;
				}
			}
		}

		/// <summary>
		/// Both methods leave dest unchanged.
		/// </summary>
		public class MsgRequestBossRankHelper {
			public static void Copy(MsgRequestBossRank dest, MsgRequestBossRank src)
			{
			}

			public static void Merge(MsgRequestBossRank dest, MsgRequestBossRank src)
			{
			}
		}

		/// <summary>
		/// Handles one ranking entry of a name and a hurt value. MsgResponseBossRankHelper calls
		/// its Copy for every list element.
		/// </summary>
		public class BossRankHelper {
			public static void Copy(BossRank dest, BossRank src)
			{
					dest.player_name = src.player_name;
					dest.hurt = src.hurt;
			}

			/// <summary>
			/// A hurt of 0 or an empty name leaves dest's value in place.
			/// </summary>
			public static void Merge(BossRank dest, BossRank src)
			{
				if (src.player_name != ""){
					dest.player_name = src.player_name;
				}
				
				if (src.hurt != 0){
					dest.hurt = src.hurt;
				}
			}
		}

		public class MsgResponseBossRankHelper {
			/// <summary>
			/// Rebuilds rank_list with a fresh BossRank for each source entry in source order, then
			/// copies result. Both lists must be non-null.
			/// </summary>
			public static void Copy(MsgResponseBossRank dest, MsgResponseBossRank src)
			{
					dest.rank_list.Clear();
						List<BossRank> src_rank_list_list = src.rank_list;
						foreach (BossRank info in src_rank_list_list) {
						BossRank temp = new BossRank();
						BossRankHelper.Copy(temp, info);
						dest.rank_list.Add(temp);
						}
					dest.result = src.result;
			}

			/// <summary>
			/// rank_list is replaced in full and never combined entry by entry. Merging a src with
			/// an empty list leaves dest with no ranks, while result keeps its old value if
			/// src.result is 0.
			/// </summary>
			public static void Merge(MsgResponseBossRank dest, MsgResponseBossRank src)
			{
				{
					dest.rank_list.Clear();
						List<BossRank> src_rank_list_list = src.rank_list;
						foreach (BossRank info in src_rank_list_list) {
						BossRank temp = new BossRank();
						BossRankHelper.Copy(temp, info);
						dest.rank_list.Add(temp);
						}
				}
				
				if (src.result != 0){
					dest.result = src.result;
				}
			}
		}

		/// <summary>
		/// Both methods leave dest unchanged.
		/// </summary>
		public class MsgRequestBossHpHelper {
			public static void Copy(MsgRequestBossHp dest, MsgRequestBossHp src)
			{
			}

			public static void Merge(MsgRequestBossHp dest, MsgRequestBossHp src)
			{
			}
		}

		/// <summary>
		/// Carries only the current hp.
		/// </summary>
		public class MsgResponseBossHpHelper {
			public static void Copy(MsgResponseBossHp dest, MsgResponseBossHp src)
			{
					dest.cur_hp = src.cur_hp;
			}

			/// <summary>
			/// Zero is the unset marker, so a current hp of 0 does not overwrite dest here; only
			/// Copy transfers it.
			/// </summary>
			public static void Merge(MsgResponseBossHp dest, MsgResponseBossHp src)
			{
				if (src.cur_hp != 0){
					dest.cur_hp = src.cur_hp;
				}
			}
		}

		/// <summary>
		/// Both methods leave dest unchanged.
		/// </summary>
		public class MsgRequestBossStateHelper {
			public static void Copy(MsgRequestBossState dest, MsgRequestBossState src)
			{
			}

			public static void Merge(MsgRequestBossState dest, MsgRequestBossState src)
			{
			}
		}

		/// <summary>
		/// Copy moves all five state fields unconditionally.
		/// </summary>
		public class MsgResponseBossStateHelper {
			public static void Copy(MsgResponseBossState dest, MsgResponseBossState src)
			{
					dest.state = src.state;
					dest.max_hp = src.max_hp;
					dest.boss_level = src.boss_level;
					dest.boss_is_exist = src.boss_is_exist;
					dest.boss_destroy_time = src.boss_destroy_time;
			}

			/// <summary>
			/// boss_is_exist is compared against 0 like the other fields, so a zero value never
			/// clears a non-zero one already in dest.
			/// </summary>
			public static void Merge(MsgResponseBossState dest, MsgResponseBossState src)
			{
				if (src.state != 0){
					dest.state = src.state;
				}
				
				if (src.max_hp != 0){
					dest.max_hp = src.max_hp;
				}
				
				if (src.boss_level != 0){
					dest.boss_level = src.boss_level;
				}
				
				if (src.boss_is_exist != 0){
					dest.boss_is_exist = src.boss_is_exist;
				}
				
				if (src.boss_destroy_time != 0){
					dest.boss_destroy_time = src.boss_destroy_time;
				}
			}
		}

		/// <summary>
		/// Carries only guild_name; Merge overwrites it when src's value is non-zero.
		/// </summary>
		public class MsgRequestCallGuildBossHelper {
			public static void Copy(MsgRequestCallGuildBoss dest, MsgRequestCallGuildBoss src)
			{
					dest.guild_name = src.guild_name;
			}

			public static void Merge(MsgRequestCallGuildBoss dest, MsgRequestCallGuildBoss src)
			{
				if (src.guild_name != 0){
					dest.guild_name = src.guild_name;
				}
			}
		}

		/// <summary>
		/// Copies or merges only the result code.
		/// </summary>
		public class MsgResponseCallGuildBossHelper {
			public static void Copy(MsgResponseCallGuildBoss dest, MsgResponseCallGuildBoss src)
			{
					dest.result = src.result;
			}

			public static void Merge(MsgResponseCallGuildBoss dest, MsgResponseCallGuildBoss src)
			{
				if (src.result != 0){
					dest.result = src.result;
				}
			}
		}

		/// <summary>
		/// Copies or merges only the result code.
		/// </summary>
		public class MsgNoticeStartCallGuildBossHelper {
			public static void Copy(MsgNoticeStartCallGuildBoss dest, MsgNoticeStartCallGuildBoss src)
			{
					dest.result = src.result;
			}

			public static void Merge(MsgNoticeStartCallGuildBoss dest, MsgNoticeStartCallGuildBoss src)
			{
				if (src.result != 0){
					dest.result = src.result;
				}
			}
		}

		/// <summary>
		/// Both methods leave dest unchanged.
		/// </summary>
		public class MsgRequestGuildBossCallTimesHelper {
			public static void Copy(MsgRequestGuildBossCallTimes dest, MsgRequestGuildBossCallTimes src)
			{
			}

			public static void Merge(MsgRequestGuildBossCallTimes dest, MsgRequestGuildBossCallTimes src)
			{
			}
		}

		/// <summary>
		/// Carries the call count; a count of 0 is not merged.
		/// </summary>
		public class MsgResponseGuildBossCallTimesHelper {
			public static void Copy(MsgResponseGuildBossCallTimes dest, MsgResponseGuildBossCallTimes src)
			{
					dest.call_times = src.call_times;
			}

			public static void Merge(MsgResponseGuildBossCallTimes dest, MsgResponseGuildBossCallTimes src)
			{
				if (src.call_times != 0){
					dest.call_times = src.call_times;
				}
			}
		}

		/// <summary>
		/// Both methods leave dest unchanged.
		/// </summary>
		public class MsgRequestGuildCptSidesDataHelper {
			public static void Copy(MsgRequestGuildCptSidesData dest, MsgRequestGuildCptSidesData src)
			{
			}

			public static void Merge(MsgRequestGuildCptSidesData dest, MsgRequestGuildCptSidesData src)
			{
			}
		}

		public class MsgResponseGuildCptSidesDataHelper {
			/// <summary>
			/// Handles the two nested lists the same way in turn. Null in src nulls dest's field;
			/// otherwise values go into dest's existing GuildCptSidesDataList, created if absent,
			/// through GuildCptSidesDataListHelper.Copy.
			/// </summary>
			public static void Copy(MsgResponseGuildCptSidesData dest, MsgResponseGuildCptSidesData src)
			{
					if (src.last_guild_cpt_sides_list == null) {
						dest.last_guild_cpt_sides_list = null;
					}
					else {
						if (dest.last_guild_cpt_sides_list == null) {
							dest.last_guild_cpt_sides_list = new GuildCptSidesDataList();
						}
						GuildCptSidesDataListHelper.Copy(dest.last_guild_cpt_sides_list, src.last_guild_cpt_sides_list);
					}
					if (src.cur_guild_cpt_sides_list == null) {
						dest.cur_guild_cpt_sides_list = null;
					}
					else {
						if (dest.cur_guild_cpt_sides_list == null) {
							dest.cur_guild_cpt_sides_list = new GuildCptSidesDataList();
						}
						GuildCptSidesDataListHelper.Copy(dest.cur_guild_cpt_sides_list, src.cur_guild_cpt_sides_list);
					}
			}

			/// <summary>
			/// Each nested list is merged only when src has it, so a src with just
			/// cur_guild_cpt_sides_list set leaves dest's last list untouched.
			/// </summary>
			public static void Merge(MsgResponseGuildCptSidesData dest, MsgResponseGuildCptSidesData src)
			{
				if (src.last_guild_cpt_sides_list != null) {
					if (dest.last_guild_cpt_sides_list == null) {
						dest.last_guild_cpt_sides_list = new GuildCptSidesDataList();
					}
					GuildCptSidesDataListHelper.Merge(dest.last_guild_cpt_sides_list, src.last_guild_cpt_sides_list);
				}
				
				if (src.cur_guild_cpt_sides_list != null) {
					if (dest.cur_guild_cpt_sides_list == null) {
						dest.cur_guild_cpt_sides_list = new GuildCptSidesDataList();
					}
					GuildCptSidesDataListHelper.Merge(dest.cur_guild_cpt_sides_list, src.cur_guild_cpt_sides_list);
				}
			}
		}

		/// <summary>
		/// Both methods leave dest unchanged.
		/// </summary>
		public class MsgRequestGuildCptScoreTopListDataHelper {
			public static void Copy(MsgRequestGuildCptScoreTopListData dest, MsgRequestGuildCptScoreTopListData src)
			{
			}

			public static void Merge(MsgRequestGuildCptScoreTopListData dest, MsgRequestGuildCptScoreTopListData src)
			{
			}
		}

		public class MsgResponseGuildCptScoreTopListDataHelper {
			/// <summary>
			/// Mirrors the sides-data reply: for each of the two top-list fields, a null source
			/// nulls dest, and a present one is copied into dest's reused or newly created
			/// GuildCptTopListDataList.
			/// </summary>
			public static void Copy(MsgResponseGuildCptScoreTopListData dest, MsgResponseGuildCptScoreTopListData src)
			{
					if (src.last_guild_cpt_score_list == null) {
						dest.last_guild_cpt_score_list = null;
					}
					else {
						if (dest.last_guild_cpt_score_list == null) {
							dest.last_guild_cpt_score_list = new GuildCptTopListDataList();
						}
						GuildCptTopListDataListHelper.Copy(dest.last_guild_cpt_score_list, src.last_guild_cpt_score_list);
					}
					if (src.cur_guild_cpt_score_list == null) {
						dest.cur_guild_cpt_score_list = null;
					}
					else {
						if (dest.cur_guild_cpt_score_list == null) {
							dest.cur_guild_cpt_score_list = new GuildCptTopListDataList();
						}
						GuildCptTopListDataListHelper.Copy(dest.cur_guild_cpt_score_list, src.cur_guild_cpt_score_list);
					}
			}

			/// <summary>
			/// A null source list is skipped rather than clearing dest; a present one is merged
			/// through GuildCptTopListDataListHelper.Merge.
			/// </summary>
			public static void Merge(MsgResponseGuildCptScoreTopListData dest, MsgResponseGuildCptScoreTopListData src)
			{
				if (src.last_guild_cpt_score_list != null) {
					if (dest.last_guild_cpt_score_list == null) {
						dest.last_guild_cpt_score_list = new GuildCptTopListDataList();
					}
					GuildCptTopListDataListHelper.Merge(dest.last_guild_cpt_score_list, src.last_guild_cpt_score_list);
				}
				
				if (src.cur_guild_cpt_score_list != null) {
					if (dest.cur_guild_cpt_score_list == null) {
						dest.cur_guild_cpt_score_list = new GuildCptTopListDataList();
					}
					GuildCptTopListDataListHelper.Merge(dest.cur_guild_cpt_score_list, src.cur_guild_cpt_score_list);
				}
			}
		}

		/// <summary>
		/// Six fields describing one guild. Both merge-guild messages below use it for their
		/// guild_info1 and guild_info2 fields.
		/// </summary>
		public class MergeGuildInfoHelper {
			public static void Copy(MergeGuildInfo dest, MergeGuildInfo src)
			{
					dest.guild_name = src.guild_name;
					dest.guild_id = src.guild_id;
					dest.guild_level = src.guild_level;
					dest.mem_num = src.mem_num;
					dest.master_name = src.master_name;
					dest.mem_max_num = src.mem_max_num;
			}

			/// <summary>
			/// Strings merge when non-empty and numbers when non-zero. For example, dest with
			/// mem_num 10 and src with mem_num 0 and mem_max_num 30 ends with 10 and 30.
			/// </summary>
			public static void Merge(MergeGuildInfo dest, MergeGuildInfo src)
			{
				if (src.guild_name != ""){
					dest.guild_name = src.guild_name;
				}
				
				if (src.guild_id != 0){
					dest.guild_id = src.guild_id;
				}
				
				if (src.guild_level != 0){
					dest.guild_level = src.guild_level;
				}
				
				if (src.mem_num != 0){
					dest.mem_num = src.mem_num;
				}
				
				if (src.master_name != ""){
					dest.master_name = src.master_name;
				}
				
				if (src.mem_max_num != 0){
					dest.mem_max_num = src.mem_max_num;
				}
			}
		}

		/// <summary>
		/// Both methods leave dest unchanged.
		/// </summary>
		public class MsgRequestNeedMergeGuildInfoHelper {
			public static void Copy(MsgRequestNeedMergeGuildInfo dest, MsgRequestNeedMergeGuildInfo src)
			{
			}

			public static void Merge(MsgRequestNeedMergeGuildInfo dest, MsgRequestNeedMergeGuildInfo src)
			{
			}
		}

		public class MsgResponseNeedMergeGuildInfoHelper {
			/// <summary>
			/// Each guild info is nulled or copied independently, and result is copied last.
			/// </summary>
			public static void Copy(MsgResponseNeedMergeGuildInfo dest, MsgResponseNeedMergeGuildInfo src)
			{
					if (src.guild_info1 == null) {
						dest.guild_info1 = null;
					}
					else {
						if (dest.guild_info1 == null) {
							dest.guild_info1 = new MergeGuildInfo();
						}
						MergeGuildInfoHelper.Copy(dest.guild_info1, src.guild_info1);
					}
					if (src.guild_info2 == null) {
						dest.guild_info2 = null;
					}
					else {
						if (dest.guild_info2 == null) {
							dest.guild_info2 = new MergeGuildInfo();
						}
						MergeGuildInfoHelper.Copy(dest.guild_info2, src.guild_info2);
					}
					dest.result = src.result;
			}

			/// <summary>
			/// A missing guild info in src keeps dest's; a present one is merged field by field
			/// into dest's object, which is created when absent.
			/// </summary>
			public static void Merge(MsgResponseNeedMergeGuildInfo dest, MsgResponseNeedMergeGuildInfo src)
			{
				if (src.guild_info1 != null) {
					if (dest.guild_info1 == null) {
						dest.guild_info1 = new MergeGuildInfo();
					}
					MergeGuildInfoHelper.Merge(dest.guild_info1, src.guild_info1);
				}
				
				if (src.guild_info2 != null) {
					if (dest.guild_info2 == null) {
						dest.guild_info2 = new MergeGuildInfo();
					}
					MergeGuildInfoHelper.Merge(dest.guild_info2, src.guild_info2);
				}
				
				if (src.result != 0){
					dest.result = src.result;
				}
			}
		}

		/// <summary>
		/// Carries the name of the adopting guild; Merge skips an empty name.
		/// </summary>
		public class MsgRequestApplyMergeGuildHelper {
			public static void Copy(MsgRequestApplyMergeGuild dest, MsgRequestApplyMergeGuild src)
			{
					dest.adopt_guild_name = src.adopt_guild_name;
			}

			public static void Merge(MsgRequestApplyMergeGuild dest, MsgRequestApplyMergeGuild src)
			{
				if (src.adopt_guild_name != ""){
					dest.adopt_guild_name = src.adopt_guild_name;
				}
			}
		}

		public class MsgNoticeMergeGuildHelper {
			/// <summary>
			/// Copies the name, then both guild infos, each nulled in dest when null in src.
			/// </summary>
			public static void Copy(MsgNoticeMergeGuild dest, MsgNoticeMergeGuild src)
			{
					dest.adopt_guild_name = src.adopt_guild_name;
					if (src.guild_info1 == null) {
						dest.guild_info1 = null;
					}
					else {
						if (dest.guild_info1 == null) {
							dest.guild_info1 = new MergeGuildInfo();
						}
						MergeGuildInfoHelper.Copy(dest.guild_info1, src.guild_info1);
					}
					if (src.guild_info2 == null) {
						dest.guild_info2 = null;
					}
					else {
						if (dest.guild_info2 == null) {
							dest.guild_info2 = new MergeGuildInfo();
						}
						MergeGuildInfoHelper.Copy(dest.guild_info2, src.guild_info2);
					}
			}

			/// <summary>
			/// The name and both guild infos merge independently under the non-empty and non-null
			/// rules.
			/// </summary>
			public static void Merge(MsgNoticeMergeGuild dest, MsgNoticeMergeGuild src)
			{
				if (src.adopt_guild_name != ""){
					dest.adopt_guild_name = src.adopt_guild_name;
				}
				
				if (src.guild_info1 != null) {
					if (dest.guild_info1 == null) {
						dest.guild_info1 = new MergeGuildInfo();
					}
					MergeGuildInfoHelper.Merge(dest.guild_info1, src.guild_info1);
				}
				
				if (src.guild_info2 != null) {
					if (dest.guild_info2 == null) {
						dest.guild_info2 = new MergeGuildInfo();
					}
					MergeGuildInfoHelper.Merge(dest.guild_info2, src.guild_info2);
				}
			}
		}

		/// <summary>
		/// Both methods leave dest unchanged.
		/// </summary>
		public class MsgRequestAgreeMergeGuildHelper {
			public static void Copy(MsgRequestAgreeMergeGuild dest, MsgRequestAgreeMergeGuild src)
			{
			}

			public static void Merge(MsgRequestAgreeMergeGuild dest, MsgRequestAgreeMergeGuild src)
			{
			}
		}

		/// <summary>
		/// Copies or merges only the result code.
		/// </summary>
		public class MsgResponseMergeGuildHelper {
			public static void Copy(MsgResponseMergeGuild dest, MsgResponseMergeGuild src)
			{
					dest.result = src.result;
			}

			public static void Merge(MsgResponseMergeGuild dest, MsgResponseMergeGuild src)
			{
				if (src.result != 0){
					dest.result = src.result;
				}
			}
		}

		/// <summary>
		/// Carries an item id and an item count.
		/// </summary>
		public class PublishItemInfoHelper {
			public static void Copy(PublishItemInfo dest, PublishItemInfo src)
			{
					dest.item_id = src.item_id;
					dest.item_num = src.item_num;
			}

			/// <summary>
			/// An item_num of 0 is treated as unset, so merging {item_id 5, item_num 0} into
			/// {item_id 3, item_num 8} gives {item_id 5, item_num 8}.
			/// </summary>
			public static void Merge(PublishItemInfo dest, PublishItemInfo src)
			{
				if (src.item_id != 0){
					dest.item_id = src.item_id;
				}
				
				if (src.item_num != 0){
					dest.item_num = src.item_num;
				}
			}
		}
}
