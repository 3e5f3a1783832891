namespace game_common.net_msg
{
}// namespace game_common.net_msg
