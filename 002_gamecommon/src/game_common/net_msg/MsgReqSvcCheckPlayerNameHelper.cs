/*
 * Copies a MsgReqSvcCheckPlayerName field by field, or merges it so the destination keeps any
 * field whose source value is "" or 0.
 */
namespace game_common.net_msg {
  public class MsgReqSvcCheckPlayerNameHelper {
    public static void Copy(MsgReqSvcCheckPlayerName dest,MsgReqSvcCheckPlayerName src) {
        dest.player_name = src.player_name;
        dest.host_id = src.host_id;
        dest.model_id = src.model_id;
        dest.sex = src.sex;
        dest.career = src.career;
        dest.account_id = src.account_id;
        dest.account_db_index = src.account_db_index;
    }
    /// <summary>
    /// Each field is tested on its own; dest sex 2 and career 3 merged with src sex 0 and career 5
    /// leaves sex 2 and sets career 5.
    /// </summary>
    public static void Merge(MsgReqSvcCheckPlayerName dest, MsgReqSvcCheckPlayerName src) {
        if(src.player_name != "") {
            dest.player_name = src.player_name;
        }
        if(src.host_id != 0){
            dest.host_id = src.host_id;
        }
        if(src.model_id != 0){
            dest.model_id = src.model_id;
        }
        if(src.sex != 0){
            dest.sex = src.sex;
        }
        if(src.career != 0){
            dest.career = src.career;
        }
        if(src.account_id != 0){
            dest.account_id = src.account_id;
        }
        if(src.account_db_index != 0){
            dest.account_db_index = src.account_db_index;
        }
    }
  }
}
