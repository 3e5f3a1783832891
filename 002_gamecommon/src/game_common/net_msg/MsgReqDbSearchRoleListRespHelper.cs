/*
 * Copies or merges a MsgReqDbSearchRoleListResp, whose rolelist holds RoleInfo entries. Scalar
 * fields follow the usual rule of Copy overwriting and Merge skipping "" and 0. Both methods,
 * however, rebuild dest.rolelist from scratch with a fresh RoleInfo per source entry, so the two
 * lists share no elements.
 */
namespace game_common.net_msg {
  public class MsgReqDbSearchRoleListRespHelper {
    public static void Copy(MsgReqDbSearchRoleListResp dest,MsgReqDbSearchRoleListResp src) {
        dest.host_id = src.host_id;
        dest.username = src.username;
        dest.foreserverid = src.foreserverid;
        dest.rolelist.Clear();
        System.Collections.Generic.List<RoleInfo> tmprolelist = src.rolelist;
        RoleInfo tmprolelist_tmp;
        foreach(RoleInfo info in tmprolelist) {
            tmprolelist_tmp = new RoleInfo();
            RoleInfoHelper.Copy(tmprolelist_tmp,info);
            dest.rolelist.Add(tmprolelist_tmp);
        }
    }
    public static void Merge(MsgReqDbSearchRoleListResp dest, MsgReqDbSearchRoleListResp src) {
        if(src.host_id != 0){
            dest.host_id = src.host_id;
        }
        if(src.username != "") {
            dest.username = src.username;
        }
        if(src.foreserverid != 0){
            dest.foreserverid = src.foreserverid;
        }
        // Unlike the scalar fields, the list is replaced outright: an empty source list empties
        // the destination.
        dest.rolelist.Clear();
        System.Collections.Generic.List<RoleInfo> tmprolelist = src.rolelist;
        RoleInfo tmprolelist_tmp;
        foreach(RoleInfo info in tmprolelist) {
            tmprolelist_tmp = new RoleInfo();
            RoleInfoHelper.Copy(tmprolelist_tmp,info);
            dest.rolelist.Add(tmprolelist_tmp);
        }
    }
  }
}
