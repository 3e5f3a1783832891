/*
 * Static Copy and Merge helpers for three message types: the login request for iOS, the abroad
 * login request, and the connection state change. Copy sets every field of dest from src. Merge
 * changes only the fields where src holds a non-default value, meaning not "" for strings and not
 * 0 for numbers. So a sparse message can be layered over a fuller one. Neither method reads dest
 * before writing, and a null dest or src throws NullReferenceException on the first field access.
 */
using XLua;
using game_common.net_msg;
using ProtoBuf;
using ProtoBuf.Net;
namespace game_common.net_msg {
    public class MsgRequestNormalIOSLoginHelper {
        /// <summary>
        /// Overwrites every field, zeros and empty strings included, so afterwards dest matches src
        /// field for field; strings are shared by reference.
        /// </summary>
        public static void Copy(MsgRequestNormalIOSLogin dest, MsgRequestNormalIOSLogin src) {
            dest.user_name = src.user_name;
            dest.uid = src.uid;
            dest.verifytoken = src.verifytoken;
            dest.selplayerid = src.selplayerid;
            dest.foreserverid = src.foreserverid;
            dest.justauth = src.justauth;
            dest.packagename = src.packagename;
            dest.gameid = src.gameid;
            dest.extend1 = src.extend1;
            dest.extend2 = src.extend2;
            dest.extend3 = src.extend3;
            dest.extend4 = src.extend4;
            dest.extend5 = src.extend5;
            dest.extend6 = src.extend6;
        }

        /// <summary>
        /// Leaves a dest field as it was whenever src holds "" or 0 there, so Merge can never clear
        /// a field back to its default. A null string in src is not equal to "", so it passes the
        /// check and is assigned.
        /// </summary>
        public static void Merge(MsgRequestNormalIOSLogin dest, MsgRequestNormalIOSLogin src) {
            if (src.user_name != "") {
                dest.user_name = src.user_name;
            }
            if (src.uid != "") {
                dest.uid = src.uid;
            }
            if (src.verifytoken != "") {
                dest.verifytoken = src.verifytoken;
            }
            // Example: dest.selplayerid = 7 and src.selplayerid = 0 leaves 7; src.selplayerid = 3
            // gives 3.
            if (src.selplayerid != 0) {
                dest.selplayerid = src.selplayerid;
            }
            if (src.foreserverid != 0) {
                dest.foreserverid = src.foreserverid;
            }
            if (src.justauth != 0) {
                dest.justauth = src.justauth;
            }
            if (src.packagename != "") {
                dest.packagename = src.packagename;
            }
            if (src.gameid != "") {
                dest.gameid = src.gameid;
            }
            if (src.extend1 != "") {
                dest.extend1 = src.extend1;
            }
            if (src.extend2 != "") {
                dest.extend2 = src.extend2;
            }
            if (src.extend3 != "") {
                dest.extend3 = src.extend3;
            }
            if (src.extend4 != "") {
                dest.extend4 = src.extend4;
            }
            if (src.extend5 != "") {
                dest.extend5 = src.extend5;
            }
            if (src.extend6 != "") {
                dest.extend6 = src.extend6;
            }
        }

    }

    public class MsgRequestAbroadLoginHelper {
        /// <summary>
        /// Same full overwrite as the iOS helper, over this message's own field set, which adds
        /// timestamp, isios and gamename and has no extend fields.
        /// </summary>
        public static void Copy(MsgRequestAbroadLogin dest, MsgRequestAbroadLogin src) {
            dest.user_name = src.user_name;
            dest.uid = src.uid;
            dest.verifytoken = src.verifytoken;
            dest.selplayerid = src.selplayerid;
            dest.foreserverid = src.foreserverid;
            dest.justauth = src.justauth;
            dest.packagename = src.packagename;
            dest.timestamp = src.timestamp;
            dest.isios = src.isios;
            dest.gamename = src.gamename;
            dest.gameid = src.gameid;
        }

        public static void Merge(MsgRequestAbroadLogin dest, MsgRequestAbroadLogin src) {
            if (src.user_name != "") {
                dest.user_name = src.user_name;
            }
            if (src.uid != "") {
                dest.uid = src.uid;
            }
            if (src.verifytoken != "") {
                dest.verifytoken = src.verifytoken;
            }
            if (src.selplayerid != 0) {
                dest.selplayerid = src.selplayerid;
            }
            if (src.foreserverid != 0) {
                dest.foreserverid = src.foreserverid;
            }
            if (src.justauth != 0) {
                dest.justauth = src.justauth;
            }
            if (src.packagename != "") {
                dest.packagename = src.packagename;
            }
            // timestamp is compared as a string, so only "" counts as unset here.
            if (src.timestamp != "") {
                dest.timestamp = src.timestamp;
            }
            // isios is tested against 0, so a src value of 0 cannot overwrite a nonzero dest value
            // through Merge; use Copy for that.
            if (src.isios != 0) {
                dest.isios = src.isios;
            }
            if (src.gamename != "") {
                dest.gamename = src.gamename;
            }
            if (src.gameid != "") {
                dest.gameid = src.gameid;
            }
        }

    }

    public class MsgConnectStateChangeHelper {
        public static void Copy(MsgConnectStateChange dest, MsgConnectStateChange src) {
            dest.NewState = src.NewState;
            dest.OldState = src.OldState;
            dest.Reason = src.Reason;
        }

        /// <summary>
        /// Each of the three state fields is merged only when nonzero. For example, a src with only
        /// Reason set changes just dest.Reason.
        /// </summary>
        public static void Merge(MsgConnectStateChange dest, MsgConnectStateChange src) {
            if (src.NewState != 0) {
                dest.NewState = src.NewState;
            }
            if (src.OldState != 0) {
                dest.OldState = src.OldState;
            }
            if (src.Reason != 0) {
                dest.Reason = src.Reason;
            }
        }

    }

}
