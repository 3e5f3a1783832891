/*
 * Supplies a Register method whose body registers no message types.
 */
using XLua;

namespace game_common.net_msg
{
    public class InterGuildContestGameMsg_register {

        public static void Register()
        {

        }

    }
}// namespace game_common.net_msg
