/*
 * Copies the nine fields of a RoleInfo, or merges them so only a non-empty rolename and nonzero
 * numbers from the source overwrite the destination. The role list helpers call Copy once for each
 * list entry.
 */
namespace game_common.net_msg {
  public class RoleInfoHelper {
    public static void Copy(RoleInfo dest,RoleInfo src) {
        dest.rolename = src.rolename;
        dest.playerid = src.playerid;
        dest.level = src.level;
        dest.sex = src.sex;
        dest.careerid = src.careerid;
        dest.modelid = src.modelid;
        dest.removeflag = src.removeflag;
        dest.markremovetime = src.markremovetime;
        dest.headid = src.headid;
    }
    public static void Merge(RoleInfo dest, RoleInfo src) {
        if(src.rolename != "") {
            dest.rolename = src.rolename;
        }
        if(src.playerid != 0){
            dest.playerid = src.playerid;
        }
        if(src.level != 0){
            dest.level = src.level;
        }
        if(src.sex != 0){
            dest.sex = src.sex;
        }
        if(src.careerid != 0){
            dest.careerid = src.careerid;
        }
        if(src.modelid != 0){
            dest.modelid = src.modelid;
        }
        // A removeflag or markremovetime of 0 in src is skipped, so Merge cannot set either back
        // to 0 once dest holds a nonzero value.
        if(src.removeflag != 0){
            dest.removeflag = src.removeflag;
        }
        if(src.markremovetime != 0){
            dest.markremovetime = src.markremovetime;
        }
        if(src.headid != 0){
            dest.headid = src.headid;
        }
    }
  }
}
