    /*
     * Gives four messages static Copy and Merge helpers that change dest in place. Copy assigns
     * every field of src, zeros included. Merge assigns a field only when src holds a non-zero
     * value there, so Merge can add or change values but never reset one to 0.
     */
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoBuf.Net;
    using XLua;
    using System.Collections.Generic;

namespace game_common.net_msg
{
    public class MsgRequestStrengthManualHelper
    {
        public static void Copy(MsgRequestStrengthManual dest, MsgRequestStrengthManual src)
        {
            dest.manual_id = src.manual_id;
            dest.use_id = src.use_id;
            dest.times = src.times;
        }
        /// <summary>
        /// Example: src {manual_id 3, use_id 0, times 2} merged into dest {1, 7, 1} gives {3, 7,
        /// 2}; use_id keeps 7 because 0 in src counts as absent.
        /// </summary>
        public static void Merge(MsgRequestStrengthManual dest, MsgRequestStrengthManual src)
        {
            if (src.manual_id != 0)
            {
                dest.manual_id = src.manual_id;
            }
            if (src.use_id != 0)
            {
                dest.use_id = src.use_id;
            }
            if (src.times != 0)
            {
                dest.times = src.times;
            }
        }
    }

    public class MsgResponseStrengthManualHelper
    {
        public static void Copy(MsgResponseStrengthManual dest, MsgResponseStrengthManual src)
        {
            dest.result = src.result;
            dest.manual_id = src.manual_id;
            dest.level = src.level;
            dest.get_exp = src.get_exp;
        }
        /// <summary>
        /// A src result of 0 never reaches dest here, so merging cannot set result back to 0; only
        /// Copy can do that.
        /// </summary>
        public static void Merge(MsgResponseStrengthManual dest, MsgResponseStrengthManual src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
            if (src.manual_id != 0)
            {
                dest.manual_id = src.manual_id;
            }
            if (src.level != 0)
            {
                dest.level = src.level;
            }
            if (src.get_exp != 0)
            {
                dest.get_exp = src.get_exp;
            }
        }
    }

    public class MsgRequestAutoStrengthManualHelper
    {
        public static void Copy(MsgRequestAutoStrengthManual dest, MsgRequestAutoStrengthManual src)
        {
        }
        public static void Merge(MsgRequestAutoStrengthManual dest, MsgRequestAutoStrengthManual src)
        {
        }
    }

    public class MsgRequestHandBookHelper
    {
        public static void Copy(MsgRequestHandBook dest, MsgRequestHandBook src)
        {
        }
        public static void Merge(MsgRequestHandBook dest, MsgRequestHandBook src)
        {
        }
    }
}
