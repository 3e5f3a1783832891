/*
 * Copies or merges a PlayerViewDataRecord: the player_id and combat scalars, plus the griditem map
 * and body_data, which go through SyncMapHelper and PlayerBodyHelper. Copy overwrites everything
 * and nulls nested parts that src lacks. Merge takes only nonzero scalars and non-null nested
 * parts.
 */
namespace game_common.net_msg
{
    public class PlayerViewDataRecordHelper {
        public static void Copy(PlayerViewDataRecord dest, PlayerViewDataRecord src){
            dest.player_id = src.player_id;
            dest.combat = src.combat;
            if(null == src.griditem)
            {
                dest.griditem = null;
            }
            else
            {
                if (dest.griditem == null)
                {
                    dest.griditem = new SyncMap();
                }
                
                SyncMapHelper.Copy(dest.griditem, src.griditem);
            }
            if(null == src.body_data)
            {
                dest.body_data = null;
            }
            else
            {
                if (dest.body_data == null)
                {
                    dest.body_data = new PlayerBody();
                }
                
                PlayerBodyHelper.Copy(dest.body_data, src.body_data);
            }
        }


        /// <summary>
        /// Example: merging a src with player_id 0, combat 5200 and body_data null leaves dest's
        /// player_id and body_data as they were and sets combat to 5200. A combat of 0 in src never
        /// resets dest's value.
        /// </summary>
        public static void Merge(PlayerViewDataRecord dest, PlayerViewDataRecord src){
            if(src.player_id != 0)
            {
                dest.player_id = src.player_id;
            }
            if(src.combat != 0)
            {
                dest.combat = src.combat;
            }
            if(null != src.griditem)
            {
                if (dest.griditem == null)
                {
                    dest.griditem = new SyncMap();
                }
                
                SyncMapHelper.Merge(dest.griditem, src.griditem);
            }
            if(null != src.body_data)
            {
                if (dest.body_data == null)
                {
                    dest.body_data = new PlayerBody();
                }
                
                PlayerBodyHelper.Merge(dest.body_data, src.body_data);
            }
        }

    }
}
