/*
 * Copies and merges wedding-related network message objects field by field, registers three
 * message types with a factory under fixed ids, and encodes two wing-related types to and from a
 * protobuf stream. Each Helper class pairs Copy, which overwrites every field of dest with src's
 * value, with Merge, which overwrites a scalar or string field only when src holds a non-zero or
 * non-empty value. List fields are cleared and rebuilt from new element objects in both Copy and
 * Merge. Appearance and WingStruct each offer Read for plain decoding, SyncReadFromStream, which
 * also records the name of every field it reads and dispatches one update afterwards, and Write.
 * Field numbers they do not handle go to a Lua table held in extend, and WingStruct stores
 * Appearance objects as the values of its changewings map.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using XLua;

namespace game_common
{
  namespace net_msg
  {
    public class PlayerServiceWeddingHelper
    {
      /// <summary>
      /// Overwrites all four fields unconditionally, so zeros in src replace non-zero values in
      /// dest.
      /// </summary>
      public static void Copy(PlayerServiceWedding dest, PlayerServiceWedding src)
      {
        dest.player_a = src.player_a;
        dest.player_b = src.player_b;
        dest.order_wedding_cnt = src.order_wedding_cnt;
        dest.order_wedding_key = src.order_wedding_key;
      }

      /// <summary>
      /// Zero means "not set" here: a src with player_a = 0 and player_b = 7 leaves dest.player_a
      /// as it was and sets dest.player_b to 7. Because of this, Merge cannot write a real 0 into
      /// dest; Copy can.
      /// </summary>
      public static void Merge(PlayerServiceWedding dest, PlayerServiceWedding src)
      {
        if (src.player_a != (uint)0)
        {
          dest.player_a = src.player_a;
        };
        if (src.player_b != (uint)0)
        {
          dest.player_b = src.player_b;
        };
        if (src.order_wedding_cnt != (int)0)
        {
          dest.order_wedding_cnt = src.order_wedding_cnt;
        };
        if (src.order_wedding_key != (int)0)
        {
          dest.order_wedding_key = src.order_wedding_key;
        };
      }
    }
    public class MsgRequestOrderWeddingListHelper
    {
      /// <summary>
      /// Both method bodies are empty, so calling either leaves dest unchanged.
      /// </summary>
      public static void Copy(MsgRequestOrderWeddingList dest, MsgRequestOrderWeddingList src)
      {
      }

      public static void Merge(MsgRequestOrderWeddingList dest, MsgRequestOrderWeddingList src)
      {
      }
    }
    public class MsgOrderWeddingHelper
    {
      public static void Copy(MsgOrderWedding dest, MsgOrderWedding src)
      {
        dest.key = src.key;
        dest.player_a = src.player_a;
        dest.player_b = src.player_b;
        dest.player_name_a = src.player_name_a;
        dest.player_name_b = src.player_name_b;
      }

      public static void Merge(MsgOrderWedding dest, MsgOrderWedding src)
      {
        if (src.key != (int)0)
        {
          dest.key = src.key;
        };
        if (src.player_a != (uint)0)
        {
          dest.player_a = src.player_a;
        };
        if (src.player_b != (uint)0)
        {
          dest.player_b = src.player_b;
        };
        // The string check compares by value against "", so an empty name in src keeps dest's
        // name, while a null name in src is not equal to "" and is written into dest.
        if (src.player_name_a != "")
        {
          dest.player_name_a = src.player_name_a;
        };
        if (src.player_name_b != "")
        {
          dest.player_name_b = src.player_name_b;
        };
      }
    }
    public class MsgRespnseOrderWeddingListHelper
    {
      /// <summary>
      /// dest's list is cleared first so src's items are not appended after old ones, and each
      /// element is a new MsgOrderWedding filled by MsgOrderWeddingHelper.Copy, so dest and src end
      /// up holding no element objects in common.
      /// </summary>
      public static void Copy(MsgRespnseOrderWeddingList dest, MsgRespnseOrderWeddingList src)
      {
        dest.order_list.Clear();
        foreach (var i in src.order_list)
        {
          MsgOrderWedding item = new MsgOrderWedding();
          MsgOrderWeddingHelper.Copy(item, i);
          dest.order_list.Add(item);
        };
        dest.left_cnt = src.left_cnt;
      }

      /// <summary>
      /// Unlike the scalar fields, the list is always replaced rather than merged: an empty
      /// src.order_list leaves dest with an empty list. Only left_cnt follows the non-zero rule.
      /// </summary>
      public static void Merge(MsgRespnseOrderWeddingList dest, MsgRespnseOrderWeddingList src)
      {
        dest.order_list.Clear();
        foreach (var i in src.order_list)
        {
          MsgOrderWedding item = new MsgOrderWedding();
          MsgOrderWeddingHelper.Copy(item, i);
          dest.order_list.Add(item);
        };
        if (src.left_cnt != (int)0)
        {
          dest.left_cnt = src.left_cnt;
        };
      }
    }
    public class MsgRequestOrderWeddingHelper
    {
      public static void Copy(MsgRequestOrderWedding dest, MsgRequestOrderWedding src)
      {
        dest.key = src.key;
      }

      /// <summary>
      /// A src key of 0 leaves dest.key unchanged.
      /// </summary>
      public static void Merge(MsgRequestOrderWedding dest, MsgRequestOrderWedding src)
      {
        if (src.key != (int)0)
        {
          dest.key = src.key;
        };
      }
    }
    public class MsgResponseOrderWeddingHelper
    {
      public static void Copy(MsgResponseOrderWedding dest, MsgResponseOrderWedding src)
      {
        dest.key = src.key;
      }

      public static void Merge(MsgResponseOrderWedding dest, MsgResponseOrderWedding src)
      {
        // A src key of 0 leaves dest.key unchanged.
        if (src.key != (int)0)
        {
          dest.key = src.key;
        };
      }
    }
    public class MsgRequestWeddingInviteListHelper
    {
      /// <summary>
      /// Both method bodies are empty, so calling either leaves dest unchanged.
      /// </summary>
      public static void Copy(MsgRequestWeddingInviteList dest, MsgRequestWeddingInviteList src)
      {
      }

      public static void Merge(MsgRequestWeddingInviteList dest, MsgRequestWeddingInviteList src)
      {
      }
    }
    public class MsgResponseWeddingInviteListHelper
    {
      /// <summary>
      /// Both lists are cleared and rebuilt from new WeddingInvite objects filled by
      /// WeddingInviteHelper.Copy. The inner braces only group the second loop with buy_invite_num
      /// and do not change behaviour.
      /// </summary>
      public static void Copy(MsgResponseWeddingInviteList dest, MsgResponseWeddingInviteList src)
      {
        dest.invite_list.Clear();
        foreach (var i in src.invite_list)
        {
          WeddingInvite item = new WeddingInvite();
          WeddingInviteHelper.Copy(item, i);
          dest.invite_list.Add(item);
        };
        dest.apply_invite_list.Clear();
        {
          foreach (var i in src.apply_invite_list)
          {
            WeddingInvite item = new WeddingInvite();
            WeddingInviteHelper.Copy(item, i);
            dest.apply_invite_list.Add(item);
          };
          dest.buy_invite_num = src.buy_invite_num;
        }
      }

      /// <summary>
      /// Both lists are replaced exactly as in Copy, even when src's lists are empty; only
      /// buy_invite_num is skipped when src has 0.
      /// </summary>
      public static void Merge(MsgResponseWeddingInviteList dest, MsgResponseWeddingInviteList src)
      {
        dest.invite_list.Clear();
        foreach (var i in src.invite_list)
        {
          WeddingInvite item = new WeddingInvite();
          WeddingInviteHelper.Copy(item, i);
          dest.invite_list.Add(item);
        };
        dest.apply_invite_list.Clear();
        {
          foreach (var i in src.apply_invite_list)
          {
            WeddingInvite item = new WeddingInvite();
            WeddingInviteHelper.Copy(item, i);
            dest.apply_invite_list.Add(item);
          };
          if (src.buy_invite_num != (int)0)
          {
            dest.buy_invite_num = src.buy_invite_num;
          };
        }
      }
    }
    public class MsgRequestBuyWeddingInviteNumHelper
    {
      /// <summary>
      /// Both method bodies are empty, so calling either leaves dest unchanged.
      /// </summary>
      public static void Copy(MsgRequestBuyWeddingInviteNum dest, MsgRequestBuyWeddingInviteNum src)
      {
      }

      public static void Merge(MsgRequestBuyWeddingInviteNum dest, MsgRequestBuyWeddingInviteNum src)
      {
      }
    }
    public class MsgResponseBuyWeddingInviteNumHelper
    {
      public static void Copy(MsgResponseBuyWeddingInviteNum dest, MsgResponseBuyWeddingInviteNum src)
      {
        dest.buy_invite_num = src.buy_invite_num;
      }

      public static void Merge(MsgResponseBuyWeddingInviteNum dest, MsgResponseBuyWeddingInviteNum src)
      {
        // A src value of 0 leaves dest.buy_invite_num unchanged.
        if (src.buy_invite_num != (int)0)
        {
          dest.buy_invite_num = src.buy_invite_num;
        };
      }
    }
    public class MsgRequestInviteWeddingHelper
    {
      public static void Copy(MsgRequestInviteWedding dest, MsgRequestInviteWedding src)
      {
        dest.invite_id = src.invite_id;
        dest.invite_name = src.invite_name;
      }

      /// <summary>
      /// invite_id is skipped when it is 0 and invite_name when it is "", each on its own, so src
      /// can update just one of the two.
      /// </summary>
      public static void Merge(MsgRequestInviteWedding dest, MsgRequestInviteWedding src)
      {
        if (src.invite_id != (uint)0)
        {
          dest.invite_id = src.invite_id;
        };
        if (src.invite_name != "")
        {
          dest.invite_name = src.invite_name;
        };
      }
    }
    public class MsgResponseInviteWeddingHelper
    {
      public static void Copy(MsgResponseInviteWedding dest, MsgResponseInviteWedding src)
      {
        dest.invite_id = src.invite_id;
      }

      public static void Merge(MsgResponseInviteWedding dest, MsgResponseInviteWedding src)
      {
        if (src.invite_id != (uint)0)
        {
          dest.invite_id = src.invite_id;
        };
      }
    }
    public class MsgRequestApplyInviteWeddingHelper
    {
      public static void Copy(MsgRequestApplyInviteWedding dest, MsgRequestApplyInviteWedding src)
      {
        dest.key = src.key;
      }

      /// <summary>
      /// A src key of 0 leaves dest.key unchanged.
      /// </summary>
      public static void Merge(MsgRequestApplyInviteWedding dest, MsgRequestApplyInviteWedding src)
      {
        if (src.key != (int)0)
        {
          dest.key = src.key;
        };
      }
    }
    public class MsgResponseApplyInviteWeddingHelper
    {
      public static void Copy(MsgResponseApplyInviteWedding dest, MsgResponseApplyInviteWedding src)
      {
        dest.key = src.key;
      }

      public static void Merge(MsgResponseApplyInviteWedding dest, MsgResponseApplyInviteWedding src)
      {
        // A src key of 0 leaves dest.key unchanged.
        if (src.key != (int)0)
        {
          dest.key = src.key;
        };
      }
    }
    public class MsgRequestWeddingStarHelper
    {
      /// <summary>
      /// Both method bodies are empty, so calling either leaves dest unchanged.
      /// </summary>
      public static void Copy(MsgRequestWeddingStar dest, MsgRequestWeddingStar src)
      {
      }

      public static void Merge(MsgRequestWeddingStar dest, MsgRequestWeddingStar src)
      {
      }
    }
    public class MsgResponseWeddingStarHelper
    {
      public static void Copy(MsgResponseWeddingStar dest, MsgResponseWeddingStar src)
      {
        dest.key = src.key;
        dest.model_id_a = src.model_id_a;
        dest.model_id_b = src.model_id_b;
        dest.player_name_a = src.player_name_a;
        dest.player_name_b = src.player_name_b;
        dest.player_id_a = src.player_id_a;
        dest.player_id_b = src.player_id_b;
      }

      /// <summary>
      /// Each of the seven fields is tested on its own: a src with only model_id_a = 5 and
      /// everything else at 0 or "" changes only dest.model_id_a.
      /// </summary>
      public static void Merge(MsgResponseWeddingStar dest, MsgResponseWeddingStar src)
      {
        if (src.key != (int)0)
        {
          dest.key = src.key;
        };
        if (src.model_id_a != (int)0)
        {
          dest.model_id_a = src.model_id_a;
        };
        if (src.model_id_b != (int)0)
        {
          dest.model_id_b = src.model_id_b;
        };
        if (src.player_name_a != "")
        {
          dest.player_name_a = src.player_name_a;
        };
        if (src.player_name_b != "")
        {
          dest.player_name_b = src.player_name_b;
        };
        if (src.player_id_a != (uint)0)
        {
          dest.player_id_a = src.player_id_a;
        };
        if (src.player_id_b != (uint)0)
        {
          dest.player_id_b = src.player_id_b;
        };
      }
    }
    public class MsgRequestEnterwWeddingHelper
    {
      /// <summary>
      /// Both method bodies are empty, so calling either leaves dest unchanged.
      /// </summary>
      public static void Copy(MsgRequestEnterwWedding dest, MsgRequestEnterwWedding src)
      {
      }

      public static void Merge(MsgRequestEnterwWedding dest, MsgRequestEnterwWedding src)
      {
      }
    }
    public class MsgResponseEnterwWeddingHelper
    {
      /// <summary>
      /// Both method bodies are empty, so calling either leaves dest unchanged.
      /// </summary>
      public static void Copy(MsgResponseEnterwWedding dest, MsgResponseEnterwWedding src)
      {
      }

      public static void Merge(MsgResponseEnterwWedding dest, MsgResponseEnterwWedding src)
      {
      }
    }
  }

  namespace net_msg
  {
    public class Wing_register
    {
      /// <summary>
      /// Registers a creator for each type under a numeric id. For Appearance and WingStruct, the
      /// id passed here is the same MsgId their constructors assign.
      /// </summary>
      public static void Register()
      {
        MsgFactory.RegCreator<Appearance>(3026039763);
        MsgFactory.RegCreator<global::game_common.net_msg.WingStruct>(2663203698);
        MsgFactory.RegCreator<WingData>(4274761891);
      }
    }
  }
}

namespace game_common
{
  namespace net_msg
  {
    [ProtoContract(Name = @"Appearance")]
    [System.Serializable]
    public class Appearance : global::ProtoBuf.Net.SyncObject
    {
      /// <summary>
      /// MsgId is set on construction because the Lua fallback below passes it when creating and
      /// filling extend.
      /// </summary>
      public Appearance()
      {
        MsgId = 3026039763;
      }

      /// <summary>
      /// Reads field headers until ReadFieldHeader returns 0 or less, which ends the loop. Each
      /// known field is assigned and its name is added to mUpdateFieldFlag. Fields not in the
      /// stream keep their current values. Unlike Read, extend is not reset, so unknown fields are
      /// added to the existing Lua table.
      /// </summary>
      public override void SyncReadFromStream(global::ProtoBuf.ProtoReader reader)
      {
        int num = 0;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
          switch(num)
          {
            case 1: this.id = reader.ReadInt32(); this.mUpdateFieldFlag.Add("id"); break;
            case 2: this.level = reader.ReadInt32(); this.mUpdateFieldFlag.Add("level"); break;
            case 3: this.wing_id = reader.ReadInt32(); this.mUpdateFieldFlag.Add("wing_id"); break;
            // Any field number other than 1 to 3 is read by LuaProtoUtility into extend. The table
            // is created on the first such field, keyed by MsgId, and the field is also passed to
            // the update flags.
            default:
              LuaEnv env = LuaManager.Instance.LuaEnv;
              if (extend == null)
              {
                extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
              }
              LuaProtoUtility.SyncReadFieldItem(env.L, reader, env.translator, extend, MsgId, num, mUpdateFieldFlag);
              break;
          }
        }
        // Runs once after the loop, when mUpdateFieldFlag holds every field name read in this
        // pass.
        DispatchFieldUpdate();
      }
      /// <summary>
      /// extend is cleared first, so Lua-side fields from an earlier read are dropped, and a new
      /// table is made only if an unknown field appears. No field names are recorded and no update
      /// is dispatched. A stream holding only field 3 changes wing_id and leaves id and level as
      /// they were.
      /// </summary>
      public override void Read(global::ProtoBuf.ProtoReader reader)
      {
        extend = null;
        int num = 0;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
          switch(num)
          {
            case 1: this.id = reader.ReadInt32(); break;
            case 2: this.level = reader.ReadInt32(); break;
            case 3: this.wing_id = reader.ReadInt32(); break;
            default:
              LuaEnv env = LuaManager.Instance.LuaEnv;
              if (extend == null)
              {
                extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
              }
              LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, num);
              break;
          }
        }
      }
      /// <summary>
      /// A field is written only when it differs from its declared default. level's default is -1,
      /// so level 0 is written but level -1 is not, while id and wing_id are skipped at 0. Fields
      /// stored in extend are not written by this method.
      /// </summary>
      public override void Write(global::ProtoBuf.ProtoWriter writer)
      {
        if(this.id != default(int))
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(this.id, writer);
        }
        if(this.level != -1)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(this.level, writer);
        }
        if(this.wing_id != default(int))
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(this.wing_id, writer);
        }
      }
      /// <summary>
      /// Holds fields whose numbers are not 1 to 3; it stays null until such a field is read.
      /// </summary>
      public LuaTable extend = null;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int id;
      /// <summary>
      /// Defaults to -1 rather than 0, which matches both the DefaultValue attribute and the -1
      /// test in Write.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(-1)]
      public int level = -1;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"wing_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int wing_id;
    }
  }
}

namespace game_common
{
  namespace net_msg
  {
    [ProtoContract(Name = @"WingStruct")]
    [System.Serializable]
    public class WingStruct : global::ProtoBuf.Net.SyncObject
    {
      public WingStruct()
      {
        MsgId = 2663203698;
      }

      /// <summary>
      /// Fields 1 to 3 are plain int32 values. Fields 4 and 5 are maps read as length-delimited
      /// sub-items: StartSubItem and EndSubItem bound the nested bytes, and the key and value
      /// delegates set before SyncMap.Read tell the map how to decode each entry. Every field name
      /// read is flagged, and one dispatch follows the loop.
      /// </summary>
      public override void SyncReadFromStream(global::ProtoBuf.ProtoReader reader)
      {
        int num = 0;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
          switch(num)
          {
            case 1: this.wing_id = reader.ReadInt32(); this.mUpdateFieldFlag.Add("wing_id"); break;
            case 2: this.level = reader.ReadInt32(); this.mUpdateFieldFlag.Add("level"); break;
            case 3: this.strength_exp = reader.ReadInt32(); this.mUpdateFieldFlag.Add("strength_exp"); break;
            case 4:
              {
                SubItemToken tk_unlockwings = ProtoReader.StartSubItem(reader);
                // A map is created only when none exists yet, so a second read of field 4 goes
                // into the same SyncMap instance.
                if (this.unlockwings == null) { this.unlockwings = new SyncMap(); }
                // The key delegate skips the entry's field header and reads an int32. The value
                // delegate treats the map as a Dictionary<object, object> and stores an int32
                // under that key.
                READKEY __read = delegate(ProtoBuf.ProtoReader subReader)
                { subReader.ReadFieldHeader();
                  return subReader.ReadInt32(); };
                READVALUE __readV = delegate(Object map, Object key, ProtoBuf.ProtoReader subReader)
                { System.Collections.Generic.Dictionary<System.Object, System.Object> __dic = map as System.Collections.Generic.Dictionary<System.Object, System.Object>;
                  subReader.ReadFieldHeader();
                  __dic[key] = subReader.ReadInt32(); };
                this.unlockwings.SetReadKeyFun(__read);
                this.unlockwings.SetReadValueFun(__readV);
                this.unlockwings.Read(reader);
                ProtoReader.EndSubItem(tk_unlockwings, reader);
                this.mUpdateFieldFlag.Add("unlockwings"); } break;
            case 5:
              {
                SubItemToken tk_changewings = ProtoReader.StartSubItem(reader);
                if (this.changewings == null) { this.changewings = new SyncMap(); }
                READKEY __read = delegate(ProtoBuf.ProtoReader subReader)
                { subReader.ReadFieldHeader();
                  return subReader.ReadInt32(); };
                READVALUE __readV = delegate(Object map, Object key, ProtoBuf.ProtoReader subReader)
                { System.Collections.Generic.Dictionary<System.Object, System.Object> __dic = map as System.Collections.Generic.Dictionary<System.Object, System.Object>;
                  // An existing Appearance under the same key is reused and read into, so fields
                  // missing from the incoming entry keep their old values, and a new key gets a
                  // fresh Appearance. The key is first set to null so that the lookup on the next
                  // line cannot fail.
                  if (!__dic.ContainsKey(key)) { __dic[key] = null; }
                  Appearance val = __dic[key] as Appearance;
                  subReader.ReadFieldHeader();
                  SubItemToken tk_val;
                  // Each Appearance value is itself length-delimited, so a second StartSubItem on
                  // subReader limits val.Read to that one entry.
                  tk_val = ProtoReader.StartSubItem(subReader);
                  if (val == null) { val = new Appearance(); }
                  // The nested value uses Read rather than SyncReadFromStream, so it resets its
                  // own extend, records no field names and dispatches nothing; only "changewings"
                  // is flagged on this object.
                  val.Read(subReader);
                  __dic[key] = val;
                  ProtoReader.EndSubItem(tk_val, subReader);
                };
                this.changewings.SetReadKeyFun(__read);
                this.changewings.SetReadValueFun(__readV);
                this.changewings.Read(reader);
                ProtoReader.EndSubItem(tk_changewings, reader);
                this.mUpdateFieldFlag.Add("changewings"); } break;
            default:
              LuaEnv env = LuaManager.Instance.LuaEnv;
              if (extend == null)
              {
                extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
              }
              LuaProtoUtility.SyncReadFieldItem(env.L, reader, env.translator, extend, MsgId, num, mUpdateFieldFlag);
              break;
          }
        }
        // Runs once after the loop, when mUpdateFieldFlag holds every field name read in this
        // pass.
        DispatchFieldUpdate();
      }
      /// <summary>
      /// Decodes the same five fields as SyncReadFromStream but records no flags and does not
      /// dispatch. extend is reset first, and maps already present are reused and read into.
      /// </summary>
      public override void Read(global::ProtoBuf.ProtoReader reader)
      {
        extend = null;
        int num = 0;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
          switch(num)
          {
            case 1: this.wing_id = reader.ReadInt32(); break;
            case 2: this.level = reader.ReadInt32(); break;
            case 3: this.strength_exp = reader.ReadInt32(); break;
            case 4:
              {
                SubItemToken tk_unlockwings = ProtoReader.StartSubItem(reader);
                if (this.unlockwings == null) { this.unlockwings = new SyncMap(); }
                READKEY __read = delegate(ProtoBuf.ProtoReader subReader)
                { subReader.ReadFieldHeader();
                  return subReader.ReadInt32(); };
                READVALUE __readV = delegate(Object map, Object key, ProtoBuf.ProtoReader subReader)
                { System.Collections.Generic.Dictionary<System.Object, System.Object> __dic = map as System.Collections.Generic.Dictionary<System.Object, System.Object>;
                  subReader.ReadFieldHeader();
                  __dic[key] = subReader.ReadInt32(); };
                this.unlockwings.SetReadKeyFun(__read);
                this.unlockwings.SetReadValueFun(__readV);
                this.unlockwings.Read(reader);
                ProtoReader.EndSubItem(tk_unlockwings, reader);
                } break;
            case 5:
              {
                SubItemToken tk_changewings = ProtoReader.StartSubItem(reader);
                if (this.changewings == null) { this.changewings = new SyncMap(); }
                READKEY __read = delegate(ProtoBuf.ProtoReader subReader)
                { subReader.ReadFieldHeader();
                  return subReader.ReadInt32(); };
                READVALUE __readV = delegate(Object map, Object key, ProtoBuf.ProtoReader subReader)
                { System.Collections.Generic.Dictionary<System.Object, System.Object> __dic = map as System.Collections.Generic.Dictionary<System.Object, System.Object>;
                  // An existing Appearance under the key is read into in place, and the entry is
                  // first set to null so the lookup on the next line cannot fail for a new key.
                  if (!__dic.ContainsKey(key)) { __dic[key] = null; }
                  Appearance val = __dic[key] as Appearance;
                  subReader.ReadFieldHeader();
                  SubItemToken tk_val;
                  tk_val = ProtoReader.StartSubItem(subReader);
                  if (val == null) { val = new Appearance(); }
                  val.Read(subReader);
                  __dic[key] = val;
                  ProtoReader.EndSubItem(tk_val, subReader);
                };
                this.changewings.SetReadKeyFun(__read);
                this.changewings.SetReadValueFun(__readV);
                this.changewings.Read(reader);
                ProtoReader.EndSubItem(tk_changewings, reader);
                } break;
            default:
              LuaEnv env = LuaManager.Instance.LuaEnv;
              if (extend == null)
              {
                extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
              }
              LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, num);
              break;
          }
        }
      }
      /// <summary>
      /// All three scalars default to 0 here, unlike Appearance.level, so any scalar at 0 is
      /// omitted. For example, wing_id = 0, level = 3, strength_exp = 0 and both maps null produces
      /// field 2 only.
      /// </summary>
      public override void Write(global::ProtoBuf.ProtoWriter writer)
      {
        if(this.wing_id != default(int))
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(this.wing_id, writer);
        }
        if(this.level != default(int))
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(this.level, writer);
        }
        if(this.strength_exp != default(int))
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(this.strength_exp, writer);
        }
        // A map is written whenever it is non-null, even if it has no entries. It is sent as wire
        // type String, length-delimited, with StartSubItem and EndSubItem bracketing what
        // SyncMap.Write emits.
        if (this.unlockwings != null)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
          ProtoBuf.SubItemToken st_unlockwings
          = ProtoWriter.StartSubItem(this.unlockwings, writer);
          this.unlockwings.Write(writer);
          ProtoWriter.EndSubItem(st_unlockwings, writer);
        }
        if (this.changewings != null)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
          ProtoBuf.SubItemToken st_changewings
          = ProtoWriter.StartSubItem(this.changewings, writer);
          this.changewings.Write(writer);
          ProtoWriter.EndSubItem(st_changewings, writer);
        }
      }
      /// <summary>
      /// Holds fields whose numbers are not 1 to 5; it stays null until such a field is read.
      /// </summary>
      public LuaTable extend = null;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"wing_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int wing_id;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int level;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"strength_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int strength_exp;
      /// <summary>
      /// Keys and values are int32, as the read delegates decode them. The map stays null until
      /// field 4 is read or a map is assigned, and Write skips it while it is null.
      /// </summary>
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"unlockwings", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public SyncMap unlockwings;
      /// <summary>
      /// Maps int32 keys to Appearance objects that are filled by Appearance.Read. It stays null
      /// until field 5 is read or a map is assigned.
      /// </summary>
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"changewings", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public SyncMap changewings;
    }
  }
}
