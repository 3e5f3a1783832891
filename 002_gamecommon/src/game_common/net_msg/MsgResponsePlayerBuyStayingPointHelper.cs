/*
 * Copy transfers result, cost, add_staying_point and current_staying_point from src to dest
 * unconditionally. Merge checks each of the four fields separately and copies only nonzero values;
 * for example, a src with cost 10 and every other field zero changes only dest.cost to 10, and
 * dest keeps its other three fields.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgResponsePlayerBuyStayingPointHelper
    {
        public static void Copy(MsgResponsePlayerBuyStayingPoint dest, MsgResponsePlayerBuyStayingPoint src)
        {
            dest.result = src.result;
            dest.cost = src.cost;
            dest.add_staying_point = src.add_staying_point;
            dest.current_staying_point = src.current_staying_point;
        }

        public static void Merge(MsgResponsePlayerBuyStayingPoint dest, MsgResponsePlayerBuyStayingPoint src)
        {
            if (src.result != 0)
                dest.result = src.result;
            if (src.cost != 0)
                dest.cost = src.cost;
            if (src.add_staying_point != 0)
                dest.add_staying_point = src.add_staying_point;
            if (src.current_staying_point != 0)
                dest.current_staying_point = src.current_staying_point;
        }
    };
};
