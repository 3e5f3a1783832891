/*
 * Copies or merges the uint story_uid of MsgRequestUpdateStoryProgress; Merge keeps dest's
 * story_uid whenever the source value is zero and overwrites it otherwise.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgRequestUpdateStoryProgressHelper
    {
        public static void Copy(MsgRequestUpdateStoryProgress dest, MsgRequestUpdateStoryProgress src)
        { 
            dest.story_uid = src.story_uid;
        }

        public static void Merge(MsgRequestUpdateStoryProgress dest, MsgRequestUpdateStoryProgress src)
        { 
            if(src.story_uid != default(uint))
            {
                dest.story_uid = src.story_uid;
            }
        }
    }
}
