/*
 * Copies or merges a MsgReqRoleListOfServerResp. Both methods clear dest.rolelist and refill it
 * with new RoleInfo objects filled by RoleInfoHelper.Copy, while Merge applies the "" and 0 skip
 * rule only to username and foreserverid.
 */
namespace game_common.net_msg {
  public class MsgReqRoleListOfServerRespHelper {
    public static void Copy(MsgReqRoleListOfServerResp dest,MsgReqRoleListOfServerResp src) {
        dest.username = src.username;
        dest.foreserverid = src.foreserverid;
        // Both rolelist fields must be non-null, and dest and src must be different objects, since
        // clearing dest.rolelist first would otherwise empty the list being read.
        dest.rolelist.Clear();
        System.Collections.Generic.List<RoleInfo> tmprolelist = src.rolelist;
        RoleInfo tmprolelist_tmp;
        foreach(RoleInfo info in tmprolelist) {
            tmprolelist_tmp = new RoleInfo();
            RoleInfoHelper.Copy(tmprolelist_tmp,info);
            dest.rolelist.Add(tmprolelist_tmp);
        }
    }
    public static void Merge(MsgReqRoleListOfServerResp dest, MsgReqRoleListOfServerResp src) {
        if(src.username != "") {
            dest.username = src.username;
        }
        if(src.foreserverid != 0){
            dest.foreserverid = src.foreserverid;
        }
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
