/*
 * Static helpers move field values between two instances of the same chat message type, in two
 * modes. Copy makes dest match src field by field, including setting a nested object to null when
 * src has none. Merge overwrites dest only where src holds a non-default value, so zero numbers
 * and empty strings in src leave dest as it was. The world, guild, scene, private, team and
 * loudspeaker request helpers pass their nested chatlink and voicecontent to ChatLinkRequestHelper
 * and ChatVoiceHelper in the same mode as the caller. Nested objects are created on dest when
 * missing and otherwise overwritten in place, so these methods do not make src and dest share a
 * nested instance.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
  /// <summary>
  /// Handles the voice payload; each Msg...ChatRequest helper below calls it for voicecontent.
  /// </summary>
  public class ChatVoiceHelper
  {
     /// <summary>
     /// All three fields are assigned with no condition, so Copy can clear dest back to zero or
     /// empty, which Merge cannot.
     /// </summary>
     public static void Copy(ChatVoice dest, ChatVoice src)
     {
       dest.voiceid = src.voiceid;
       dest.voicetime = src.voicetime;
       dest.voicetype = src.voicetype;
     }
     
     /// <summary>
     /// Skip-if-default merge. For example, src {voiceid "", voicetime 0, voicetype 3} over dest
     /// {voiceid "a", voicetime 2.5, voicetype 1} leaves dest {"a", 2.5, 3}. To reset a field to
     /// zero or empty, use Copy instead.
     /// </summary>
     public static void Merge(ChatVoice dest, ChatVoice src)
     {
       // Only the empty string is skipped; a null voiceid is not equal to "" and is therefore
       // assigned to dest.
       if(src.voiceid != "")
       dest.voiceid = src.voiceid;
       // The float is compared exactly against 0.0f, so any nonzero value, however small or
       // negative, is taken.
       if(src.voicetime != default(Single))
       dest.voicetime = src.voicetime;
       if(src.voicetype != default(Int32))
       dest.voicetype = src.voicetype;
     }
  }
  /// <summary>
  /// Copies the function-chat payload, which is the only type here with list fields.
  /// </summary>
  public class FuncChatDataHelper
  {
     /// <summary>
     /// The two lists are emptied and refilled item by item rather than assigned. dest keeps its
     /// own list objects, and later changes to src's lists do not appear in dest.
     /// </summary>
     public static void Copy(FuncChatData dest, FuncChatData src)
     {
       dest.msgtype = src.msgtype;
       dest.msgid = src.msgid;
       dest.operationtype = src.operationtype;
       dest.paramint.Clear();
       var param1_List = src.paramint;
       foreach (var param1_Item in param1_List)
       {
          dest.paramint.Add(param1_Item);
       }
       dest.paramstring.Clear();
       var param2_List = src.paramstring;
       foreach (var param2_Item in param2_List)
       {
          dest.paramstring.Add(param2_Item);
       }
       dest.playerid = src.playerid;
       dest.isfinish = src.isfinish;
       dest.ishelp = src.ishelp;
     }
     
     /// <summary>
     /// Scalar fields follow the skip-if-default rule, but the lists do not. paramint and
     /// paramstring in dest are replaced by src's contents on every call, so an empty src.paramint
     /// empties dest.paramint even when all other fields are left alone.
     /// </summary>
     public static void Merge(FuncChatData dest, FuncChatData src)
     {
       if(src.msgtype != default(Int32))
       dest.msgtype = src.msgtype;
       if(src.msgid != "")
       dest.msgid = src.msgid;
       if(src.operationtype != default(Int32))
       dest.operationtype = src.operationtype;
       dest.paramint.Clear();
       var param1_List = src.paramint;
       foreach (var param1_Item in param1_List)
       {
          dest.paramint.Add(param1_Item);
       }
       dest.paramstring.Clear();
       var param2_List = src.paramstring;
       foreach (var param2_Item in param2_List)
       {
          dest.paramstring.Add(param2_Item);
       }
       if(src.playerid != default(UInt32))
       dest.playerid = src.playerid;
       // isfinish and ishelp are Int32 values, and 0 in src leaves dest's value. A nonzero value
       // already in dest therefore cannot be set back to 0 here.
       if(src.isfinish != default(Int32))
       dest.isfinish = src.isfinish;
       if(src.ishelp != default(Int32))
       dest.ishelp = src.ishelp;
     }
  }
  /// <summary>
  /// Handles the chatlink object nested in each chat request; its fields are value types or
  /// strings, so both methods are flat assignments.
  /// </summary>
  public class ChatLinkRequestHelper
  {
     public static void Copy(ChatLinkRequest dest, ChatLinkRequest src)
     {
       dest.type = src.type;
       dest.place = src.place;
       dest.id = src.id;
       dest.param1 = src.param1;
       dest.param2 = src.param2;
       dest.sparma = src.sparma;
     }
     
     /// <summary>
     /// place, id, param1 and param2 are UInt32, so only 0 is skipped. For example, src.id 0 keeps
     /// dest.id 7, while src.id 9 sets it to 9.
     /// </summary>
     public static void Merge(ChatLinkRequest dest, ChatLinkRequest src)
     {
       if(src.type != default(Int32))
       dest.type = src.type;
       if(src.place != default(UInt32))
       dest.place = src.place;
       if(src.id != default(UInt32))
       dest.id = src.id;
       if(src.param1 != default(UInt32))
       dest.param1 = src.param1;
       if(src.param2 != default(UInt32))
       dest.param2 = src.param2;
       if(src.sparma != "")
       dest.sparma = src.sparma;
     }
  }
  /// <summary>
  /// World chat request; the guild, scene, private, team and loudspeaker helpers below follow the
  /// same pattern with their own extra fields.
  /// </summary>
  public class MsgWorldChatRequestHelper
  {
     public static void Copy(MsgWorldChatRequest dest, MsgWorldChatRequest src)
     {
       dest.context = src.context;
       // A null chatlink in src clears dest's. Otherwise dest's existing instance is reused and
       // overwritten in place, so any other holder of that object sees the new values.
       if(src.chatlink == null)
       {
        dest.chatlink = null;
       }
       else
       {
         // The object must exist first, because ChatLinkRequestHelper.Copy writes into dest and
         // allocates nothing.
         if(dest.chatlink == null)
         dest.chatlink = new ChatLinkRequest();
         ChatLinkRequestHelper.Copy(dest.chatlink, src.chatlink);
       }
       if(src.voicecontent == null)
       {
        dest.voicecontent = null;
       }
       else
       {
         if(dest.voicecontent == null)
         dest.voicecontent = new ChatVoice();
         ChatVoiceHelper.Copy(dest.voicecontent, src.voicecontent);
       }
       dest.chat_bg_id = src.chat_bg_id;
     }
     
     /// <summary>
     /// A null nested object in src means no change: dest's chatlink and voicecontent are kept.
     /// When src has one, dest gets one if needed, and the nested fields merge under the same
     /// skip-if-default rule.
     /// </summary>
     public static void Merge(MsgWorldChatRequest dest, MsgWorldChatRequest src)
     {
       if(src.context != "")
       dest.context = src.context;
       if(src.chatlink != null)
       {
        if(dest.chatlink == null)
        dest.chatlink = new ChatLinkRequest();
         ChatLinkRequestHelper.Merge(dest.chatlink, src.chatlink);
       }
       if(src.voicecontent != null)
       {
        if(dest.voicecontent == null)
        dest.voicecontent = new ChatVoice();
         ChatVoiceHelper.Merge(dest.voicecontent, src.voicecontent);
       }
       // A chat_bg_id of 0 in src keeps dest's value.
       if(src.chat_bg_id != default(Int32))
       dest.chat_bg_id = src.chat_bg_id;
     }
  }
  /// <summary>
  /// Same shape as the world helper, field for field.
  /// </summary>
  public class MsgGuildChatRequestHelper
  {
     public static void Copy(MsgGuildChatRequest dest, MsgGuildChatRequest src)
     {
       dest.context = src.context;
       if(src.chatlink == null)
       {
        dest.chatlink = null;
       }
       else
       {
         if(dest.chatlink == null)
         dest.chatlink = new ChatLinkRequest();
         ChatLinkRequestHelper.Copy(dest.chatlink, src.chatlink);
       }
       if(src.voicecontent == null)
       {
        dest.voicecontent = null;
       }
       else
       {
         if(dest.voicecontent == null)
         dest.voicecontent = new ChatVoice();
         ChatVoiceHelper.Copy(dest.voicecontent, src.voicecontent);
       }
       dest.chat_bg_id = src.chat_bg_id;
     }
     
     public static void Merge(MsgGuildChatRequest dest, MsgGuildChatRequest src)
     {
       if(src.context != "")
       dest.context = src.context;
       if(src.chatlink != null)
       {
        if(dest.chatlink == null)
        dest.chatlink = new ChatLinkRequest();
         ChatLinkRequestHelper.Merge(dest.chatlink, src.chatlink);
       }
       if(src.voicecontent != null)
       {
        if(dest.voicecontent == null)
        dest.voicecontent = new ChatVoice();
         ChatVoiceHelper.Merge(dest.voicecontent, src.voicecontent);
       }
       if(src.chat_bg_id != default(Int32))
       dest.chat_bg_id = src.chat_bg_id;
     }
  }
  /// <summary>
  /// Same shape as the world helper, field for field.
  /// </summary>
  public class MsgSceneChatRequestHelper
  {
     public static void Copy(MsgSceneChatRequest dest, MsgSceneChatRequest src)
     {
       dest.context = src.context;
       if(src.chatlink == null)
       {
        dest.chatlink = null;
       }
       else
       {
         if(dest.chatlink == null)
         dest.chatlink = new ChatLinkRequest();
         ChatLinkRequestHelper.Copy(dest.chatlink, src.chatlink);
       }
       if(src.voicecontent == null)
       {
        dest.voicecontent = null;
       }
       else
       {
         if(dest.voicecontent == null)
         dest.voicecontent = new ChatVoice();
         ChatVoiceHelper.Copy(dest.voicecontent, src.voicecontent);
       }
       dest.chat_bg_id = src.chat_bg_id;
     }
     
     public static void Merge(MsgSceneChatRequest dest, MsgSceneChatRequest src)
     {
       if(src.context != "")
       dest.context = src.context;
       if(src.chatlink != null)
       {
        if(dest.chatlink == null)
        dest.chatlink = new ChatLinkRequest();
         ChatLinkRequestHelper.Merge(dest.chatlink, src.chatlink);
       }
       if(src.voicecontent != null)
       {
        if(dest.voicecontent == null)
        dest.voicecontent = new ChatVoice();
         ChatVoiceHelper.Merge(dest.voicecontent, src.voicecontent);
       }
       if(src.chat_bg_id != default(Int32))
       dest.chat_bg_id = src.chat_bg_id;
     }
  }
  /// <summary>
  /// Adds playerid, which Copy assigns unconditionally and Merge skips when it is 0.
  /// </summary>
  public class MsgPrivateChatRequestHelper
  {
     public static void Copy(MsgPrivateChatRequest dest, MsgPrivateChatRequest src)
     {
       dest.context = src.context;
       dest.playerid = src.playerid;
       if(src.chatlink == null)
       {
        dest.chatlink = null;
       }
       else
       {
         if(dest.chatlink == null)
         dest.chatlink = new ChatLinkRequest();
         ChatLinkRequestHelper.Copy(dest.chatlink, src.chatlink);
       }
       if(src.voicecontent == null)
       {
        dest.voicecontent = null;
       }
       else
       {
         if(dest.voicecontent == null)
         dest.voicecontent = new ChatVoice();
         ChatVoiceHelper.Copy(dest.voicecontent, src.voicecontent);
       }
       dest.chat_bg_id = src.chat_bg_id;
     }
     
     public static void Merge(MsgPrivateChatRequest dest, MsgPrivateChatRequest src)
     {
       if(src.context != "")
       dest.context = src.context;
       if(src.playerid != default(UInt32))
       dest.playerid = src.playerid;
       if(src.chatlink != null)
       {
        if(dest.chatlink == null)
        dest.chatlink = new ChatLinkRequest();
         ChatLinkRequestHelper.Merge(dest.chatlink, src.chatlink);
       }
       if(src.voicecontent != null)
       {
        if(dest.voicecontent == null)
        dest.voicecontent = new ChatVoice();
         ChatVoiceHelper.Merge(dest.voicecontent, src.voicecontent);
       }
       if(src.chat_bg_id != default(Int32))
       dest.chat_bg_id = src.chat_bg_id;
     }
  }
  /// <summary>
  /// Adds isauto, an Int32 handled like the other scalars.
  /// </summary>
  public class MsgTeamChatRequestHelper
  {
     public static void Copy(MsgTeamChatRequest dest, MsgTeamChatRequest src)
     {
       dest.context = src.context;
       if(src.chatlink == null)
       {
        dest.chatlink = null;
       }
       else
       {
         if(dest.chatlink == null)
         dest.chatlink = new ChatLinkRequest();
         ChatLinkRequestHelper.Copy(dest.chatlink, src.chatlink);
       }
       dest.isauto = src.isauto;
       if(src.voicecontent == null)
       {
        dest.voicecontent = null;
       }
       else
       {
         if(dest.voicecontent == null)
         dest.voicecontent = new ChatVoice();
         ChatVoiceHelper.Copy(dest.voicecontent, src.voicecontent);
       }
       dest.chat_bg_id = src.chat_bg_id;
     }
     
     public static void Merge(MsgTeamChatRequest dest, MsgTeamChatRequest src)
     {
       if(src.context != "")
       dest.context = src.context;
       if(src.chatlink != null)
       {
        if(dest.chatlink == null)
        dest.chatlink = new ChatLinkRequest();
         ChatLinkRequestHelper.Merge(dest.chatlink, src.chatlink);
       }
       if(src.isauto != default(Int32))
       dest.isauto = src.isauto;
       if(src.voicecontent != null)
       {
        if(dest.voicecontent == null)
        dest.voicecontent = new ChatVoice();
         ChatVoiceHelper.Merge(dest.voicecontent, src.voicecontent);
       }
       if(src.chat_bg_id != default(Int32))
       dest.chat_bg_id = src.chat_bg_id;
     }
  }
  /// <summary>
  /// Adds hide_icon. Fields are visited in a different order from the other helpers, but each
  /// assignment is independent, so the order does not change the result.
  /// </summary>
  public class MsgSmallLoudspeakerChatRequestHelper
  {
     public static void Copy(MsgSmallLoudspeakerChatRequest dest, MsgSmallLoudspeakerChatRequest src)
     {
       dest.context = src.context;
       if(src.chatlink == null)
       {
        dest.chatlink = null;
       }
       else
       {
         if(dest.chatlink == null)
         dest.chatlink = new ChatLinkRequest();
         ChatLinkRequestHelper.Copy(dest.chatlink, src.chatlink);
       }
       dest.chat_bg_id = src.chat_bg_id;
       if(src.voicecontent == null)
       {
        dest.voicecontent = null;
       }
       else
       {
         if(dest.voicecontent == null)
         dest.voicecontent = new ChatVoice();
         ChatVoiceHelper.Copy(dest.voicecontent, src.voicecontent);
       }
       // hide_icon is copied even when it is 0, so Copy can turn it off.
       dest.hide_icon = src.hide_icon;
     }
     
     public static void Merge(MsgSmallLoudspeakerChatRequest dest, MsgSmallLoudspeakerChatRequest src)
     {
       if(src.context != "")
       dest.context = src.context;
       if(src.chatlink != null)
       {
        if(dest.chatlink == null)
        dest.chatlink = new ChatLinkRequest();
         ChatLinkRequestHelper.Merge(dest.chatlink, src.chatlink);
       }
       if(src.chat_bg_id != default(Int32))
       dest.chat_bg_id = src.chat_bg_id;
       if(src.voicecontent != null)
       {
        if(dest.voicecontent == null)
        dest.voicecontent = new ChatVoice();
         ChatVoiceHelper.Merge(dest.voicecontent, src.voicecontent);
       }
       if(src.hide_icon != default(Int32))
       dest.hide_icon = src.hide_icon;
     }
  }
  /// <summary>
  /// Identical in shape to the small-loudspeaker helper.
  /// </summary>
  public class MsgBigLoudspeakerChatRequestHelper
  {
     public static void Copy(MsgBigLoudspeakerChatRequest dest, MsgBigLoudspeakerChatRequest src)
     {
       dest.context = src.context;
       if(src.chatlink == null)
       {
        dest.chatlink = null;
       }
       else
       {
         if(dest.chatlink == null)
         dest.chatlink = new ChatLinkRequest();
         ChatLinkRequestHelper.Copy(dest.chatlink, src.chatlink);
       }
       dest.chat_bg_id = src.chat_bg_id;
       if(src.voicecontent == null)
       {
        dest.voicecontent = null;
       }
       else
       {
         if(dest.voicecontent == null)
         dest.voicecontent = new ChatVoice();
         ChatVoiceHelper.Copy(dest.voicecontent, src.voicecontent);
       }
       dest.hide_icon = src.hide_icon;
     }
     
     public static void Merge(MsgBigLoudspeakerChatRequest dest, MsgBigLoudspeakerChatRequest src)
     {
       if(src.context != "")
       dest.context = src.context;
       if(src.chatlink != null)
       {
        if(dest.chatlink == null)
        dest.chatlink = new ChatLinkRequest();
         ChatLinkRequestHelper.Merge(dest.chatlink, src.chatlink);
       }
       if(src.chat_bg_id != default(Int32))
       dest.chat_bg_id = src.chat_bg_id;
       if(src.voicecontent != null)
       {
        if(dest.voicecontent == null)
        dest.voicecontent = new ChatVoice();
         ChatVoiceHelper.Merge(dest.voicecontent, src.voicecontent);
       }
       // A hide_icon of 0 in src does not clear a nonzero hide_icon in dest.
       if(src.hide_icon != default(Int32))
       dest.hide_icon = src.hide_icon;
     }
  }
}
