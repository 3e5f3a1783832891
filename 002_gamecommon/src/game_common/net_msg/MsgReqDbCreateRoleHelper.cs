/*
 * Duplicates or overlays a MsgReqDbCreateRole, whose nested hair colour is handled by
 * ColorHSVHelper. Copy overwrites every field and deep-copies hair. Merge overwrites only string
 * fields that differ from "" and numeric fields that are nonzero, and merges hair field-wise when
 * the source has one.
 */
namespace game_common.net_msg {
  public class MsgReqDbCreateRoleHelper {
    public static void Copy(MsgReqDbCreateRole dest,MsgReqDbCreateRole src) {
        dest.host_id = src.host_id;
        dest.account_name = src.account_name;
        dest.platformid = src.platformid;
        dest.device = src.device;
        dest.loginip = src.loginip;
        dest.username = src.username;
        dest.rolename = src.rolename;
        dest.sex = src.sex;
        dest.career = src.career;
        dest.modelid = src.modelid;
        dest.foreserverid = src.foreserverid;
        dest.world_id = src.world_id;
        // A null source hair makes the destination null too; otherwise the existing destination
        // ColorHSV is reused, or created first, and filled by value, so dest does not pick up a
        // reference to the source's hair object.
        if(src.hair == null) dest.hair = null;
        else{
            if(dest.hair == null) dest.hair = new ColorHSV();
            ColorHSVHelper.Copy(dest.hair,src.hair);
        }
        dest.idfa = src.idfa;
    }
    /// <summary>
    /// A null string in src counts as set, because null != "" is true, so it replaces the
    /// destination value.
    /// </summary>
    public static void Merge(MsgReqDbCreateRole dest, MsgReqDbCreateRole src) {
        if(src.host_id != 0){
            dest.host_id = src.host_id;
        }
        if(src.account_name != "") {
            dest.account_name = src.account_name;
        }
        if(src.platformid != "") {
            dest.platformid = src.platformid;
        }
        if(src.device != "") {
            dest.device = src.device;
        }
        if(src.loginip != "") {
            dest.loginip = src.loginip;
        }
        if(src.username != "") {
            dest.username = src.username;
        }
        if(src.rolename != "") {
            dest.rolename = src.rolename;
        }
        if(src.sex != 0){
            dest.sex = src.sex;
        }
        if(src.career != 0){
            dest.career = src.career;
        }
        if(src.modelid != 0){
            dest.modelid = src.modelid;
        }
        if(src.foreserverid != 0){
            dest.foreserverid = src.foreserverid;
        }
        if(src.world_id != 0){
            dest.world_id = src.world_id;
        }
        // A null source hair leaves the destination hair untouched rather than clearing it.
        if(src.hair != null){
            if(dest.hair == null) dest.hair = new ColorHSV();
            ColorHSVHelper.Merge(dest.hair,src.hair);
        }
        if(src.idfa != "") {
            dest.idfa = src.idfa;
        }
    }
  }
}
