/*
 * Deep-copies the names list. Copy and Merge both clear dest.names and add a new UseName for each
 * source entry, filled by UseNameHelper.Copy. As a result, Merge replaces the list rather than
 * appending to it, and dest holds none of the source's UseName objects.
 */
using ProtoBuf;
namespace game_common.net_msg
{
    public class MsgOtherPlayerNameResponseHelper
    {
       public static void Copy(MsgOtherPlayerNameResponse dest, MsgOtherPlayerNameResponse src)
       {
          dest.names.Clear();
          foreach(UseName info in src.names)
          {
              UseName tmp = new UseName();
              UseNameHelper.Copy(tmp, info);
              dest.names.Add(tmp);
          }
       }
       public static void Merge(MsgOtherPlayerNameResponse dest, MsgOtherPlayerNameResponse src)
       {
          dest.names.Clear();
          foreach(UseName info in src.names)
          {
              UseName tmp = new UseName();
              UseNameHelper.Copy(tmp, info);
              dest.names.Add(tmp);
          }
	   }
}
}
