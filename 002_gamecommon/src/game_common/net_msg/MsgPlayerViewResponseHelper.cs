
/*
 * Transfers view_data between two player-view responses, deep through PlayerViewDataRecordHelper.
 * Copy mirrors src, including a null, while Merge changes dest only when src has data.
 */
namespace game_common.net_msg
{
    public class MsgPlayerViewResponseHelper
    {
        public static void Copy(MsgPlayerViewResponse dest, MsgPlayerViewResponse src)
        {
            if (src.view_data == null)
            {
                dest.view_data = null;
            }
            else
            {
                // An existing dest record is updated in place, so any other holder of that
                // reference sees the new values.
                if (dest.view_data == null)
                {
                    dest.view_data = new PlayerViewDataRecord();
                }

                PlayerViewDataRecordHelper.Copy(dest.view_data, src.view_data);
            }
        }

        public static void Merge(MsgPlayerViewResponse dest, MsgPlayerViewResponse src)
        {
            // A null src record leaves dest.view_data as it was, whether it is null or not.
            if (src.view_data != null)
            {
                if (dest.view_data == null)
                {
                    dest.view_data = new PlayerViewDataRecord();
                }

                PlayerViewDataRecordHelper.Merge(dest.view_data, src.view_data);
            }
        }
    }
}
