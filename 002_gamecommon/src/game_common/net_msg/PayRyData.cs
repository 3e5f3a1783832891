/*
 * Copy and merge helpers for the gold-buy product request and response and for
 * MsgRequestRyPayInfo. Copy assigns every field. Merge takes product_id only when non-zero and
 * each device string only when it differs from string.Empty, so an empty source field leaves dest
 * unchanged.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
    public class MsgRequestGoldBuyPayProductHelper
    {
        public static void Copy(MsgRequestGoldBuyPayProduct dest, MsgRequestGoldBuyPayProduct src)
        {
            dest.product_id = src.product_id;
        }

        public static void Merge(MsgRequestGoldBuyPayProduct dest, MsgRequestGoldBuyPayProduct src)
        {
            if (src.product_id != global::System.Convert.ToInt32(0))
                dest.product_id = src.product_id;
        }
    }

    public class MsgResponseGoldBuyPayProductHelper
    {
        public static void Copy(MsgResponseGoldBuyPayProduct dest, MsgResponseGoldBuyPayProduct src)
        {
            dest.product_id = src.product_id;
        }

        public static void Merge(MsgResponseGoldBuyPayProduct dest, MsgResponseGoldBuyPayProduct src)
        {
            if (src.product_id != global::System.Convert.ToInt32(0))
                dest.product_id = src.product_id;
        }
    }

    public class MsgRequestRyPayInfoHelper
    {
        public static void Copy(MsgRequestRyPayInfo dest, MsgRequestRyPayInfo src)
        {
            dest.device_id = src.device_id;
            dest.idfa = src.idfa;
            dest.idfv = src.idfv;
            dest.imei = src.imei;
            dest.rydevice_type = src.rydevice_type;
        }

        /// <summary>
        /// Each of the five strings is tested on its own. A src with device_id "abc" and an empty
        /// idfa changes dest.device_id to "abc" and keeps dest.idfa.
        /// </summary>
        public static void Merge(MsgRequestRyPayInfo dest, MsgRequestRyPayInfo src)
        {
            if (src.device_id != string.Empty)
                dest.device_id = src.device_id;
            if (src.idfa != string.Empty)
                dest.idfa = src.idfa;
            if (src.idfv != string.Empty)
                dest.idfv = src.idfv;
            if (src.imei != string.Empty)
                dest.imei = src.imei;
            if (src.rydevice_type != string.Empty)
                dest.rydevice_type = src.rydevice_type;
        }
    }
}
