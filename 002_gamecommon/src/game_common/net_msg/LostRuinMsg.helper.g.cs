using XLua;
using game_common.net_msg;
using ProtoBuf;
using ProtoBuf.Net;
namespace game_common.net_msg {
    public class LostRuinDataHelper {
        public static void Copy(LostRuinData dest, LostRuinData src) {
            dest.id = src.id;
            dest.star = src.star;
            dest.num = src.num;
        }

        public static void Merge(LostRuinData dest, LostRuinData src) {
            if (src.id != 0) {
                dest.id = src.id;
            }
            if (src.star != 0) {
                dest.star = src.star;
            }
            if (src.num != 0) {
                dest.num = src.num;
            }
        }

    }

    public class MsgRequestLostRuinHelper {
        public static void Copy(MsgRequestLostRuin dest, MsgRequestLostRuin src) {
        }

        public static void Merge(MsgRequestLostRuin dest, MsgRequestLostRuin src) {
        }

    }

    public class MsgResponseLostRuinHelper {
        public static void Copy(MsgResponseLostRuin dest, MsgResponseLostRuin src) {
            dest.datas.Clear();
            for (int i = 0; i < src.datas.Count; ++i) {
                LostRuinData newsrc = new LostRuinData();
                LostRuinDataHelper.Copy(newsrc, src.datas[i]);
                dest.datas.Add(newsrc);
            }
            dest.reward_id.Clear();
            for (int i = 0; i < src.reward_id.Count; ++i) {
                dest.reward_id.Add(src.reward_id[i]);
            }
        }

        public static void Merge(MsgResponseLostRuin dest, MsgResponseLostRuin src) {
            dest.datas.Clear();
            for (int i = 0; i < src.datas.Count; ++i) {
                LostRuinData newsrc = new LostRuinData();
                LostRuinDataHelper.Copy(newsrc, src.datas[i]);
                dest.datas.Add(newsrc);
            }
            dest.reward_id.Clear();
            for (int i = 0; i < src.reward_id.Count; ++i) {
                dest.reward_id.Add(src.reward_id[i]);
            }
        }

    }

    public class MsgRequestEnterLostRuinHelper {
        public static void Copy(MsgRequestEnterLostRuin dest, MsgRequestEnterLostRuin src) {
            dest.id = src.id;
        }

        public static void Merge(MsgRequestEnterLostRuin dest, MsgRequestEnterLostRuin src) {
            if (src.id != 0) {
                dest.id = src.id;
            }
        }

    }

    public class LostRuinRewardHelper {
        public static void Copy(LostRuinReward dest, LostRuinReward src) {
            dest.item_id = src.item_id;
            dest.num = src.num;
        }

        public static void Merge(LostRuinReward dest, LostRuinReward src) {
            if (src.item_id != 0) {
                dest.item_id = src.item_id;
            }
            if (src.num != 0) {
                dest.num = src.num;
            }
        }

    }

    public class MsgResponseLostRuinRewardHelper {
        public static void Copy(MsgResponseLostRuinReward dest, MsgResponseLostRuinReward src) {
            dest.rewards.Clear();
            for (int i = 0; i < src.rewards.Count; ++i) {
                LostRuinReward newsrc = new LostRuinReward();
                LostRuinRewardHelper.Copy(newsrc, src.rewards[i]);
                dest.rewards.Add(newsrc);
            }
            dest.star = src.star;
            dest.result = src.result;
        }

        public static void Merge(MsgResponseLostRuinReward dest, MsgResponseLostRuinReward src) {
            dest.rewards.Clear();
            for (int i = 0; i < src.rewards.Count; ++i) {
                LostRuinReward newsrc = new LostRuinReward();
                LostRuinRewardHelper.Copy(newsrc, src.rewards[i]);
                dest.rewards.Add(newsrc);
            }
            if (src.star != 0) {
                dest.star = src.star;
            }
            if (src.result != 0) {
                dest.result = src.result;
            }
        }

    }

    public class MsgRequestLostRuinRewardHelper {
        public static void Copy(MsgRequestLostRuinReward dest, MsgRequestLostRuinReward src) {
            dest.reward_id = src.reward_id;
        }

        public static void Merge(MsgRequestLostRuinReward dest, MsgRequestLostRuinReward src) {
            if (src.reward_id != 0) {
                dest.reward_id = src.reward_id;
            }
        }

    }

}
