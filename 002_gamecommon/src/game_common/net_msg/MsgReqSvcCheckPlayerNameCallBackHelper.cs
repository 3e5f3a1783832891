/*
 * Copies all six fields of a MsgReqSvcCheckPlayerNameCallBack, or merges them so only a non-empty
 * player_name and nonzero numbers from the source overwrite the destination.
 */
namespace game_common.net_msg {
  public class MsgReqSvcCheckPlayerNameCallBackHelper {
    public static void Copy(MsgReqSvcCheckPlayerNameCallBack dest,MsgReqSvcCheckPlayerNameCallBack src) {
        dest.player_name = src.player_name;
        dest.is_available = src.is_available;
        dest.host_id = src.host_id;
        dest.model_id = src.model_id;
        dest.sex = src.sex;
        dest.career = src.career;
    }
    public static void Merge(MsgReqSvcCheckPlayerNameCallBack dest, MsgReqSvcCheckPlayerNameCallBack src) {
        if(src.player_name != "") {
            dest.player_name = src.player_name;
        }
        // A source is_available of 0 is skipped, so Merge can turn the flag on in dest but never
        // write 0 back into it.
        if(src.is_available != 0){
            dest.is_available = src.is_available;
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
    }
  }
}
