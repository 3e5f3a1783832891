/*
 * Copy and Merge helpers for the activity content messages: sending content, listing it, praising
 * it and fetching one item. Scalars follow one rule throughout: Copy assigns unconditionally, and
 * Merge assigns only non-zero numbers and strings other than the empty string. Nested
 * ActivityContentInfo values are handed to ActivityContentInfoHelper, so changes to that type's
 * fields are handled there, not here. Lists and single nested objects are treated differently, as
 * noted at each method.
 */
using ProtoBuf;

namespace game_common.net_msg {
public class MsgRequestSendActivityContentHelper {
    public static void Copy(MsgRequestSendActivityContent dest, MsgRequestSendActivityContent src) {
        dest.player_id = src.player_id;
        dest.desc_player_id = src.desc_player_id;
        dest.content = src.content;
        dest.send_name = src.send_name;
        dest.receive_name = src.receive_name;

    }
    public static void Merge(MsgRequestSendActivityContent dest, MsgRequestSendActivityContent src) {
        if (src.player_id != default(uint))         {
            dest.player_id = src.player_id;
        }
        if (src.desc_player_id != default(uint))         {
            dest.desc_player_id = src.desc_player_id;
        }
        // content, send_name and receive_name are each written only when they differ from the
        // empty string; a null string in src still passes the test and is written.
        if (src.content != "")         {
            dest.content = src.content;
        }
        if (src.send_name != "")         {
            dest.send_name = src.send_name;
        }
        if (src.receive_name != "")         {
            dest.receive_name = src.receive_name;
        }

    }
}
public class MsgResponseSendActivityContentHelper {
    public static void Copy(MsgResponseSendActivityContent dest, MsgResponseSendActivityContent src) {
        dest.result = src.result;
        dest.desc_player_id = src.desc_player_id;
        dest.content_id = src.content_id;
        dest.send_name = src.send_name;
        dest.receive_name = src.receive_name;

    }
    public static void Merge(MsgResponseSendActivityContent dest, MsgResponseSendActivityContent src) {
        if (src.result != default(int))         {
            dest.result = src.result;
        }
        if (src.desc_player_id != default(int))         {
            dest.desc_player_id = src.desc_player_id;
        }
        if (src.content_id != default(int))         {
            dest.content_id = src.content_id;
        }
        if (src.send_name != "")         {
            dest.send_name = src.send_name;
        }
        if (src.receive_name != "")         {
            dest.receive_name = src.receive_name;
        }

    }
}
public class MsgRequestGetActivityContentListHelper {
    /// <summary>
    /// Both methods are empty and leave dest as it is.
    /// </summary>
    public static void Copy(MsgRequestGetActivityContentList dest, MsgRequestGetActivityContentList src) {

    }
    public static void Merge(MsgRequestGetActivityContentList dest, MsgRequestGetActivityContentList src) {

    }
}
public class MsgResponseGetActivityContentListHelper {
    public static void Copy(MsgResponseGetActivityContentList dest, MsgResponseGetActivityContentList src) {
        dest.result = src.result;
        // The list is cleared and rebuilt from newly created ActivityContentInfo objects filled by
        // ActivityContentInfoHelper.Copy, so dest never holds the same element instances as src.
        dest.activity_lists.Clear();
        foreach (var i in src.activity_lists)        {
            var newinfo = new ActivityContentInfo();
            ActivityContentInfoHelper.Copy(newinfo, i);
            dest.activity_lists.Add(newinfo);
        }

    }
    public static void Merge(MsgResponseGetActivityContentList dest, MsgResponseGetActivityContentList src) {
        if (src.result != default(int))         {
            dest.result = src.result;
        }
        // Unlike the scalar fields, the list is not merged but replaced wholesale, and an empty
        // src list empties dest. Example: dest holds 3 items and src holds 1, so dest ends with 1
        // copy of src's item. Elements go through ActivityContentInfoHelper.Copy, not Merge.
        dest.activity_lists.Clear();
        foreach (var i in src.activity_lists)        {
            var newinfo = new ActivityContentInfo();
            ActivityContentInfoHelper.Copy(newinfo, i);
            dest.activity_lists.Add(newinfo);
        }

    }
}
public class MsgRequestPraiseHelper {
    public static void Copy(MsgRequestPraise dest, MsgRequestPraise src) {
        dest.content_id = src.content_id;

    }
    public static void Merge(MsgRequestPraise dest, MsgRequestPraise src) {
        if (src.content_id != default(int))         {
            dest.content_id = src.content_id;
        }

    }
}
public class MsgResponsePraiseHelper {
    public static void Copy(MsgResponsePraise dest, MsgResponsePraise src) {
        dest.result = src.result;
        dest.content_id = src.content_id;
        // A null src.content_info sets dest.content_info to null; otherwise an existing dest
        // object is reused and overwritten, and a new one is created only when dest has none.
        if (src.content_info == null)         {
            dest.content_info = null;
        } else {
            if (dest.content_info == null)             {
                dest.content_info = new ActivityContentInfo();
            }
            ActivityContentInfoHelper.Copy(dest.content_info, src.content_info);
        }

    }
    public static void Merge(MsgResponsePraise dest, MsgResponsePraise src) {
        if (src.result != default(int))         {
            dest.result = src.result;
        }
        if (src.content_id != default(int))         {
            dest.content_id = src.content_id;
        }
        // A null src.content_info leaves dest.content_info untouched; a non-null one is merged
        // into dest's object, which is allocated first if dest has none.
        if (src.content_info != null)         {
            if (dest.content_info == null)             {
                dest.content_info = new ActivityContentInfo();
            }
            ActivityContentInfoHelper.Merge(dest.content_info, src.content_info);
        }

    }
}
public class MsgRequestGetActivityContentHelper {
    public static void Copy(MsgRequestGetActivityContent dest, MsgRequestGetActivityContent src) {
        dest.content_id = src.content_id;

    }
    public static void Merge(MsgRequestGetActivityContent dest, MsgRequestGetActivityContent src) {
        if (src.content_id != default(int))         {
            dest.content_id = src.content_id;
        }

    }
}
public class MsgResponseGetActivityContentHelper {
    public static void Copy(MsgResponseGetActivityContent dest, MsgResponseGetActivityContent src) {
        // Same null handling as MsgResponsePraiseHelper.Copy, applied to the one field this helper
        // touches.
        if (src.content_info == null)         {
            dest.content_info = null;
        } else {
            if (dest.content_info == null)             {
                dest.content_info = new ActivityContentInfo();
            }
            ActivityContentInfoHelper.Copy(dest.content_info, src.content_info);
        }

    }

    public static void Merge(MsgResponseGetActivityContent dest, MsgResponseGetActivityContent src) {
        // Nothing happens when src carries no content_info.
        if (src.content_info != null)         {
            if (dest.content_info == null)             {
                dest.content_info = new ActivityContentInfo();
            }
            ActivityContentInfoHelper.Merge(dest.content_info, src.content_info);
        }

    }
}
}
