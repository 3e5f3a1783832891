/*
 * Defines the network messages for scene play and the helpers that duplicate them. Each message
 * class sets its MsgId in its constructor and decodes itself in Read by looping over protobuf
 * field headers. Field numbers it does not know are passed to Lua and kept in the extend table.
 * Write emits only fields that differ from their defaults, and Register hands MsgFactory a creator
 * under a message id. Each Helper class gives a message a Copy that overwrites every field and a
 * Merge that takes only non-default source values, going into nested Point3, EquipInfo,
 * EntityFightAttr and OtherPlayerInfo objects through their own helpers.
 */
namespace game_common.net_msg {
	/// <summary>
	/// Movement reply carrying one optional position as field 1; a null pos means the field is
	/// absent and is never written.
	/// </summary>
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = "MsgPlayerMoveResp")]
	public class MsgPlayerMoveResp : ProtoBuf.Net.Msg {
		/// <summary>
		/// Nested Point3, encoded as a length-delimited sub-message; null is the default that Write
		/// treats as absent.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name= "pos", DataFormat = ProtoBuf.DataFormat.Default), System.ComponentModel.DefaultValueAttribute((string)null)]
		public game_common.net_msg.Point3 pos = null;
		/// <summary>
		/// Holds values for field numbers other than 1 met during Read, in a Lua table built for
		/// this MsgId; stays null when the payload has only known fields.
		/// </summary>
		public XLua.LuaTable extend = null;

		public MsgPlayerMoveResp() {
			// The same value keys the Lua table that Read creates for unknown fields.
			MsgId = 1313014329u;
		}

		/// <summary>
		/// Reads until ReadFieldHeader returns 0 or less, which ends the current message. Only
		/// extend is reset first; an existing pos is reused rather than replaced, so a field absent
		/// from this payload keeps the value it already held.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader) {
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
				switch (fieldNumber) {
				case 1: {
						// StartSubItem confines the reader to the nested Point3's length prefix so
						// pos.Read stops at its end; EndSubItem must get the same token to resume
						// this message's fields.
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						if (pos == null) {
							pos = new game_common.net_msg.Point3();
						}
						pos.Read(reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						break;
					}
				default: {
						// The Lua environment is looked up only when an unknown field arrives, so
						// payloads with only known fields never touch LuaManager.
						XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null) {
							// Created on the first unknown field; later unknown fields in the same
							// payload go into this same table.
							extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						}
						// The reader is handed over just after the field header, together with the
						// field number and the table to fill.
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Writes only pos; extend is not written, so unknown fields captured by Read do not appear
		/// in the output.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer) {
			if (pos != null) {
				// WireType.String is protobuf's length-delimited type, also used for nested
				// messages, giving the tag (1 << 3) | 2 = 10.
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				// StartSubItem opens a length-prefixed region that EndSubItem closes once
				// pos.Write has emitted the Point3 fields.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(pos, writer);
				pos.Write(writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
	}
}
namespace game_common.net_msg {
	/// <summary>
	/// Registers MsgRequestTeleportScene with MsgFactory under the same id its constructor assigns.
	/// </summary>
	public class SceneGameMsg_register {
		
		public static void Register() {
			game_common.net_msg.MsgFactory.RegCreator<game_common.net_msg.MsgRequestTeleportScene>(1983827096u);
		}
	}
	/// <summary>
	/// Teleport request with five varint fields, all defaulting to 0; a field holding 0 is never
	/// written.
	/// </summary>
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = "MsgRequestTeleportScene")]
	public class MsgRequestTeleportScene : ProtoBuf.Net.Msg {
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name= "scene_id", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValueAttribute(0L)]
		public uint scene_id = 0;
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name= "x", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValueAttribute(0)]
		public int x = 0;
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name= "z", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValueAttribute(0)]
		public int z = 0;
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name= "map_id", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValueAttribute(0L)]
		public uint map_id = 0;
		[ProtoBuf.ProtoMember(5, IsRequired = false, Name= "is_cross", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValueAttribute(0L)]
		public uint is_cross = 0;
		public XLua.LuaTable extend = null;

		public MsgRequestTeleportScene() {
			MsgId = 1983827096u;
		}

		/// <summary>
		/// Fields absent from the payload keep the value the instance already held; only extend is
		/// cleared at the start.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader) {
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
				switch (fieldNumber) {
				case 1: {
						// Each case simply overwrites, so a field number that appears twice ends
						// with its last value.
						scene_id = reader.ReadUInt32();
						break;
					}
				case 2: {
						x = reader.ReadInt32();
						break;
					}
				case 3: {
						z = reader.ReadInt32();
						break;
					}
				case 4: {
						map_id = reader.ReadUInt32();
						break;
					}
				case 5: {
						is_cross = reader.ReadUInt32();
						break;
					}
				// Any field number above 5, or otherwise unknown, is collected into extend as in
				// the other messages.
				default: {
						XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null) {
							extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
						break;
					}
				}
			}
		}

		/// <summary>
		/// A fresh instance writes no bytes and reads back as all zeros. For x = 3 the output is
		/// tag 16, from (2 &lt;&lt; 3) | 0, then 3; a negative x such as -1 is sign-extended to a
		/// ten-byte varint by the protobuf Int32 encoding.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer) {
			if (scene_id != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(scene_id, writer);
			}
			if (x != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(x, writer);
			}
			if (z != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(z, writer);
			}
			if (map_id != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(map_id, writer);
			}
			// is_cross is unsigned, so any value other than 0 is written.
			if (is_cross != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(is_cross, writer);
			}
		}
	}
	/// <summary>
	/// Copy sets every field of dest from src, zeros included, while Merge overwrites only where
	/// src is non-zero. With dest.x = 10 and src.x = 0, Copy leaves dest.x at 0 but Merge keeps 10,
	/// so Merge can never reset a field to 0.
	/// </summary>
	public class MsgRequestTeleportSceneHelper {
		public static void Copy(game_common.net_msg.MsgRequestTeleportScene dest, game_common.net_msg.MsgRequestTeleportScene src) {
			dest.scene_id = src.scene_id;
			dest.x = src.x;
			dest.z = src.z;
			dest.map_id = src.map_id;
			dest.is_cross = src.is_cross;
		}
		public static void Merge(game_common.net_msg.MsgRequestTeleportScene dest, game_common.net_msg.MsgRequestTeleportScene src) {
			if (src.scene_id != 0) {
				dest.scene_id = src.scene_id;
			}
			if (src.x != 0) {
				dest.x = src.x;
			}
			if (src.z != 0) {
				dest.z = src.z;
			}
			if (src.map_id != 0) {
				dest.map_id = src.map_id;
			}
			if (src.is_cross != 0) {
				dest.is_cross = src.is_cross;
			}
		}
	}
	/// <summary>
	/// String fields are compared with "" in Merge, the same default that Write skips, so an empty
	/// source string leaves dest's value unchanged.
	/// </summary>
	public class MsgRequestLoginSceneHelper {
		public static void Copy(game_common.net_msg.MsgRequestLoginScene dest, game_common.net_msg.MsgRequestLoginScene src) {
			dest.playerid = src.playerid;
			dest.verifycode = src.verifycode;
			dest.clientserverid = src.clientserverid;
			dest.servername = src.servername;
		}
		public static void Merge(game_common.net_msg.MsgRequestLoginScene dest, game_common.net_msg.MsgRequestLoginScene src) {
			if (src.playerid != 0) {
				dest.playerid = src.playerid;
			}
			if (src.verifycode != 0) {
				dest.verifycode = src.verifycode;
			}
			if (src.clientserverid != "") {
				dest.clientserverid = src.clientserverid;
			}
			if (src.servername != "") {
				dest.servername = src.servername;
			}
		}
	}
	public class MsgRequestTransferSceneHelper {
		public static void Copy(game_common.net_msg.MsgRequestTransferScene dest, game_common.net_msg.MsgRequestTransferScene src) {
			dest.transferid = src.transferid;
		}
		public static void Merge(game_common.net_msg.MsgRequestTransferScene dest, game_common.net_msg.MsgRequestTransferScene src) {
			if (src.transferid != 0) {
				dest.transferid = src.transferid;
			}
		}
	}
	/// <summary>
	/// Copy sets dest.pos to null when src.pos is null; Merge never clears it and only merges
	/// Point3 fields when src.pos exists.
	/// </summary>
	public class MsgMapUrlHelper {
		public static void Copy(game_common.net_msg.MsgMapUrl dest, game_common.net_msg.MsgMapUrl src) {
			dest.playerid = src.playerid;
			dest.mapid = src.mapid;
			if (src.pos == null) {
				dest.pos = null;
			} else {
				// An existing dest.pos is filled in place rather than replaced, so other
				// references to that Point3 see the new values.
				if (dest.pos == null) {
					dest.pos = new game_common.net_msg.Point3();
				}
				game_common.net_msg.Point3Helper.Copy(dest.pos, src.pos);
			}
			dest.errcode = src.errcode;
			dest.issprite = src.issprite;
			dest.sceneid = src.sceneid;
		}
		public static void Merge(game_common.net_msg.MsgMapUrl dest, game_common.net_msg.MsgMapUrl src) {
			if (src.playerid != 0) {
				dest.playerid = src.playerid;
			}
			if (src.mapid != 0) {
				dest.mapid = src.mapid;
			}
			if (src.pos != null) {
				if (dest.pos == null) {
					dest.pos = new game_common.net_msg.Point3();
				}
				game_common.net_msg.Point3Helper.Merge(dest.pos, src.pos);
			}
			if (src.errcode != 0) {
				dest.errcode = src.errcode;
			}
			if (src.issprite != 0) {
				dest.issprite = src.issprite;
			}
			if (src.sceneid != 0) {
				dest.sceneid = src.sceneid;
			}
		}
	}
	/// <summary>
	/// Copy and Merge treat roads the same way; they differ only in the scalar fields and cur_pos.
	/// </summary>
	public class MsgPlayerMoveHelper {
		public static void Copy(game_common.net_msg.MsgPlayerMove dest, game_common.net_msg.MsgPlayerMove src) {
			dest.playerid = src.playerid;
			// roads is rebuilt from fresh Point3 copies, so dest and src share no elements
			// afterward.
			dest.roads.Clear();
			foreach (var item in src.roads) {
				var element = new game_common.net_msg.Point3();
				game_common.net_msg.Point3Helper.Copy(element, item);
				dest.roads.Add(element);
			}
			dest.type = src.type;
			if (src.cur_pos == null) {
				dest.cur_pos = null;
			} else {
				if (dest.cur_pos == null) {
					dest.cur_pos = new game_common.net_msg.Point3();
				}
				game_common.net_msg.Point3Helper.Copy(dest.cur_pos, src.cur_pos);
			}
			dest.mapid = src.mapid;
			dest.sceneid = src.sceneid;
		}
		public static void Merge(game_common.net_msg.MsgPlayerMove dest, game_common.net_msg.MsgPlayerMove src) {
			if (src.playerid != 0) {
				dest.playerid = src.playerid;
			}
			// The repeated roads list is replaced, not combined: an empty src.roads clears
			// dest.roads even here in Merge.
			dest.roads.Clear();
			foreach (var item in src.roads) {
				var element = new game_common.net_msg.Point3();
				// Copy, not Merge, fills each element because it starts as a new Point3.
				game_common.net_msg.Point3Helper.Copy(element, item);
				dest.roads.Add(element);
			}
			if (src.type != 0) {
				dest.type = src.type;
			}
			if (src.cur_pos != null) {
				if (dest.cur_pos == null) {
					dest.cur_pos = new game_common.net_msg.Point3();
				}
				// cur_pos is merged field by field, so values in dest.cur_pos survive where
				// src.cur_pos holds defaults.
				game_common.net_msg.Point3Helper.Merge(dest.cur_pos, src.cur_pos);
			}
			if (src.mapid != 0) {
				dest.mapid = src.mapid;
			}
			if (src.sceneid != 0) {
				dest.sceneid = src.sceneid;
			}
		}
	}
	public class MsgKickPlayerHelper {
		public static void Copy(game_common.net_msg.MsgKickPlayer dest, game_common.net_msg.MsgKickPlayer src) {
			dest.reason = src.reason;
		}
		public static void Merge(game_common.net_msg.MsgKickPlayer dest, game_common.net_msg.MsgKickPlayer src) {
			if (src.reason != 0) {
				dest.reason = src.reason;
			}
		}
	}
	public class MsgRequestPassPlayerHelper {
		public static void Copy(game_common.net_msg.MsgRequestPassPlayer dest, game_common.net_msg.MsgRequestPassPlayer src) {
			dest.map_id = src.map_id;
			if (src.to_pos == null) {
				dest.to_pos = null;
			} else {
				if (dest.to_pos == null) {
					dest.to_pos = new game_common.net_msg.Point3();
				}
				game_common.net_msg.Point3Helper.Copy(dest.to_pos, src.to_pos);
			}
			dest.to_type = src.to_type;
		}
		public static void Merge(game_common.net_msg.MsgRequestPassPlayer dest, game_common.net_msg.MsgRequestPassPlayer src) {
			if (src.map_id != 0) {
				dest.map_id = src.map_id;
			}
			if (src.to_pos != null) {
				if (dest.to_pos == null) {
					dest.to_pos = new game_common.net_msg.Point3();
				}
				game_common.net_msg.Point3Helper.Merge(dest.to_pos, src.to_pos);
			}
			if (src.to_type != 0) {
				dest.to_type = src.to_type;
			}
		}
	}
	public class MsgResponsePassPlayerHelper {
		public static void Copy(game_common.net_msg.MsgResponsePassPlayer dest, game_common.net_msg.MsgResponsePassPlayer src) {
			dest.mapid = src.mapid;
			if (src.topos == null) {
				dest.topos = null;
			} else {
				if (dest.topos == null) {
					dest.topos = new game_common.net_msg.Point3();
				}
				game_common.net_msg.Point3Helper.Copy(dest.topos, src.topos);
			}
		}
		public static void Merge(game_common.net_msg.MsgResponsePassPlayer dest, game_common.net_msg.MsgResponsePassPlayer src) {
			if (src.mapid != 0) {
				dest.mapid = src.mapid;
			}
			if (src.topos != null) {
				if (dest.topos == null) {
					dest.topos = new game_common.net_msg.Point3();
				}
				game_common.net_msg.Point3Helper.Merge(dest.topos, src.topos);
			}
		}
	}
	/// <summary>
	/// Both lists are cleared first and then get every element of src added as it is, with no new
	/// objects built for them.
	/// </summary>
	public class MsgDropItemHelper {
		public static void Copy(game_common.net_msg.MsgDropItem dest, game_common.net_msg.MsgDropItem src) {
			dest.itemidlist.Clear();
			foreach (var item in src.itemidlist) {
				dest.itemidlist.Add(item);
			}
			dest.numlist.Clear();
			foreach (var element in src.numlist) {
				dest.numlist.Add(element);
			}
			dest.x = src.x;
			dest.y = src.y;
		}
		/// <summary>
		/// Merge handles the two lists exactly as Copy does; only x and y are skipped when 0.
		/// </summary>
		public static void Merge(game_common.net_msg.MsgDropItem dest, game_common.net_msg.MsgDropItem src) {
			dest.itemidlist.Clear();
			foreach (var item in src.itemidlist) {
				dest.itemidlist.Add(item);
			}
			dest.numlist.Clear();
			foreach (var element in src.numlist) {
				dest.numlist.Add(element);
			}
			if (src.x != 0) {
				dest.x = src.x;
			}
			if (src.y != 0) {
				dest.y = src.y;
			}
		}
	}
	public class MsgDoRevivalHelper {
		public static void Copy(game_common.net_msg.MsgDoRevival dest, game_common.net_msg.MsgDoRevival src) {
			dest.op_type = src.op_type;
			dest.use_item = src.use_item;
		}
		public static void Merge(game_common.net_msg.MsgDoRevival dest, game_common.net_msg.MsgDoRevival src) {
			if (src.op_type != 0) {
				dest.op_type = src.op_type;
			}
			if (src.use_item != 0) {
				dest.use_item = src.use_item;
			}
		}
	}
	/// <summary>
	/// Copy and Merge do nothing for this message type.
	/// </summary>
	public class MsgNoftifyClientInDeamonHelper {
		public static void Copy(game_common.net_msg.MsgNoftifyClientInDeamon dest, game_common.net_msg.MsgNoftifyClientInDeamon src) {
		}
		public static void Merge(game_common.net_msg.MsgNoftifyClientInDeamon dest, game_common.net_msg.MsgNoftifyClientInDeamon src) {
		}
	}
	/// <summary>
	/// Copy and Merge do nothing for this message type.
	/// </summary>
	public class MsgNoftifyClientInNormalHelper {
		public static void Copy(game_common.net_msg.MsgNoftifyClientInNormal dest, game_common.net_msg.MsgNoftifyClientInNormal src) {
		}
		public static void Merge(game_common.net_msg.MsgNoftifyClientInNormal dest, game_common.net_msg.MsgNoftifyClientInNormal src) {
		}
	}
	/// <summary>
	/// Merge keeps dest's orderstr and verifycode when the source strings are empty.
	/// </summary>
	public class MsgGateGmOrderHelper {
		public static void Copy(game_common.net_msg.MsgGateGmOrder dest, game_common.net_msg.MsgGateGmOrder src) {
			dest.orderstr = src.orderstr;
			dest.verifycode = src.verifycode;
		}
		public static void Merge(game_common.net_msg.MsgGateGmOrder dest, game_common.net_msg.MsgGateGmOrder src) {
			if (src.orderstr != "") {
				dest.orderstr = src.orderstr;
			}
			if (src.verifycode != "") {
				dest.verifycode = src.verifycode;
			}
		}
	}
	public class MsgGameObjSpeakHelper {
		public static void Copy(game_common.net_msg.MsgGameObjSpeak dest, game_common.net_msg.MsgGameObjSpeak src) {
			dest.who = src.who;
			dest.speakid = src.speakid;
		}
		public static void Merge(game_common.net_msg.MsgGameObjSpeak dest, game_common.net_msg.MsgGameObjSpeak src) {
			if (src.who != 0) {
				dest.who = src.who;
			}
			if (src.speakid != 0) {
				dest.speakid = src.speakid;
			}
		}
	}
	public class MsgUpdateGameObjPosHelper {
		public static void Copy(game_common.net_msg.MsgUpdateGameObjPos dest, game_common.net_msg.MsgUpdateGameObjPos src) {
			dest.uid = src.uid;
			if (src.pos == null) {
				dest.pos = null;
			} else {
				if (dest.pos == null) {
					dest.pos = new game_common.net_msg.Point3();
				}
				game_common.net_msg.Point3Helper.Copy(dest.pos, src.pos);
			}
		}
		public static void Merge(game_common.net_msg.MsgUpdateGameObjPos dest, game_common.net_msg.MsgUpdateGameObjPos src) {
			if (src.uid != 0) {
				dest.uid = src.uid;
			}
			if (src.pos != null) {
				if (dest.pos == null) {
					dest.pos = new game_common.net_msg.Point3();
				}
				game_common.net_msg.Point3Helper.Merge(dest.pos, src.pos);
			}
		}
	}
	/// <summary>
	/// msgbuf is assigned directly rather than through a helper; Merge takes src.msgbuf whenever it
	/// is not null.
	/// </summary>
	public class MsgSceneBroadHelper {
		public static void Copy(game_common.net_msg.MsgSceneBroad dest, game_common.net_msg.MsgSceneBroad src) {
			dest.playerlist.Clear();
			foreach (var item in src.playerlist) {
				dest.playerlist.Add(item);
			}
			dest.msgid = src.msgid;
			dest.msgbuf = src.msgbuf;
		}
		public static void Merge(game_common.net_msg.MsgSceneBroad dest, game_common.net_msg.MsgSceneBroad src) {
			dest.playerlist.Clear();
			foreach (var item in src.playerlist) {
				dest.playerlist.Add(item);
			}
			if (src.msgid != 0) {
				dest.msgid = src.msgid;
			}
			if (src.msgbuf != null) {
				dest.msgbuf = src.msgbuf;
			}
		}
	}
	/// <summary>
	/// equip_info follows the nested rule: Copy mirrors a null, Merge only fills it in via
	/// EquipInfoHelper.
	/// </summary>
	public class OtherPlayerEquipInfoHelper {
		public static void Copy(game_common.net_msg.OtherPlayerEquipInfo dest, game_common.net_msg.OtherPlayerEquipInfo src) {
			if (src.equip_info == null) {
				dest.equip_info = null;
			} else {
				if (dest.equip_info == null) {
					dest.equip_info = new game_common.net_msg.EquipInfo();
				}
				game_common.net_msg.EquipInfoHelper.Copy(dest.equip_info, src.equip_info);
			}
			dest.item_id = src.item_id;
			dest.part_type = src.part_type;
		}
		public static void Merge(game_common.net_msg.OtherPlayerEquipInfo dest, game_common.net_msg.OtherPlayerEquipInfo src) {
			if (src.equip_info != null) {
				if (dest.equip_info == null) {
					dest.equip_info = new game_common.net_msg.EquipInfo();
				}
				game_common.net_msg.EquipInfoHelper.Merge(dest.equip_info, src.equip_info);
			}
			if (src.item_id != 0) {
				dest.item_id = src.item_id;
			}
			if (src.part_type != 0) {
				dest.part_type = src.part_type;
			}
		}
	}
	/// <summary>
	/// OtherPlayerInfoHelper uses three patterns: scalar fields and player_name, a nested
	/// other_entity_attr through EntityFightAttrHelper, and other_equip_info_list rebuilt from
	/// fresh OtherPlayerEquipInfo copies that in turn copy their EquipInfo.
	/// </summary>
	public class OtherPlayerInfoHelper {
		public static void Copy(game_common.net_msg.OtherPlayerInfo dest, game_common.net_msg.OtherPlayerInfo src) {
			dest.player_id = src.player_id;
			dest.player_name = src.player_name;
			dest.career = src.career;
			dest.model_id = src.model_id;
			dest.level = src.level;
			if (src.other_entity_attr == null) {
				dest.other_entity_attr = null;
			} else {
				if (dest.other_entity_attr == null) {
					dest.other_entity_attr = new game_common.net_msg.EntityFightAttr();
				}
				game_common.net_msg.EntityFightAttrHelper.Copy(dest.other_entity_attr, src.other_entity_attr);
			}
			dest.other_equip_info_list.Clear();
			foreach (var item in src.other_equip_info_list) {
				var element = new game_common.net_msg.OtherPlayerEquipInfo();
				game_common.net_msg.OtherPlayerEquipInfoHelper.Copy(element, item);
				dest.other_equip_info_list.Add(element);
			}
		}
		public static void Merge(game_common.net_msg.OtherPlayerInfo dest, game_common.net_msg.OtherPlayerInfo src) {
			if (src.player_id != 0) {
				dest.player_id = src.player_id;
			}
			if (src.player_name != "") {
				dest.player_name = src.player_name;
			}
			if (src.career != 0) {
				dest.career = src.career;
			}
			if (src.model_id != 0) {
				dest.model_id = src.model_id;
			}
			if (src.level != 0) {
				dest.level = src.level;
			}
			if (src.other_entity_attr != null) {
				if (dest.other_entity_attr == null) {
					dest.other_entity_attr = new game_common.net_msg.EntityFightAttr();
				}
				game_common.net_msg.EntityFightAttrHelper.Merge(dest.other_entity_attr, src.other_entity_attr);
			}
			// The equipment list is replaced in Merge too, so an empty source list empties dest.
			dest.other_equip_info_list.Clear();
			foreach (var item in src.other_equip_info_list) {
				var element = new game_common.net_msg.OtherPlayerEquipInfo();
				game_common.net_msg.OtherPlayerEquipInfoHelper.Copy(element, item);
				dest.other_equip_info_list.Add(element);
			}
		}
	}
	public class MsgRequestLookOtherPlayerInfoHelper {
		public static void Copy(game_common.net_msg.MsgRequestLookOtherPlayerInfo dest, game_common.net_msg.MsgRequestLookOtherPlayerInfo src) {
			dest.player_id = src.player_id;
		}
		public static void Merge(game_common.net_msg.MsgRequestLookOtherPlayerInfo dest, game_common.net_msg.MsgRequestLookOtherPlayerInfo src) {
			if (src.player_id != 0) {
				dest.player_id = src.player_id;
			}
		}
	}
	/// <summary>
	/// Delegates the whole OtherPlayerInfo tree to OtherPlayerInfoHelper, which descends further
	/// into fight attributes and equipment.
	/// </summary>
	public class MsgResponseLookOtherPlayerInfoHelper {
		public static void Copy(game_common.net_msg.MsgResponseLookOtherPlayerInfo dest, game_common.net_msg.MsgResponseLookOtherPlayerInfo src) {
			if (src.other_player_info == null) {
				dest.other_player_info = null;
			} else {
				if (dest.other_player_info == null) {
					dest.other_player_info = new game_common.net_msg.OtherPlayerInfo();
				}
				game_common.net_msg.OtherPlayerInfoHelper.Copy(dest.other_player_info, src.other_player_info);
			}
		}
		public static void Merge(game_common.net_msg.MsgResponseLookOtherPlayerInfo dest, game_common.net_msg.MsgResponseLookOtherPlayerInfo src) {
			if (src.other_player_info != null) {
				if (dest.other_player_info == null) {
					dest.other_player_info = new game_common.net_msg.OtherPlayerInfo();
				}
				game_common.net_msg.OtherPlayerInfoHelper.Merge(dest.other_player_info, src.other_player_info);
			}
		}
	}
	/// <summary>
	/// Neither method touches extend, so Lua-held unknown fields are never carried from src to dest
	/// by any of these helpers.
	/// </summary>
	public class MsgPlayerMoveRespHelper {
		public static void Copy(game_common.net_msg.MsgPlayerMoveResp dest, game_common.net_msg.MsgPlayerMoveResp src) {
			if (src.pos == null) {
				dest.pos = null;
			} else {
				if (dest.pos == null) {
					dest.pos = new game_common.net_msg.Point3();
				}
				game_common.net_msg.Point3Helper.Copy(dest.pos, src.pos);
			}
		}
		public static void Merge(game_common.net_msg.MsgPlayerMoveResp dest, game_common.net_msg.MsgPlayerMoveResp src) {
			if (src.pos != null) {
				if (dest.pos == null) {
					dest.pos = new game_common.net_msg.Point3();
				}
				game_common.net_msg.Point3Helper.Merge(dest.pos, src.pos);
			}
		}
	}
}
