using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
}
