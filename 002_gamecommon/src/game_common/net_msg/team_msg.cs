/*
 * Holds paired Copy and Merge helpers for the team network messages, plus a few protobuf message
 * classes and the registration of their ids. Copy overwrites every listed field of dest with src's
 * value. Merge overwrites a scalar field only when src's value is nonzero or differs from the
 * empty string, so a default in src never erases data already in dest. Both methods rebuild list
 * fields the same way: dest's list is cleared and refilled with new element objects filled by the
 * element helper's Copy. Nested objects go through TeamInfoHelper, TeamPlayerHelper,
 * TeamMatchInfoHelper and TeamerDiceDataHelper. The message classes decode known field numbers
 * into int fields, keep unrecognised fields in a Lua table, and write back only the nonzero known
 * fields.
 */
namespace game_common.net_msg{
    public class MsgTeamAutoMatchRequestHelper
    {
        /// <summary>
        /// Copies both fields as they are, zeros included, so after Copy dest matches src exactly
        /// on these two fields.
        /// </summary>
        public static void Copy(MsgTeamAutoMatchRequest dest, MsgTeamAutoMatchRequest src)
        {
            dest.auto_cross_server =  src.auto_cross_server;
            dest.targetid =  src.targetid;
        }
        /// <summary>
        /// Zero in src means "not set". Example: dest {auto_cross_server=1, targetid=7} merged with
        /// src {auto_cross_server=0, targetid=9} becomes {1, 9}. Merge therefore cannot reset a
        /// field to 0; only Copy can do that.
        /// </summary>
        public static void Merge(MsgTeamAutoMatchRequest dest, MsgTeamAutoMatchRequest src)
        {
            if (src.auto_cross_server  != 0 ) {
                dest.auto_cross_server = src.auto_cross_server;
            }
            if (src.targetid  != 0 ) {
                dest.targetid = src.targetid;
            }
        }
    }
    /// <summary>
    /// Both bodies are empty, so any call leaves dest unchanged. Neither method reads its
    /// arguments, so even null arguments pass without error.
    /// </summary>
    public class MsgCancelTeamMatchRequestHelper
    {
        public static void Copy(MsgCancelTeamMatchRequest dest, MsgCancelTeamMatchRequest src)
        {
        }
        public static void Merge(MsgCancelTeamMatchRequest dest, MsgCancelTeamMatchRequest src)
        {
        }
    }
    public class MsgSetTargetRequestHelper
    {
        /// <summary>
        /// Copies the target and both level bounds together, so a zero bound in src does clear the
        /// matching bound in dest.
        /// </summary>
        public static void Copy(MsgSetTargetRequest dest, MsgSetTargetRequest src)
        {
            dest.targetid =  src.targetid;
            dest.minlevel =  src.minlevel;
            dest.maxlevel =  src.maxlevel;
        }
        /// <summary>
        /// Each bound is merged on its own. src {targetid=0, minlevel=0, maxlevel=60} over dest
        /// {targetid=3, minlevel=20, maxlevel=40} yields {3, 20, 60}. Nothing here checks that
        /// minlevel stays at or below maxlevel.
        /// </summary>
        public static void Merge(MsgSetTargetRequest dest, MsgSetTargetRequest src)
        {
            if (src.targetid  != 0 ) {
                dest.targetid = src.targetid;
            }
            if (src.minlevel  != 0 ) {
                dest.minlevel = src.minlevel;
            }
            if (src.maxlevel  != 0 ) {
                dest.maxlevel = src.maxlevel;
            }
        }
    }
    /// <summary>
    /// Empty bodies like the other field-less helpers; calling them has no effect on dest.
    /// </summary>
    public class MsgAllTeamListRequestHelper
    {
        public static void Copy(MsgAllTeamListRequest dest, MsgAllTeamListRequest src)
        {
        }
        public static void Merge(MsgAllTeamListRequest dest, MsgAllTeamListRequest src)
        {
        }
    }
    public class MsgClearApplyListRequestHelper
    {
        public static void Copy(MsgClearApplyListRequest dest, MsgClearApplyListRequest src)
        {
        }
        public static void Merge(MsgClearApplyListRequest dest, MsgClearApplyListRequest src)
        {
        }
    }
    public class MsgMatchingInfoRequestHelper
    {
        public static void Copy(MsgMatchingInfoRequest dest, MsgMatchingInfoRequest src)
        {
        }
        public static void Merge(MsgMatchingInfoRequest dest, MsgMatchingInfoRequest src)
        {
        }
    }
    public class MsgCallLeaveTeammateRequestHelper
    {
        /// <summary>
        /// Copies playerid unconditionally, including 0.
        /// </summary>
        public static void Copy(MsgCallLeaveTeammateRequest dest, MsgCallLeaveTeammateRequest src)
        {
            dest.playerid =  src.playerid;
        }
        /// <summary>
        /// A playerid of 0 in src is skipped, so dest keeps any player it already named.
        /// </summary>
        public static void Merge(MsgCallLeaveTeammateRequest dest, MsgCallLeaveTeammateRequest src)
        {
            if (src.playerid  != 0 ) {
                dest.playerid = src.playerid;
            }
        }
    }
    public class MsgCallAllOneKeyRequestHelper
    {
        public static void Copy(MsgCallAllOneKeyRequest dest, MsgCallAllOneKeyRequest src)
        {
        }
        public static void Merge(MsgCallAllOneKeyRequest dest, MsgCallAllOneKeyRequest src)
        {
        }
    }
    public class MsgTeamMovePosRequestHelper
    {
        /// <summary>
        /// Copies both indexes as they are, so an index of 0 is carried over here.
        /// </summary>
        public static void Copy(MsgTeamMovePosRequest dest, MsgTeamMovePosRequest src)
        {
            dest.fromindex =  src.fromindex;
            dest.toindex =  src.toindex;
        }
        /// <summary>
        /// Because 0 means "leave unchanged", Merge can never set either index to 0. src
        /// {fromindex=0, toindex=2} over dest {fromindex=3, toindex=1} yields {3, 2}. Use Copy when
        /// slot 0 must be set.
        /// </summary>
        public static void Merge(MsgTeamMovePosRequest dest, MsgTeamMovePosRequest src)
        {
            if (src.fromindex  != 0 ) {
                dest.fromindex = src.fromindex;
            }
            if (src.toindex  != 0 ) {
                dest.toindex = src.toindex;
            }
        }
    }
    public class MsgTeamSetFormationRequestHelper
    {
        public static void Copy(MsgTeamSetFormationRequest dest, MsgTeamSetFormationRequest src)
        {
            dest.formation_id =  src.formation_id;
        }
        /// <summary>
        /// A formation_id of 0 in src leaves dest's formation in place.
        /// </summary>
        public static void Merge(MsgTeamSetFormationRequest dest, MsgTeamSetFormationRequest src)
        {
            if (src.formation_id  != 0 ) {
                dest.formation_id = src.formation_id;
            }
        }
    }
    public class MsgTeamDiceDataRequestHelper
    {
        public static void Copy(MsgTeamDiceDataRequest dest, MsgTeamDiceDataRequest src)
        {
        }
        public static void Merge(MsgTeamDiceDataRequest dest, MsgTeamDiceDataRequest src)
        {
        }
    }
    public class MsgTeamConfirmLeaveRequestHelper
    {
        /// <summary>
        /// Copies player_id unconditionally, zero included.
        /// </summary>
        public static void Copy(MsgTeamConfirmLeaveRequest dest, MsgTeamConfirmLeaveRequest src)
        {
            dest.player_id =  src.player_id;
        }
        public static void Merge(MsgTeamConfirmLeaveRequest dest, MsgTeamConfirmLeaveRequest src)
        {
            if (src.player_id  != 0 ) {
                dest.player_id = src.player_id;
            }
        }
    }
    public class MsgTeamEnterCrossServerRequestHelper
    {
        public static void Copy(MsgTeamEnterCrossServerRequest dest, MsgTeamEnterCrossServerRequest src)
        {
        }
        public static void Merge(MsgTeamEnterCrossServerRequest dest, MsgTeamEnterCrossServerRequest src)
        {
        }
    }
    public class MsgTeamEnterSelfServerRequestHelper
    {
        public static void Copy(MsgTeamEnterSelfServerRequest dest, MsgTeamEnterSelfServerRequest src)
        {
        }
        public static void Merge(MsgTeamEnterSelfServerRequest dest, MsgTeamEnterSelfServerRequest src)
        {
        }
    }
    public class MsgTeamCrossServerAutoMatchRequestHelper
    {
        /// <summary>
        /// Copy carries result over even when it is 0.
        /// </summary>
        public static void Copy(MsgTeamCrossServerAutoMatchRequest dest, MsgTeamCrossServerAutoMatchRequest src)
        {
            dest.result =  src.result;
        }
        /// <summary>
        /// A result of 0 in src cannot overwrite a nonzero result already in dest.
        /// </summary>
        public static void Merge(MsgTeamCrossServerAutoMatchRequest dest, MsgTeamCrossServerAutoMatchRequest src)
        {
            if (src.result  != 0 ) {
                dest.result = src.result;
            }
        }
    }
    public class MsgRequestMergeTeamHelper
    {
        public static void Copy(MsgRequestMergeTeam dest, MsgRequestMergeTeam src)
        {
            dest.target_playerid =  src.target_playerid;
        }
        /// <summary>
        /// target_playerid is kept from dest when src holds 0.
        /// </summary>
        public static void Merge(MsgRequestMergeTeam dest, MsgRequestMergeTeam src)
        {
            if (src.target_playerid  != 0 ) {
                dest.target_playerid = src.target_playerid;
            }
        }
    }
    public class MsgRequestConfirmMergeTeamHelper
    {
        public static void Copy(MsgRequestConfirmMergeTeam dest, MsgRequestConfirmMergeTeam src)
        {
            dest.teamid =  src.teamid;
        }
        /// <summary>
        /// A teamid of 0 in src is ignored, so dest keeps its team.
        /// </summary>
        public static void Merge(MsgRequestConfirmMergeTeam dest, MsgRequestConfirmMergeTeam src)
        {
            if (src.teamid  != 0 ) {
                dest.teamid = src.teamid;
            }
        }
    }
    public class MsgRequestTeammateMapIdHelper
    {
        /// <summary>
        /// Both fields are copied together, so op_type and playerid in dest always come from the
        /// same src.
        /// </summary>
        public static void Copy(MsgRequestTeammateMapId dest, MsgRequestTeammateMapId src)
        {
            dest.op_type =  src.op_type;
            dest.playerid =  src.playerid;
        }
        /// <summary>
        /// The two fields are tested separately. src {op_type=2, playerid=0} over dest {op_type=1,
        /// playerid=5} gives {2, 5}, which mixes values from both messages.
        /// </summary>
        public static void Merge(MsgRequestTeammateMapId dest, MsgRequestTeammateMapId src)
        {
            if (src.op_type  != 0 ) {
                dest.op_type = src.op_type;
            }
            if (src.playerid  != 0 ) {
                dest.playerid = src.playerid;
            }
        }
    }
    public class MsgRequestTeamApplyLeaderHelper
    {
        public static void Copy(MsgRequestTeamApplyLeader dest, MsgRequestTeamApplyLeader src)
        {
        }
        public static void Merge(MsgRequestTeamApplyLeader dest, MsgRequestTeamApplyLeader src)
        {
        }
    }
    public class MsgRequestTeamApplyLeaderReplyHelper
    {
        /// <summary>
        /// Copies is_agree as it is, so a 0 answer in src is carried over.
        /// </summary>
        public static void Copy(MsgRequestTeamApplyLeaderReply dest, MsgRequestTeamApplyLeaderReply src)
        {
            dest.player_id =  src.player_id;
            dest.is_agree =  src.is_agree;
        }
        /// <summary>
        /// is_agree is compared with 0 like the other numbers, so a 0 in src never replaces an
        /// earlier nonzero answer in dest.
        /// </summary>
        public static void Merge(MsgRequestTeamApplyLeaderReply dest, MsgRequestTeamApplyLeaderReply src)
        {
            if (src.player_id  != 0 ) {
                dest.player_id = src.player_id;
            }
            if (src.is_agree  != 0 ) {
                dest.is_agree = src.is_agree;
            }
        }
    }
    public class MsgRequestMatchTeamListHelper
    {
        public static void Copy(MsgRequestMatchTeamList dest, MsgRequestMatchTeamList src)
        {
            dest.target_id =  src.target_id;
        }
        /// <summary>
        /// target_id 0 in src keeps dest's target.
        /// </summary>
        public static void Merge(MsgRequestMatchTeamList dest, MsgRequestMatchTeamList src)
        {
            if (src.target_id  != 0 ) {
                dest.target_id = src.target_id;
            }
        }
    }
    public class MsgTeamInfoResponseHelper
    {
        /// <summary>
        /// Copies team deeply and copies update_type unconditionally.
        /// </summary>
        public static void Copy(MsgTeamInfoResponse dest, MsgTeamInfoResponse src)
        {
            // A null team in src is mirrored as null, which drops dest's team object.
            if (src.team == null) {
                dest.team = null;
            }
            else {
                // dest's existing TeamInfo is reused when present and filled in place, so other
                // holders of that reference see the new values. A new object is created only when
                // dest has none.
                if (dest.team == null) {
                    dest.team = new game_common.net_msg.TeamInfo();
                }
                TeamInfoHelper.Copy(dest.team, src.team);
            }
            dest.update_type =  src.update_type;
        }
        public static void Merge(MsgTeamInfoResponse dest, MsgTeamInfoResponse src)
        {
            // Unlike Copy, a null src.team leaves dest.team untouched. A non-null one is merged
            // into dest's team, after creating an empty TeamInfo if needed, so nested fields
            // follow TeamInfoHelper.Merge's own rules.
            if (src.team != null) {
                if (dest.team == null) {
                    dest.team = new game_common.net_msg.TeamInfo();
                }
                TeamInfoHelper.Merge(dest.team, src.team);
            }
            // update_type 0 in src keeps dest's value.
            if (src.update_type  != 0 ) {
                dest.update_type = src.update_type;
            }
        }
    }
    public class MsgSelfTeamStateResponseHelper
    {
        public static void Copy(MsgSelfTeamStateResponse dest, MsgSelfTeamStateResponse src)
        {
            dest.state =  src.state;
            // Both lists must be non-null, because Clear and the foreach throw
            // NullReferenceException on null. The list is rebuilt rather than assigned, so dest
            // keeps its own List instance and later changes to src.target_list do not appear in
            // dest.
            dest.target_list.Clear();
            System.Collections.Generic.List<int> src_target_list_list = src.target_list;
            foreach (int target_list_src_item in src_target_list_list) {
                dest.target_list.Add(target_list_src_item);
            }
            dest.auto_cross =  src.auto_cross;
        }
        public static void Merge(MsgSelfTeamStateResponse dest, MsgSelfTeamStateResponse src)
        {
            // state and auto_cross follow the nonzero rule, but target_list below does not.
            if (src.state  != 0 ) {
                dest.state = src.state;
            }
            // Merge treats the list as one whole value: it is replaced, not appended to, even when
            // src's list is empty. src {target_list=[]} therefore clears dest's targets.
            dest.target_list.Clear();
            System.Collections.Generic.List<int> src_target_list_list = src.target_list;
            foreach (int target_list_src_item in src_target_list_list) {
                dest.target_list.Add(target_list_src_item);
            }
            if (src.auto_cross  != 0 ) {
                dest.auto_cross = src.auto_cross;
            }
        }
    }
    public class MsgTeamateUpdateResponseHelper
    {
        public static void Copy(MsgTeamateUpdateResponse dest, MsgTeamateUpdateResponse src)
        {
            // dest.playerlist is emptied first, so after Copy it holds exactly src's players in
            // the same order.
            dest.playerlist.Clear();
            System.Collections.Generic.List<game_common.net_msg.TeamPlayer> src_playerlist_list = src.playerlist;
            foreach (TeamPlayer playerlist_src_item in src_playerlist_list) {
                // Each element is a new TeamPlayer filled by TeamPlayerHelper.Copy, so dest never
                // shares element objects with src.
                game_common.net_msg.TeamPlayer target_playerlist_item = new game_common.net_msg.TeamPlayer();
                TeamPlayerHelper.Copy(target_playerlist_item, playerlist_src_item);
                dest.playerlist.Add(target_playerlist_item);
            }
        }
        public static void Merge(MsgTeamateUpdateResponse dest, MsgTeamateUpdateResponse src)
        {
            // Merge rebuilds the list exactly as Copy does. Nothing from dest's previous players
            // survives, even players that also appear in src.
            dest.playerlist.Clear();
            System.Collections.Generic.List<game_common.net_msg.TeamPlayer> src_playerlist_list = src.playerlist;
            foreach (TeamPlayer playerlist_src_item in src_playerlist_list) {
                game_common.net_msg.TeamPlayer target_playerlist_item = new game_common.net_msg.TeamPlayer();
                // Elements go through TeamPlayerHelper.Copy, not Merge, because each dest element
                // here is brand new.
                TeamPlayerHelper.Copy(target_playerlist_item, playerlist_src_item);
                dest.playerlist.Add(target_playerlist_item);
            }
        }
    }
    public class MsgApplyListResponseHelper
    {
        public static void Copy(MsgApplyListResponse dest, MsgApplyListResponse src)
        {
            // updatetype is copied as is; the list is then replaced with copies of src's players.
            dest.updatetype =  src.updatetype;
            dest.playerlist.Clear();
            System.Collections.Generic.List<game_common.net_msg.TeamPlayer> src_playerlist_list = src.playerlist;
            foreach (TeamPlayer playerlist_src_item in src_playerlist_list) {
                game_common.net_msg.TeamPlayer target_playerlist_item = new game_common.net_msg.TeamPlayer();
                TeamPlayerHelper.Copy(target_playerlist_item, playerlist_src_item);
                dest.playerlist.Add(target_playerlist_item);
            }
        }
        public static void Merge(MsgApplyListResponse dest, MsgApplyListResponse src)
        {
            // updatetype 0 keeps dest's value, while the player list is replaced whatever src
            // holds.
            if (src.updatetype  != 0 ) {
                dest.updatetype = src.updatetype;
            }
            dest.playerlist.Clear();
            System.Collections.Generic.List<game_common.net_msg.TeamPlayer> src_playerlist_list = src.playerlist;
            foreach (TeamPlayer playerlist_src_item in src_playerlist_list) {
                game_common.net_msg.TeamPlayer target_playerlist_item = new game_common.net_msg.TeamPlayer();
                TeamPlayerHelper.Copy(target_playerlist_item, playerlist_src_item);
                dest.playerlist.Add(target_playerlist_item);
            }
        }
    }
    public class MsgInviteResponseHelper
    {
        public static void Copy(MsgInviteResponse dest, MsgInviteResponse src)
        {
            // All three fields are copied, including an empty name or a zero id.
            dest.teamid =  src.teamid;
            dest.name =  src.name;
            dest.playerid =  src.playerid;
        }
        public static void Merge(MsgInviteResponse dest, MsgInviteResponse src)
        {
            if (src.teamid  != 0 ) {
                dest.teamid = src.teamid;
            }
            // A name is skipped only when it equals the empty string. A null name in src is not
            // equal to "" and so overwrites dest.name with null.
            if (src.name  != "" ) {
                dest.name = src.name;
            }
            if (src.playerid  != 0 ) {
                dest.playerid = src.playerid;
            }
        }
    }
    public class MsgTeamListResponseHelper
    {
        public static void Copy(MsgTeamListResponse dest, MsgTeamListResponse src)
        {
            // teamcount is copied as a plain number; nothing here matches it against
            // teamlist.Count.
            dest.teamcount =  src.teamcount;
            dest.teamlist.Clear();
            System.Collections.Generic.List<game_common.net_msg.TeamMatchInfo> src_teamlist_list = src.teamlist;
            foreach (TeamMatchInfo teamlist_src_item in src_teamlist_list) {
                game_common.net_msg.TeamMatchInfo target_teamlist_item = new game_common.net_msg.TeamMatchInfo();
                // Each TeamMatchInfo is a fresh deep copy made through TeamMatchInfoHelper.Copy.
                TeamMatchInfoHelper.Copy(target_teamlist_item, teamlist_src_item);
                dest.teamlist.Add(target_teamlist_item);
            }
        }
        public static void Merge(MsgTeamListResponse dest, MsgTeamListResponse src)
        {
            // teamcount is merged as a scalar while teamlist is replaced whole. After Merge with
            // src {teamcount=0, teamlist=[A]}, dest keeps its old count but holds only A.
            if (src.teamcount  != 0 ) {
                dest.teamcount = src.teamcount;
            }
            dest.teamlist.Clear();
            System.Collections.Generic.List<game_common.net_msg.TeamMatchInfo> src_teamlist_list = src.teamlist;
            foreach (TeamMatchInfo teamlist_src_item in src_teamlist_list) {
                game_common.net_msg.TeamMatchInfo target_teamlist_item = new game_common.net_msg.TeamMatchInfo();
                TeamMatchInfoHelper.Copy(target_teamlist_item, teamlist_src_item);
                dest.teamlist.Add(target_teamlist_item);
            }
        }
    }
    public class MsgUpdateTeamStateHelper
    {
        public static void Copy(MsgUpdateTeamState dest, MsgUpdateTeamState src)
        {
            // Copies all five state fields together, zeros included.
            dest.teamstate =  src.teamstate;
            dest.targetid =  src.targetid;
            dest.minlevel =  src.minlevel;
            dest.maxlevel =  src.maxlevel;
            dest.auto_cross =  src.auto_cross;
        }
        /// <summary>
        /// The five fields merge independently. src {teamstate=2, targetid=0, minlevel=0,
        /// maxlevel=0, auto_cross=1} changes only teamstate and auto_cross in dest.
        /// </summary>
        public static void Merge(MsgUpdateTeamState dest, MsgUpdateTeamState src)
        {
            if (src.teamstate  != 0 ) {
                dest.teamstate = src.teamstate;
            }
            if (src.targetid  != 0 ) {
                dest.targetid = src.targetid;
            }
            if (src.minlevel  != 0 ) {
                dest.minlevel = src.minlevel;
            }
            if (src.maxlevel  != 0 ) {
                dest.maxlevel = src.maxlevel;
            }
            if (src.auto_cross  != 0 ) {
                dest.auto_cross = src.auto_cross;
            }
        }
    }
    public class MsgMatchingInfoResponseHelper
    {
        public static void Copy(MsgMatchingInfoResponse dest, MsgMatchingInfoResponse src)
        {
            // Both counts are copied even when 0.
            dest.teamnum =  src.teamnum;
            dest.playernum =  src.playernum;
        }
        /// <summary>
        /// A zero count in src cannot lower dest's count to 0.
        /// </summary>
        public static void Merge(MsgMatchingInfoResponse dest, MsgMatchingInfoResponse src)
        {
            if (src.teamnum  != 0 ) {
                dest.teamnum = src.teamnum;
            }
            if (src.playernum  != 0 ) {
                dest.playernum = src.playernum;
            }
        }
    }
    public class MsgCallLeaveTeammateResponseHelper
    {
        public static void Copy(MsgCallLeaveTeammateResponse dest, MsgCallLeaveTeammateResponse src)
        {
            // Copies leadername as it is, including the empty string.
            dest.leadername =  src.leadername;
        }
        public static void Merge(MsgCallLeaveTeammateResponse dest, MsgCallLeaveTeammateResponse src)
        {
            // Only an empty string counts as "not set"; any other value in src, null included,
            // replaces dest's name.
            if (src.leadername  != "" ) {
                dest.leadername = src.leadername;
            }
        }
    }
    public class MsgNoticeJoinTeamResponseHelper
    {
        public static void Copy(MsgNoticeJoinTeamResponse dest, MsgNoticeJoinTeamResponse src)
        {
            // teamid and leadername are copied together.
            dest.teamid =  src.teamid;
            dest.leadername =  src.leadername;
        }
        /// <summary>
        /// Each field is checked on its own: 0 for teamid, "" for leadername.
        /// </summary>
        public static void Merge(MsgNoticeJoinTeamResponse dest, MsgNoticeJoinTeamResponse src)
        {
            if (src.teamid  != 0 ) {
                dest.teamid = src.teamid;
            }
            if (src.leadername  != "" ) {
                dest.leadername = src.leadername;
            }
        }
    }
    public class MsgNoticeBeKickOutResponseHelper
    {
        public static void Copy(MsgNoticeBeKickOutResponse dest, MsgNoticeBeKickOutResponse src)
        {
            // teamid is copied unconditionally.
            dest.teamid =  src.teamid;
        }
        public static void Merge(MsgNoticeBeKickOutResponse dest, MsgNoticeBeKickOutResponse src)
        {
            if (src.teamid  != 0 ) {
                dest.teamid = src.teamid;
            }
        }
    }
    public class MsgFormationIdResponseHelper
    {
        public static void Copy(MsgFormationIdResponse dest, MsgFormationIdResponse src)
        {
            // formation_id is copied even when 0.
            dest.formation_id =  src.formation_id;
        }
        public static void Merge(MsgFormationIdResponse dest, MsgFormationIdResponse src)
        {
            if (src.formation_id  != 0 ) {
                dest.formation_id = src.formation_id;
            }
        }
    }
    /// <summary>
    /// Serves as the element helper for the dice list in MsgBrocastTeamDiceResponseHelper.
    /// </summary>
    public class TeamerDiceDataHelper
    {
        public static void Copy(TeamerDiceData dest, TeamerDiceData src)
        {
            dest.playerid =  src.playerid;
            dest.dice_num =  src.dice_num;
        }
        /// <summary>
        /// A dice_num of 0 in src is skipped, so Merge cannot record a zero roll over an existing
        /// value.
        /// </summary>
        public static void Merge(TeamerDiceData dest, TeamerDiceData src)
        {
            if (src.playerid  != 0 ) {
                dest.playerid = src.playerid;
            }
            if (src.dice_num  != 0 ) {
                dest.dice_num = src.dice_num;
            }
        }
    }
    public class MsgBrocastTeamDiceResponseHelper
    {
        public static void Copy(MsgBrocastTeamDiceResponse dest, MsgBrocastTeamDiceResponse src)
        {
            // The dice list is rebuilt from src, so dest ends with one new TeamerDiceData per src
            // entry, in src's order.
            dest.dice_list.Clear();
            System.Collections.Generic.List<game_common.net_msg.TeamerDiceData> src_dice_list_list = src.dice_list;
            foreach (TeamerDiceData dice_list_src_item in src_dice_list_list) {
                game_common.net_msg.TeamerDiceData target_dice_list_item = new game_common.net_msg.TeamerDiceData();
                TeamerDiceDataHelper.Copy(target_dice_list_item, dice_list_src_item);
                dest.dice_list.Add(target_dice_list_item);
            }
        }
        public static void Merge(MsgBrocastTeamDiceResponse dest, MsgBrocastTeamDiceResponse src)
        {
            // As with the other list helpers, Merge replaces the dice list wholesale and copies
            // each entry with Copy.
            dest.dice_list.Clear();
            System.Collections.Generic.List<game_common.net_msg.TeamerDiceData> src_dice_list_list = src.dice_list;
            foreach (TeamerDiceData dice_list_src_item in src_dice_list_list) {
                game_common.net_msg.TeamerDiceData target_dice_list_item = new game_common.net_msg.TeamerDiceData();
                TeamerDiceDataHelper.Copy(target_dice_list_item, dice_list_src_item);
                dest.dice_list.Add(target_dice_list_item);
            }
        }
    }
    public class MsgTeamConfirmLeaveResponseHelper
    {
        public static void Copy(MsgTeamConfirmLeaveResponse dest, MsgTeamConfirmLeaveResponse src)
        {
            // All three fields are copied, so a 0 result or reason in src overwrites dest.
            dest.player_id =  src.player_id;
            dest.result =  src.result;
            dest.reason =  src.reason;
        }
        /// <summary>
        /// result and reason follow the nonzero rule separately, so a 0 in either field keeps
        /// dest's earlier value for that field.
        /// </summary>
        public static void Merge(MsgTeamConfirmLeaveResponse dest, MsgTeamConfirmLeaveResponse src)
        {
            if (src.player_id  != 0 ) {
                dest.player_id = src.player_id;
            }
            if (src.result  != 0 ) {
                dest.result = src.result;
            }
            if (src.reason  != 0 ) {
                dest.reason = src.reason;
            }
        }
    }
    public class MsgTeamResponseStopMatchHelper
    {
        public static void Copy(MsgTeamResponseStopMatch dest, MsgTeamResponseStopMatch src)
        {
            // target_id is copied as is.
            dest.target_id =  src.target_id;
        }
        public static void Merge(MsgTeamResponseStopMatch dest, MsgTeamResponseStopMatch src)
        {
            if (src.target_id  != 0 ) {
                dest.target_id = src.target_id;
            }
        }
    }
    /// <summary>
    /// Empty helpers; calls leave dest unchanged.
    /// </summary>
    public class MsgTeamResponseNoticeCrossTeamHelper
    {
        public static void Copy(MsgTeamResponseNoticeCrossTeam dest, MsgTeamResponseNoticeCrossTeam src)
        {
        }
        public static void Merge(MsgTeamResponseNoticeCrossTeam dest, MsgTeamResponseNoticeCrossTeam src)
        {
        }
    }
    public class MsgResponseMergeTeamNoticeHelper
    {
        public static void Copy(MsgResponseMergeTeamNotice dest, MsgResponseMergeTeamNotice src)
        {
            // Copies inviter id, name and team together.
            dest.invite_player_id =  src.invite_player_id;
            dest.invite_player_name =  src.invite_player_name;
            dest.invite_teamid =  src.invite_teamid;
        }
        public static void Merge(MsgResponseMergeTeamNotice dest, MsgResponseMergeTeamNotice src)
        {
            if (src.invite_player_id  != 0 ) {
                dest.invite_player_id = src.invite_player_id;
            }
            // An empty inviter name in src keeps dest's name; a null one is not equal to "" and
            // replaces it.
            if (src.invite_player_name  != "" ) {
                dest.invite_player_name = src.invite_player_name;
            }
            if (src.invite_teamid  != 0 ) {
                dest.invite_teamid = src.invite_teamid;
            }
        }
    }
    public class MsgResponseTeammateMapIdHelper
    {
        public static void Copy(MsgResponseTeammateMapId dest, MsgResponseTeammateMapId src)
        {
            // All three fields are copied, including zero values.
            dest.op_type =  src.op_type;
            dest.map_id =  src.map_id;
            dest.playerid =  src.playerid;
        }
        /// <summary>
        /// Each of the three fields is tested separately against 0, so a partial src updates only
        /// its nonzero fields.
        /// </summary>
        public static void Merge(MsgResponseTeammateMapId dest, MsgResponseTeammateMapId src)
        {
            if (src.op_type  != 0 ) {
                dest.op_type = src.op_type;
            }
            if (src.map_id  != 0 ) {
                dest.map_id = src.map_id;
            }
            if (src.playerid  != 0 ) {
                dest.playerid = src.playerid;
            }
        }
    }
    public class MsgResponseTeamApplyLeaderHelper
    {
        public static void Copy(MsgResponseTeamApplyLeader dest, MsgResponseTeamApplyLeader src)
        {
            dest.player_id =  src.player_id;
            // name is copied even when empty.
            dest.name =  src.name;
        }
        public static void Merge(MsgResponseTeamApplyLeader dest, MsgResponseTeamApplyLeader src)
        {
            if (src.player_id  != 0 ) {
                dest.player_id = src.player_id;
            }
            // An empty name in src leaves dest's name as it was.
            if (src.name  != "" ) {
                dest.name = src.name;
            }
        }
    }
    public class MsgResponseTeamApplyLeaderReplyHelper
    {
        public static void Copy(MsgResponseTeamApplyLeaderReply dest, MsgResponseTeamApplyLeaderReply src)
        {
            dest.player_id =  src.player_id;
            // is_agree is copied as is, zero included.
            dest.is_agree =  src.is_agree;
        }
        public static void Merge(MsgResponseTeamApplyLeaderReply dest, MsgResponseTeamApplyLeaderReply src)
        {
            if (src.player_id  != 0 ) {
                dest.player_id = src.player_id;
            }
            // Only a nonzero is_agree in src replaces dest's.
            if (src.is_agree  != 0 ) {
                dest.is_agree = src.is_agree;
            }
        }
    }
    public class MsgResponseMatchTeamListHelper
    {
        /// <summary>
        /// The scalars are copied as is and teamlist is rebuilt from deep copies; the order of
        /// these steps has no effect on the result.
        /// </summary>
        public static void Copy(MsgResponseMatchTeamList dest, MsgResponseMatchTeamList src)
        {
            dest.target_id =  src.target_id;
            dest.teamlist.Clear();
            System.Collections.Generic.List<game_common.net_msg.TeamMatchInfo> src_teamlist_list = src.teamlist;
            foreach (TeamMatchInfo teamlist_src_item in src_teamlist_list) {
                game_common.net_msg.TeamMatchInfo target_teamlist_item = new game_common.net_msg.TeamMatchInfo();
                TeamMatchInfoHelper.Copy(target_teamlist_item, teamlist_src_item);
                dest.teamlist.Add(target_teamlist_item);
            }
            dest.leader_num =  src.leader_num;
            dest.teamate_num =  src.teamate_num;
        }
        public static void Merge(MsgResponseMatchTeamList dest, MsgResponseMatchTeamList src)
        {
            if (src.target_id  != 0 ) {
                dest.target_id = src.target_id;
            }
            // The list is replaced whole even when the scalars around it are skipped for being 0.
            dest.teamlist.Clear();
            System.Collections.Generic.List<game_common.net_msg.TeamMatchInfo> src_teamlist_list = src.teamlist;
            foreach (TeamMatchInfo teamlist_src_item in src_teamlist_list) {
                game_common.net_msg.TeamMatchInfo target_teamlist_item = new game_common.net_msg.TeamMatchInfo();
                TeamMatchInfoHelper.Copy(target_teamlist_item, teamlist_src_item);
                dest.teamlist.Add(target_teamlist_item);
            }
            // leader_num and teamate_num keep dest's values when src holds 0, so they may no
            // longer match the new teamlist.
            if (src.leader_num  != 0 ) {
                dest.leader_num = src.leader_num;
            }
            if (src.teamate_num  != 0 ) {
                dest.teamate_num = src.teamate_num;
            }
        }
    }

    /// <summary>
    /// Passes each message type and its id to MsgFactory.RegCreator. For the four classes defined
    /// below, the id passed here equals the one each constructor stores in MsgId, so changing an id
    /// means changing it in both places.
    /// </summary>
    public class TeamNoticeMsg_register
    {
        public static void Register()
        {
            game_common.net_msg.MsgFactory.RegCreator<game_common.net_msg.MsgNoticeTeamerCancelListenSelf>(0x9cbeff8eu);
            game_common.net_msg.MsgFactory.RegCreator<game_common.net_msg.MsgRequestTeamFormationInfo>(0xcdbc5b3eu);
            game_common.net_msg.MsgFactory.RegCreator<game_common.net_msg.MsgResponseTeamFormationInfo>(0x3d869abbu);
            game_common.net_msg.MsgFactory.RegCreator<game_common.net_msg.MsgTeamExpRateRequest>(0xeafd49a8u);
            game_common.net_msg.MsgFactory.RegCreator<game_common.net_msg.MsgTeamStableExpRateResponse>(0x99ff9a13u);
            game_common.net_msg.MsgFactory.RegCreator<game_common.net_msg.MsgTeamGuildExpRateResponse>(0x26b9d314u);
            game_common.net_msg.MsgFactory.RegCreator<game_common.net_msg.MsgTeamJumpToTeammateScenePosResponse>(0x91f13da8u);
            game_common.net_msg.MsgFactory.RegCreator<game_common.net_msg.MsgTeamJumpToTeammateScenePosRequest>(0xbbba9036u);
        }
    }

    /// <summary>
    /// Carries one optional int, playerid, as protobuf field 1, and keeps any other fields in a Lua
    /// table.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name=@"MsgNoticeTeamerCancelListenSelf")]
    public class MsgNoticeTeamerCancelListenSelf : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds fields whose numbers Read does not recognise. It stays null when every field in
        /// the stream was known.
        /// </summary>
        public XLua.LuaTable extend = null;
        /// <summary>
        /// Field number 1 must match case 1 in Read and the header written in Write. The
        /// DefaultValue of 0 agrees with Write leaving out zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int playerid = default(int);

        public MsgNoticeTeamerCancelListenSelf()
        {
            // Sets the id that identifies this message; it is the same constant passed for this
            // type in Register.
            MsgId = 0x9cbeff8eu;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Reset first so unknown fields from an earlier Read on the same object are not
            // carried over. The int fields are not reset, so a field missing from this stream
            // keeps its previous value.
            extend = null;
            int fieldNumber;
            // A header value of 0 or less ends the loop. Fields may arrive in any order, and if
            // field 1 appears twice the last value read wins.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        playerid = reader.ReadInt32();
                        break;
                    default:
                    // Any other field number goes to Lua. The table is created on the first
                    // unknown field and tied to this message's MsgId, then ReadFieldItem reads
                    // that field into it. LuaManager is only needed when such a field appears.
                    var env = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldNumber);
                    break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Zero is skipped, so a message with playerid 0 writes no bytes, and a fresh reader
            // object keeps its default 0. extend is never written, so unknown fields read earlier
            // are lost when the message is sent again.
            if (playerid != default(int))
            {
                // Variant wire type with TwosComplement gives a plain varint: small positive
                // values take one or two bytes, while a negative int is sign-extended to 64 bits
                // and takes ten bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(playerid, writer);
            }
        }
    }

    [System.Serializable, ProtoBuf.ProtoContract(Name=@"MsgRequestTeamFormationInfo")]
    public class MsgRequestTeamFormationInfo : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend = null;

        public MsgRequestTeamFormationInfo()
        {
            // Assigns this type's id, matching its Register entry.
            MsgId = 0xcdbc5b3eu;
        }

        /// <summary>
        /// Read has an empty body and consumes no field headers from reader. Write below emits
        /// nothing, so this message is sent with an empty payload.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }

    [System.Serializable, ProtoBuf.ProtoContract(Name=@"MsgResponseTeamFormationInfo")]
    public class MsgResponseTeamFormationInfo : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend = null;
        /// <summary>
        /// The three ints are fields 1, 2 and 3. Each number must stay consistent across these
        /// attributes, the cases in Read and the headers in Write.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"my_formation_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int my_formation_id = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"enemy_formation_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int enemy_formation_id = default(int);
        /// <summary>
        /// is_win is an int on the wire, and like the other two it is left out when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int is_win = default(int);

        public MsgResponseTeamFormationInfo()
        {
            MsgId = 0x3d869abbu;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Clears the Lua table before parsing, as in the other Read methods. The three int
            // fields keep their old values when their numbers do not appear.
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    // Each known field number reads one Int32; the switch does not depend on the
                    // order the fields arrive in.
                    case 1:
                        my_formation_id = reader.ReadInt32();
                        break;
                    case 2:
                        enemy_formation_id = reader.ReadInt32();
                        break;
                    case 3:
                        is_win = reader.ReadInt32();
                        break;
                    // Unrecognised numbers are stored in the lazily created Lua table rather than
                    // skipped.
                    default:
                    var env = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldNumber);
                    break;
                }
            }
        }

        /// <summary>
        /// Fields are written in ascending order 1, 2, 3, and only when nonzero.
        /// {my_formation_id=4, enemy_formation_id=0, is_win=1} writes headers 1 and 3 only, and the
        /// receiver sees enemy_formation_id as absent.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (my_formation_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(my_formation_id, writer);
            }
            if (enemy_formation_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(enemy_formation_id, writer);
            }
            if (is_win != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(is_win, writer);
            }
        }
    }

    /// <summary>
    /// Carries no fields, like MsgRequestTeamFormationInfo.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name=@"MsgTeamExpRateRequest")]
    public class MsgTeamExpRateRequest : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend = null;

        public MsgTeamExpRateRequest()
        {
            // Assigns this type's id, matching the value given for it in Register.
            MsgId = 0xeafd49a8u;
        }

        /// <summary>
        /// Read and Write are both empty, so serialising this message produces no field data and
        /// parsing reads none.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }
}
