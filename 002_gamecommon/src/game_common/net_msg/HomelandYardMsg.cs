/*
 * Defines protobuf messages for the homeland yard feature, together with static Copy and Merge
 * helpers for several request and response types. Each message class derives from
 * ProtoBuf.Net.Msg, sets its numeric MsgId in the constructor, and implements Read and Write
 * directly against ProtoReader and ProtoWriter. Read loops over field headers until the reader
 * reports the end, fills the known fields, and passes unknown field numbers to LuaProtoUtility,
 * which stores them in a Lua table held in extend. Write emits only fields that differ from their
 * defaults, in ascending field order. The two register classes pair message types with numeric ids
 * through MsgFactory.RegCreator.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
/// <summary>
/// Copy and Merge have empty bodies here, so calling either leaves dest exactly as it was.
/// </summary>
public class MsgGetWishLevelRewardRequestHelper
  {
			public static void Copy(MsgGetWishLevelRewardRequest dest, MsgGetWishLevelRewardRequest src)
	      {
	      } 

	      public static void Merge(MsgGetWishLevelRewardRequest dest, MsgGetWishLevelRewardRequest src)
	      {
	      }
  }



  /// <summary>
  /// Copy overwrites dest.result unconditionally. Merge treats zero as unset, so a zero in src can
  /// never clear dest. Example: with dest.result = 5, src.result = 0 leaves 5, while src.result = 3
  /// makes dest.result 3.
  /// </summary>
  public class MsgGetWishLevelRewardRepsonseHelper
  {
			public static void Copy(MsgGetWishLevelRewardRepsonse dest, MsgGetWishLevelRewardRepsonse src)
	      {
	          dest.result = src.result; 
	      } 

	      public static void Merge(MsgGetWishLevelRewardRepsonse dest, MsgGetWishLevelRewardRepsonse src)
	      {
		    if(src.result != 0)
		    {
	         dest.result = src.result;
		    }

	      } 
  } 
  
  /// <summary>
  /// Merge compares pet_uid against an unsigned zero, so a src whose uid is 0 counts as absent and
  /// dest keeps its own uid. Copy always takes src's value, including 0.
  /// </summary>
  public class MsgMovePetToHousePetDepRequestHelper
  {
			public static void Copy(MsgMovePetToHousePetDepRequest dest, MsgMovePetToHousePetDepRequest src)
	      {
	          dest.pet_uid = src.pet_uid; 
	      } 

	      public static void Merge(MsgMovePetToHousePetDepRequest dest, MsgMovePetToHousePetDepRequest src)
	      {
		    if(src.pet_uid != (UInt32)0)
		    {
	         dest.pet_uid = src.pet_uid;
		    }

	      } 
  } 
  
  /// <summary>
  /// Follows the same rule as the house-deposit helper above: Copy always assigns, and Merge skips
  /// a zero pet_uid.
  /// </summary>
  public class MsgMovePetToNormalPetDepRequestHelper
  {
			public static void Copy(MsgMovePetToNormalPetDepRequest dest, MsgMovePetToNormalPetDepRequest src)
	      {
	          dest.pet_uid = src.pet_uid; 
	      } 

	      public static void Merge(MsgMovePetToNormalPetDepRequest dest, MsgMovePetToNormalPetDepRequest src)
	      {
		    if(src.pet_uid != (UInt32)0)
		    {
	         dest.pet_uid = src.pet_uid;
		    }

	      } 
  } 
  
  /// <summary>
  /// Both bodies are empty, so Copy and Merge are no-ops for this request type.
  /// </summary>
  public class MsgShowLockFurnitureMoveRequestHelper
  {
			public static void Copy(MsgShowLockFurnitureMoveRequest dest, MsgShowLockFurnitureMoveRequest src)
	      {
	      } 

	      public static void Merge(MsgShowLockFurnitureMoveRequest dest, MsgShowLockFurnitureMoveRequest src)
	      {
	      }
  }



  /// <summary>
  /// Merge copies lock_move only when it is nonzero. A src holding 0 therefore cannot reset a dest
  /// that holds a nonzero value, although Copy can.
  /// </summary>
  public class MsgShowLockFurnitureMoveResponseHelper
  {
			public static void Copy(MsgShowLockFurnitureMoveResponse dest, MsgShowLockFurnitureMoveResponse src)
	      {
	          dest.lock_move = src.lock_move; 
	      } 

	      public static void Merge(MsgShowLockFurnitureMoveResponse dest, MsgShowLockFurnitureMoveResponse src)
	      {
		    if(src.lock_move != 0)
		    {
	         dest.lock_move = src.lock_move;
		    }

	      } 
  } 
  
  /// <summary>
  /// Merge takes src.type only when it is nonzero, so type 0 cannot be merged into dest; use Copy
  /// to force the value.
  /// </summary>
  public class MsgLockFurnitureMoveRequestHelper
  {
			public static void Copy(MsgLockFurnitureMoveRequest dest, MsgLockFurnitureMoveRequest src)
	      {
	          dest.type = src.type; 
	      } 

	      public static void Merge(MsgLockFurnitureMoveRequest dest, MsgLockFurnitureMoveRequest src)
	      {
		    if(src.type != 0)
		    {
	         dest.type = src.type;
		    }

	      } 
  } 
  /// <summary>
  /// Copy and Merge do nothing for this request type.
  /// </summary>
  public class MsgGetPropertyRequestHelper
  {
			public static void Copy(MsgGetPropertyRequest dest, MsgGetPropertyRequest src)
	      {
	      } 

	      public static void Merge(MsgGetPropertyRequest dest, MsgGetPropertyRequest src)
	      {
	      }
  }



  /// <summary>
  /// Copy assigns all five fields. Merge decides each field on its own, so one merge can take src's
  /// yard_property while keeping dest's house_property whenever src's house_property is 0.
  /// </summary>
  public class MsgGetPropertyResponseHelper
  {
			public static void Copy(MsgGetPropertyResponse dest, MsgGetPropertyResponse src)
	      {
	          dest.house_master_id = src.house_master_id; 
	          dest.yard_master_id = src.yard_master_id; 
	          dest.house_property = src.house_property; 
	          dest.yard_property = src.yard_property; 
	          dest.mate_name = src.mate_name; 
	      } 

	      public static void Merge(MsgGetPropertyResponse dest, MsgGetPropertyResponse src)
	      {
		    if(src.house_master_id != 0)
		    {
	         dest.house_master_id = src.house_master_id;
		    }

		    if(src.yard_master_id != 0)
		    {
	         dest.yard_master_id = src.yard_master_id;
		    }

		    if(src.house_property != 0)
		    {
	         dest.house_property = src.house_property;
		    }

		    if(src.yard_property != 0)
		    {
	         dest.yard_property = src.yard_property;
		    }

		    // For mate_name the empty string is the unset value, so a src name of "" keeps dest's
		    // name. Assigning the string shares the same immutable instance.
		    if(src.mate_name != "")
		    {
	         dest.mate_name = src.mate_name;
		    }

	      } 
  } 

  /// <summary>
  /// The ids registered here equal the MsgId values that the constructors of these three classes
  /// below set. Keep both places in step when changing either one.
  /// </summary>
  public class HomelandYard_register
  {
    public static void Register()
    {
      
      MsgFactory.RegCreator<DecorateInfo>((UInt32)178814805);

      MsgFactory.RegCreator<YardData>((UInt32)3944371398);

      MsgFactory.RegCreator<HelpYardPlantList>((UInt32)254690570);

    }
  }

/// <summary>
/// Represents one decoration entry as thirteen optional fields. Field 13 is a repeated int list,
/// and YardData embeds these entries as nested messages.
/// </summary>
[System.Serializable, ProtoContract(Name = @"DecorateInfo")]
public class DecorateInfo : ProtoBuf.Net.Msg
{
  /// <summary>
  /// Holds field numbers this class does not declare. It stays null until Read meets the first such
  /// field and is reset to null at the start of every Read.
  /// </summary>
  public XLua.LuaTable extend;

  /// <summary>
  /// Int32 fields use TwosComplement varints, so a negative value such as -1 is sign-extended and
  /// takes ten bytes on the wire.
  /// </summary>
  [ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int uid;
  [ProtoMember(2, IsRequired = false, Name=@"yard_id", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int yard_id;
  [ProtoMember(3, IsRequired = false, Name=@"playerid", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int playerid;
  [ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
  [DefaultValue("")]
  public string name = "";
  [ProtoMember(5, IsRequired = false, Name=@"time", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int time;
  [ProtoMember(6, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int id;
  [ProtoMember(7, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int type;
  [ProtoMember(8, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int status;
  /// <summary>
  /// The three position floats use FixedSize, so each one is written as a four-byte Fixed32
  /// whatever its value.
  /// </summary>
  [ProtoMember(9, IsRequired = false, Name=@"posx", DataFormat = DataFormat.FixedSize)]
  [DefaultValue(default(float))]
  public float posx;
  [ProtoMember(10, IsRequired = false, Name=@"posy", DataFormat = DataFormat.FixedSize)]
  [DefaultValue(default(float))]
  public float posy;
  [ProtoMember(11, IsRequired = false, Name=@"posz", DataFormat = DataFormat.FixedSize)]
  [DefaultValue(default(float))]
  public float posz;
  [ProtoMember(12, IsRequired = false, Name=@"angle", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(int))]
  public int angle;
  /// <summary>
  /// The list starts empty, and Read adds decoded values to it.
  /// </summary>
  [ProtoMember(13, Name=@"iparam", DataFormat = DataFormat.TwosComplement)]
  public List<int> iparam = new List<int>();

  public DecorateInfo()
  {
    MsgId = (UInt32)178814805;
  }

  /// <summary>
  /// Read does not reset declared fields first. On a reused instance, any field missing from the
  /// stream keeps its earlier value.
  /// </summary>
  public override void Read(ProtoReader reader)
  {
    // Clears Lua extras left over from a previous Read of this instance.
    extend = null;
    
    int num;
    
    // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, and that
    // ends the loop. When this Read runs nested inside YardData, the bound is the entry's length
    // prefix.
    while ((num = reader.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          uid = reader.ReadInt32();
          break;
        
        case 2:
          yard_id = reader.ReadInt32();
          break;
        
        case 3:
          playerid = reader.ReadInt32();
          break;
        
        case 4:
          name = reader.ReadString();
          break;
        
        case 5:
          time = reader.ReadInt32();
          break;
        
        case 6:
          id = reader.ReadInt32();
          break;
        
        case 7:
          type = reader.ReadInt32();
          break;
        
        case 8:
          status = reader.ReadInt32();
          break;
        
        case 9:
          posx = reader.ReadSingle();
          break;
        
        case 10:
          posy = reader.ReadSingle();
          break;
        
        case 11:
          posz = reader.ReadSingle();
          break;
        
        case 12:
          angle = reader.ReadInt32();
          break;
        
        case 13:
          // Accepts both encodings of a repeated int: packed, as one length-delimited block with
          // wire type String, or unpacked, with one header per value.
          if(reader.WireType == WireType.String)
          {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              // HasSubValue stays true until the block's length is used up. For example, a packed
              // block holding 4, 7 and 9 adds three entries in that order.
              while(ProtoReader.HasSubValue(WireType.Variant, reader))
              {
                iparam.Add(reader.ReadInt32());
              }
              ProtoReader.EndSubItem(token, reader);
          }
          else
          {
             int fieldId = reader.FieldNumber;
             // The first value's header has already been consumed. TryReadFieldHeader consumes the
             // next header only if it also carries field 13, so a run of adjacent entries is read
             // here and any other field is left for the outer loop.
             do
             {
               // Each value is appended to the list as it stood before this Read.
               iparam.Add(reader.ReadInt32());
             }
             while (reader.TryReadFieldHeader(fieldId));
          }
          break;
        
        default:
          // Unknown field numbers are decoded by LuaProtoUtility into extend, keyed by this
          // message's MsgId and the field number. Reading such a field dereferences
          // LuaManager.Instance.LuaEnv, so the Lua environment must exist at that point.
          LuaEnv lua_env = LuaManager.Instance.LuaEnv;
          if (extend == null)
          {
              // Created lazily, so a message carrying only declared fields never allocates a Lua
              // table.
              extend = LuaProtoUtility.CreateLuaTable(lua_env.L, lua_env.translator, MsgId);
          }
          LuaProtoUtility.ReadFieldItem(lua_env.L, reader, lua_env.translator, extend, MsgId, num);
          break;
      }
      
    }
  }

  public override void Write(ProtoWriter writer)
  {
        // Each scalar is written only when it differs from its default, so a zero value and a
        // missing field decode the same way on the reading side.
        if (uid != 0)
        {
           ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
           ProtoWriter.WriteInt32 (uid, writer);
        }

        if (yard_id != 0)
        {
           ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
           ProtoWriter.WriteInt32 (yard_id, writer);
        }

        if (playerid != 0)
        {
           ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
           ProtoWriter.WriteInt32 (playerid, writer);
        }

        if (name != "")
        {
           ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
           ProtoWriter.WriteString (name, writer);
        }

        if (time != 0)
        {
           ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
           ProtoWriter.WriteInt32 (time, writer);
        }

        if (id != 0)
        {
           ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
           ProtoWriter.WriteInt32 (id, writer);
        }

        if (type != 0)
        {
           ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
           ProtoWriter.WriteInt32 (type, writer);
        }

        if (status != 0)
        {
           ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
           ProtoWriter.WriteInt32 (status, writer);
        }

        // Negative zero compares equal to 0f, so -0f is omitted and reads back as +0.
        if (posx != 0f)
        {
           ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, writer);
           ProtoWriter.WriteSingle (posx, writer);
        }

        if (posy != 0f)
        {
           ProtoWriter.WriteFieldHeader(10, WireType.Fixed32, writer);
           ProtoWriter.WriteSingle (posy, writer);
        }

        if (posz != 0f)
        {
           ProtoWriter.WriteFieldHeader(11, WireType.Fixed32, writer);
           ProtoWriter.WriteSingle (posz, writer);
        }

        if (angle != 0)
        {
           ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
           ProtoWriter.WriteInt32 (angle, writer);
        }

        // iparam is written unpacked, with one field-13 header and varint per element; an empty
        // list writes nothing. The reader's else branch consumes exactly this form.
        if (iparam != null)
        {
            List<System.Int32> var_list = iparam;
            foreach (System.Int32 val in var_list)
            {
               ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
               ProtoWriter.WriteInt32 (val, writer);
            }
        }


  }
}


/// <summary>
/// Represents a yard record as ten optional Int32 fields plus field 11, a repeated list of nested
/// DecorateInfo messages.
/// </summary>
[System.Serializable, ProtoContract(Name = @"YardData")]
public class YardData : ProtoBuf.Net.Msg
{
  public XLua.LuaTable extend;

  [ProtoMember(1, IsRequired = false, Name=@"owner_id", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(System.Int32))]
  public System.Int32 owner_id;
  [ProtoMember(2, IsRequired = false, Name=@"mate_id", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(System.Int32))]
  public System.Int32 mate_id;
  [ProtoMember(3, IsRequired = false, Name=@"yard_id", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(System.Int32))]
  public System.Int32 yard_id;
  [ProtoMember(4, IsRequired = false, Name=@"owner_exp", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(System.Int32))]
  public System.Int32 owner_exp;
  [ProtoMember(5, IsRequired = false, Name=@"mate_exp", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(System.Int32))]
  public System.Int32 mate_exp;
  [ProtoMember(6, IsRequired = false, Name=@"yard_exp", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(System.Int32))]
  public System.Int32 yard_exp;
  [ProtoMember(7, IsRequired = false, Name=@"yard_level", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(System.Int32))]
  public System.Int32 yard_level;
  [ProtoMember(8, IsRequired = false, Name=@"unlock_1", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(System.Int32))]
  public System.Int32 unlock_1;
  [ProtoMember(9, IsRequired = false, Name=@"unlock_2", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(System.Int32))]
  public System.Int32 unlock_2;
  [ProtoMember(10, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(default(System.Int32))]
  public System.Int32 status;
  /// <summary>
  /// The list starts empty. Read replaces its contents when field 11 appears, and Write emits one
  /// nested message per element.
  /// </summary>
  [ProtoMember(11, Name=@"yard_info", DataFormat = DataFormat.Default)]
  public List<DecorateInfo> yard_info = new List<DecorateInfo>();

  public YardData()
  {
    MsgId = (UInt32)3944371398;
  }

  /// <summary>
  /// Follows the same header loop as DecorateInfo.Read. Only field 11 differs, because it decodes
  /// length-delimited sub-messages.
  /// </summary>
  public override void Read(ProtoReader reader)
  {
    extend = null;
    
    int num;
    
    while ((num = reader.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          owner_id = reader.ReadInt32();
          break;
        
        case 2:
          mate_id = reader.ReadInt32();
          break;
        
        case 3:
          yard_id = reader.ReadInt32();
          break;
        
        case 4:
          owner_exp = reader.ReadInt32();
          break;
        
        case 5:
          mate_exp = reader.ReadInt32();
          break;
        
        case 6:
          yard_exp = reader.ReadInt32();
          break;
        
        case 7:
          yard_level = reader.ReadInt32();
          break;
        
        case 8:
          unlock_1 = reader.ReadInt32();
          break;
        
        case 9:
          unlock_2 = reader.ReadInt32();
          break;
        
        case 10:
          status = reader.ReadInt32();
          break;
        
        case 11:
        {
             int fieldId = reader.FieldNumber;
             // The list is cleared each time this case is entered, so afterwards it holds the
             // entries of the latest run of consecutive field-11 items.
             yard_info.Clear();
             do
             {
               // StartSubItem reads the entry's length prefix and bounds the reader to it, so the
               // nested Read stops at the entry's end. EndSubItem then closes that bound before
               // the next header is tried.
               SubItemToken token = ProtoReader.StartSubItem(reader);
               // A new DecorateInfo is created for each entry, so its iparam list and extend table
               // start empty.
               DecorateInfo instance = new DecorateInfo();
               instance.Read(reader);
               yard_info.Add(instance);
               ProtoReader.EndSubItem(token, reader);
             }
             while (reader.TryReadFieldHeader(fieldId));
          }
          break;
        
        // As in DecorateInfo, unknown fields go into this message's own extend table, keyed by
        // YardData's MsgId.
        default:
          LuaEnv lua_env = LuaManager.Instance.LuaEnv;
          if (extend == null)
          {
              extend = LuaProtoUtility.CreateLuaTable(lua_env.L, lua_env.translator, MsgId);
          }
          LuaProtoUtility.ReadFieldItem(lua_env.L, reader, lua_env.translator, extend, MsgId, num);
          break;
      }
      
    }
  }

  public override void Write(ProtoWriter writer)
  {
        // Scalars are emitted in field order and only when nonzero, matching the rule used for
        // DecorateInfo.
        if (owner_id != 0)
        {
           ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
           ProtoWriter.WriteInt32 (owner_id, writer);
        }

        if (mate_id != 0)
        {
           ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
           ProtoWriter.WriteInt32 (mate_id, writer);
        }

        if (yard_id != 0)
        {
           ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
           ProtoWriter.WriteInt32 (yard_id, writer);
        }

        if (owner_exp != 0)
        {
           ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
           ProtoWriter.WriteInt32 (owner_exp, writer);
        }

        if (mate_exp != 0)
        {
           ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
           ProtoWriter.WriteInt32 (mate_exp, writer);
        }

        if (yard_exp != 0)
        {
           ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
           ProtoWriter.WriteInt32 (yard_exp, writer);
        }

        if (yard_level != 0)
        {
           ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
           ProtoWriter.WriteInt32 (yard_level, writer);
        }

        if (unlock_1 != 0)
        {
           ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
           ProtoWriter.WriteInt32 (unlock_1, writer);
        }

        if (unlock_2 != 0)
        {
           ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
           ProtoWriter.WriteInt32 (unlock_2, writer);
        }

        if (status != 0)
        {
           ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
           ProtoWriter.WriteInt32 (status, writer);
        }

        // Each element is written as field 11 with wire type String. StartSubItem and EndSubItem
        // wrap val.Write so the writer can frame the nested message with its length.
        if (yard_info != null)
        {
            List<DecorateInfo> var_list = yard_info;
            foreach (DecorateInfo val in var_list)
            {
                   ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
    SubItemToken yard_info_token = ProtoWriter.StartSubItem(val, writer);
                     val.Write(writer);
                   ProtoWriter.EndSubItem(yard_info_token, writer);
            }
        }


  }
}


/// <summary>
/// Carries a single repeated int field 1. It is read in packed or unpacked form and written
/// unpacked, the same scheme as DecorateInfo.iparam.
/// </summary>
[System.Serializable, ProtoContract(Name = @"HelpYardPlantList")]
public class HelpYardPlantList : ProtoBuf.Net.Msg
{
  public XLua.LuaTable extend;

  [ProtoMember(1, Name=@"yard_id", DataFormat = DataFormat.TwosComplement)]
  public List<int> yard_id = new List<int>();

  public HelpYardPlantList()
  {
    MsgId = (UInt32)254690570;
  }

  public override void Read(ProtoReader reader)
  {
    extend = null;
    
    int num;
    
    while ((num = reader.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          // A String wire type here means a packed block; any other wire type means one varint per
          // header.
          if(reader.WireType == WireType.String)
          {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              while(ProtoReader.HasSubValue(WireType.Variant, reader))
              {
                yard_id.Add(reader.ReadInt32());
              }
              ProtoReader.EndSubItem(token, reader);
          }
          else
          {
             // Adjacent field-1 entries are consumed in this loop, and values are appended to
             // yard_id as it stood before Read.
             int fieldId = reader.FieldNumber;
             do
             {
               yard_id.Add(reader.ReadInt32());
             }
             while (reader.TryReadFieldHeader(fieldId));
          }
          break;
        
        default:
          LuaEnv lua_env = LuaManager.Instance.LuaEnv;
          if (extend == null)
          {
              extend = LuaProtoUtility.CreateLuaTable(lua_env.L, lua_env.translator, MsgId);
          }
          LuaProtoUtility.ReadFieldItem(lua_env.L, reader, lua_env.translator, extend, MsgId, num);
          break;
      }
      
    }
  }

  public override void Write(ProtoWriter writer)
  {
        // Writes one header and varint per id. For example, ids 3 and 8 become two separate
        // field-1 entries.
        if (yard_id != null)
        {
            List<System.Int32> var_list = yard_id;
            foreach (System.Int32 val in var_list)
            {
               ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
               ProtoWriter.WriteInt32 (val, writer);
            }
        }


  }
}


  /// <summary>
  /// Of the types registered here, MsgJoinYardResquest, MsgCheckJoinYardResquest and
  /// MsgJoinYardResponse are declared below, and their registered ids equal the MsgId values their
  /// constructors set.
  /// </summary>
  public class HomelandYardMsg_register
  {
    public static void Register()
    {
      
      MsgFactory.RegCreator<MsgJoinYardResquest>((UInt32)761091160);

      MsgFactory.RegCreator<MsgCheckJoinYardResquest>((UInt32)269646537);

      MsgFactory.RegCreator<MsgJoinYardResponse>((UInt32)1232864512);

      MsgFactory.RegCreator<MsgOpenYardResquest>((UInt32)1830503601);

      MsgFactory.RegCreator<MsgOpenYardResponse>((UInt32)154801641);

      MsgFactory.RegCreator<MsgExtendYardResquest>((UInt32)3003088629);

      MsgFactory.RegCreator<MsgExtendYardResponse>((UInt32)3604885421);

      MsgFactory.RegCreator<MsgYardPlantResquest>((UInt32)809836975);

      MsgFactory.RegCreator<MsgYardPlantResponse>((UInt32)1415868663);

      MsgFactory.RegCreator<MsgYardReapResquest>((UInt32)3773454844);

      MsgFactory.RegCreator<MsgYardReapResponse>((UInt32)2227898532);

      MsgFactory.RegCreator<MsgYardAllReapResquest>((UInt32)198437201);

      MsgFactory.RegCreator<MsgYardAllReapResponse>((UInt32)1878177801);

      MsgFactory.RegCreator<MsgRemoveYardPlantResquest>((UInt32)56941227);

      MsgFactory.RegCreator<MsgRemoveYardPlantResponse>((UInt32)1732611059);

      MsgFactory.RegCreator<MsgCheckYardExpResquest>((UInt32)556204381);

      MsgFactory.RegCreator<MsgCheckYardExpResponse>((UInt32)1158041605);

      MsgFactory.RegCreator<MsgCheckFoodFormuleResquest>((UInt32)605719103);

      MsgFactory.RegCreator<MsgCheckFoodFormuleResponse>((UInt32)1077664615);

      MsgFactory.RegCreator<MaterialItem>((UInt32)3472002366);

      MsgFactory.RegCreator<MsgUseFoodFormuleResquest>((UInt32)1849873682);

      MsgFactory.RegCreator<MsgComposeFoodResquest>((UInt32)1329400391);

      MsgFactory.RegCreator<MsgComposeFoodResponse>((UInt32)723278623);

      MsgFactory.RegCreator<MsgRandomExchangeFoodResquest>((UInt32)1892545518);

      MsgFactory.RegCreator<MsgRandomExchangeFoodResponse>((UInt32)351052470);

      MsgFactory.RegCreator<MsgExchangeFoodResquest>((UInt32)997518102);

      MsgFactory.RegCreator<MsgExchangeFoodResponse>((UInt32)1599453774);

      MsgFactory.RegCreator<MsgCheckYardPlantResquest>((UInt32)3077623123);

      MsgFactory.RegCreator<MsgCheckYardPlantResponse>((UInt32)3545340939);

      MsgFactory.RegCreator<MsgCheckYardPlantHelpListResquest>((UInt32)3448993);

      MsgFactory.RegCreator<MsgCheckYardPlantHelpListResponse>((UInt32)1679159801);

      MsgFactory.RegCreator<MsgCheckYardPlantIsReapResquest>((UInt32)356795066);

      MsgFactory.RegCreator<MsgCheckYardPlantIsReapResponse>((UInt32)1902449634);

    }
  }

/// <summary>
/// Here yard_id is unsigned and read with ReadUInt32, while the two yard messages after it carry
/// yard_id as Int32.
/// </summary>
[System.Serializable, ProtoContract(Name = @"MsgJoinYardResquest")]
public class MsgJoinYardResquest : ProtoBuf.Net.Msg
{
  public XLua.LuaTable extend;

  [ProtoMember(1, IsRequired = false, Name=@"yard_id", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(0L)]
  public UInt32 yard_id;

  public MsgJoinYardResquest()
  {
    MsgId = (UInt32)761091160;
  }

  public override void Read(ProtoReader reader)
  {
    // As in the other messages, the Lua extras are reset and then rebuilt only if an unknown field
    // appears.
    extend = null;
    
    int num;
    
    while ((num = reader.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          yard_id = reader.ReadUInt32();
          break;
        
        default:
          LuaEnv lua_env = LuaManager.Instance.LuaEnv;
          if (extend == null)
          {
              extend = LuaProtoUtility.CreateLuaTable(lua_env.L, lua_env.translator, MsgId);
          }
          LuaProtoUtility.ReadFieldItem(lua_env.L, reader, lua_env.translator, extend, MsgId, num);
          break;
      }
      
    }
  }

  public override void Write(ProtoWriter writer)
  {
        // A yard_id of 0 is not written, so the reader leaves the field at its default.
        if (yard_id != (UInt32)0)
        {
           ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
           ProtoWriter.WriteUInt32 (yard_id, writer);
        }

  }
}


/// <summary>
/// Carries two optional Int32 fields, opt_type and yard_id, as fields 1 and 2. Either one is
/// omitted on the wire when it is zero.
/// </summary>
[System.Serializable, ProtoContract(Name = @"MsgCheckJoinYardResquest")]
public class MsgCheckJoinYardResquest : ProtoBuf.Net.Msg
{
  public XLua.LuaTable extend;

  [ProtoMember(1, IsRequired = false, Name=@"opt_type", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(0)]
  public System.Int32 opt_type;
  [ProtoMember(2, IsRequired = false, Name=@"yard_id", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(0)]
  public System.Int32 yard_id;

  public MsgCheckJoinYardResquest()
  {
    MsgId = (UInt32)269646537;
  }

  /// <summary>
  /// Read assigns only the fields present in the stream; unknown numbers go to extend through
  /// LuaProtoUtility.
  /// </summary>
  public override void Read(ProtoReader reader)
  {
    extend = null;
    
    int num;
    
    while ((num = reader.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          opt_type = reader.ReadInt32();
          break;
        
        case 2:
          yard_id = reader.ReadInt32();
          break;
        
        default:
          LuaEnv lua_env = LuaManager.Instance.LuaEnv;
          if (extend == null)
          {
              extend = LuaProtoUtility.CreateLuaTable(lua_env.L, lua_env.translator, MsgId);
          }
          LuaProtoUtility.ReadFieldItem(lua_env.L, reader, lua_env.translator, extend, MsgId, num);
          break;
      }
      
    }
  }

  public override void Write(ProtoWriter writer)
  {
        if (opt_type != 0)
        {
           ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
           ProtoWriter.WriteInt32 (opt_type, writer);
        }

        if (yard_id != 0)
        {
           ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
           ProtoWriter.WriteInt32 (yard_id, writer);
        }

  }
}


/// <summary>
/// Carries the same two Int32 fields as MsgCheckJoinYardResquest, plus a string yard_name as field
/// 3.
/// </summary>
[System.Serializable, ProtoContract(Name = @"MsgJoinYardResponse")]
public class MsgJoinYardResponse : ProtoBuf.Net.Msg
{
  public XLua.LuaTable extend;

  [ProtoMember(1, IsRequired = false, Name=@"opt_type", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(0)]
  public System.Int32 opt_type;
  [ProtoMember(2, IsRequired = false, Name=@"yard_id", DataFormat = DataFormat.TwosComplement)]
  [DefaultValue(0)]
  public System.Int32 yard_id;
  /// <summary>
  /// Initialized to "" so that a fresh instance compares equal to the unset value in Write.
  /// </summary>
  [ProtoMember(3, IsRequired = false, Name=@"yard_name", DataFormat = DataFormat.Default)]
  [DefaultValue("")]
  public System.String yard_name = "";

  public MsgJoinYardResponse()
  {
    MsgId = (UInt32)1232864512;
  }

  /// <summary>
  /// A name absent from the stream leaves yard_name at its current value, which on a new instance
  /// is "".
  /// </summary>
  public override void Read(ProtoReader reader)
  {
    extend = null;
    
    int num;
    
    while ((num = reader.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          opt_type = reader.ReadInt32();
          break;
        
        case 2:
          yard_id = reader.ReadInt32();
          break;
        
        case 3:
          yard_name = reader.ReadString();
          break;
        
        default:
          LuaEnv lua_env = LuaManager.Instance.LuaEnv;
          if (extend == null)
          {
              extend = LuaProtoUtility.CreateLuaTable(lua_env.L, lua_env.translator, MsgId);
          }
          LuaProtoUtility.ReadFieldItem(lua_env.L, reader, lua_env.translator, extend, MsgId, num);
          break;
      }
      
    }
  }

  public override void Write(ProtoWriter writer)
  {
        if (opt_type != 0)
        {
           ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
           ProtoWriter.WriteInt32 (opt_type, writer);
        }

        if (yard_id != 0)
        {
           ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
           ProtoWriter.WriteInt32 (yard_id, writer);
        }

        // An empty name is skipped, so on a fresh instance it decodes back as the initializer's
        // "".
        if (yard_name != "")
        {
           ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
           ProtoWriter.WriteString (yard_name, writer);
        }

  }
}
}
