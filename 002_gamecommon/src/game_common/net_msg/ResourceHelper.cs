/*
 * Copy sets resource_id and num from src. Merge copies each only when it is nonzero, so a src with
 * num 0 leaves dest.num unchanged.
 */
namespace game_common.net_msg
{
    public class ResourceHelper {
        public static void Copy(Resource dest, Resource src){
            dest.resource_id = src.resource_id;
            dest.num = src.num;
        }


        public static void Merge(Resource dest, Resource src){
            if(src.resource_id != 0)
            {
                dest.resource_id = src.resource_id;
            }
            if(src.num != 0)
            {
                dest.num = src.num;
            }
        }

    }
}
