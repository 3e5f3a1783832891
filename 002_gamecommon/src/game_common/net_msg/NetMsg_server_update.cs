/*
 * Defines MsgUpdateNetObj, a message carrying three repeated lists of sub-messages (adders,
 * deleters, updaters), each read and written as length-delimited entries. It uses the same header
 * loop as the other messages, sending unknown fields to a lazily created Lua table. Helper classes
 * copy the element types field by field, and MsgUpdateNetObjHelper rebuilds all three lists from
 * fresh element copies.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
	#region ProtoBuf serialization code
	#pragma warning disable 1591

	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"MsgUpdateNetObj")]
	public class MsgUpdateNetObj : Msg
	{
		/// <summary>
		/// Set only by Read, and only when some field number other than 1, 2 or 3 arrives; Write
		/// never emits it.
		/// </summary>
		public LuaTable extend = null;

		[ProtoBuf.ProtoMember(1, Name=@"adders")]
		public List<NetObjAdder> adders = new List<NetObjAdder>();
		[ProtoBuf.ProtoMember(2, Name=@"deleters")]
		public List<NetObjDeleter> deleters = new List<NetObjDeleter>();
		[ProtoBuf.ProtoMember(3, Name=@"updaters")]
		public List<NetObjUpdater> updaters = new List<NetObjUpdater>();

		public MsgUpdateNetObj()
		{
			MsgId = 2505661670;
		}

		/// <summary>
		/// Each of fields 1 to 3 clears its list at the start of a run of consecutive entries with
		/// that number. For example, the order 1, 1, 2, 1 leaves one adder, since the second run of
		/// field 1 clears the two read before it.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
				switch (num)
				{
					case 1:
						int field1 = reader.FieldNumber;
						this.adders.Clear();
						do
						{
							// The sub-item bounds the element's bytes so that its own Read stops
							// at the element's end; EndSubItem must follow before the next header
							// is read.
							SubItemToken subItem = ProtoReader.StartSubItem(reader);
							NetObjAdder netObjAdder = new NetObjAdder();
							netObjAdder.Read(reader);
							this.adders.Add(netObjAdder);
							ProtoReader.EndSubItem(subItem, reader);
						}
						while (reader.TryReadFieldHeader(field1));
						continue;
					case 2:
						int field2 = reader.FieldNumber;
						this.deleters.Clear();
						do
						{
							SubItemToken subItem = ProtoReader.StartSubItem(reader);
							NetObjDeleter netObjDeleter = new NetObjDeleter();
							netObjDeleter.Read(reader);
							this.deleters.Add(netObjDeleter);
							ProtoReader.EndSubItem(subItem, reader);
						}
						while (reader.TryReadFieldHeader(field2));
						continue;
					case 3:
						int field3 = reader.FieldNumber;
						this.updaters.Clear();
						do
						{
							SubItemToken subItem = ProtoReader.StartSubItem(reader);
							NetObjUpdater netObjUpdater = new NetObjUpdater();
							netObjUpdater.Read(reader);
							this.updaters.Add(netObjUpdater);
							ProtoReader.EndSubItem(subItem, reader);
						}
						while (reader.TryReadFieldHeader(field3));
						continue;
					default:
						var luaEnv = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
							this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, num);
						continue;
				}
		}

		/// <summary>
		/// Writes all adders, then all deleters, then all updaters, each element under its own
		/// header; a null or empty list contributes nothing.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (this.adders != null)
			{
				List<NetObjAdder>.Enumerator enumerator = this.adders.GetEnumerator();
				while (enumerator.MoveNext())
				{
					NetObjAdder current = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
					// StartSubItem and EndSubItem surround the element's Write so that the element
					// goes out length-prefixed.
					SubItemToken subItem = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
					current.Write(writer);
					ProtoBuf.ProtoWriter.EndSubItem(subItem, writer);
				}
			}
			if (this.deleters != null)
			{
				List<NetObjDeleter>.Enumerator enumerator = this.deleters.GetEnumerator();
				while (enumerator.MoveNext())
				{
					NetObjDeleter current = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
					SubItemToken subItem = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
					current.Write(writer);
					ProtoBuf.ProtoWriter.EndSubItem(subItem, writer);
				}
			}
			if (this.updaters != null)
			{
				List<NetObjUpdater>.Enumerator enumerator = this.updaters.GetEnumerator();
				while (enumerator.MoveNext())
				{
					NetObjUpdater current = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
					SubItemToken subItem = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
					current.Write(writer);
					ProtoBuf.ProtoWriter.EndSubItem(subItem, writer);
				}
			}
		}
	}

	#pragma warning restore 1591
	#endregion

	#region Helpers
	#pragma warning disable 1591


	public class NetObjAdderHelper
	{
		public static void Copy(NetObjAdder dest, NetObjAdder src)
		{
			dest.uid = src.uid;
			dest.objtype = src.objtype;
			dest.stream = src.stream;
		}
		/// <summary>
		/// A zero uid or objtype and a null stream in src leave the matching dest field unchanged.
		/// </summary>
		public static void Merge(NetObjAdder dest, NetObjAdder src)
		{
			if (src.uid != 0) dest.uid = src.uid;
			if (src.objtype != 0) dest.objtype = src.objtype;
			if (src.stream != null) dest.stream = src.stream;
		}
	}

	public class NetObjDeleterHelper
	{
		public static void Copy(NetObjDeleter dest, NetObjDeleter src)
		{
			dest.uid = src.uid;
		}
		/// <summary>
		/// Leaves dest.uid as it is when src.uid is zero.
		/// </summary>
		public static void Merge(NetObjDeleter dest, NetObjDeleter src)
		{
			if (src.uid != 0) dest.uid = src.uid;
		}
	}

	public class NetObjUpdaterHelper
	{
		public static void Copy(NetObjUpdater dest, NetObjUpdater src)
		{
			dest.uid = src.uid;
			dest.stream = src.stream;
		}
		/// <summary>
		/// Zero uid and null stream in src are skipped, so they never clear dest's values.
		/// </summary>
		public static void Merge(NetObjUpdater dest, NetObjUpdater src)
		{
			if (src.uid != 0) dest.uid = src.uid;
			if (src.stream != null) dest.stream = src.stream;
		}
	}

	public class MsgUpdateNetObjHelper
	{
		/// <summary>
		/// Clears each dest list, then adds a new element per src entry filled by the element
		/// helper, so the two messages never share element objects.
		/// </summary>
		public static void Copy( MsgUpdateNetObj dest , MsgUpdateNetObj src )
		{
			dest.adders.Clear();
			foreach( var i in src.adders )
			{
				var obj = new NetObjAdder();
				NetObjAdderHelper.Copy(obj, i);
				dest.adders.Add(obj);
			}
			dest.deleters.Clear();
			foreach( var i in src.deleters )
			{
				var obj = new NetObjDeleter();
				NetObjDeleterHelper.Copy(obj, i);
				dest.deleters.Add(obj);
			}
			dest.updaters.Clear();
			foreach( var i in src.updaters )
			{
				var obj = new NetObjUpdater();
				NetObjUpdaterHelper.Copy(obj, i);
				dest.updaters.Add(obj);
			}
		}

		/// <summary>
		/// Does exactly what Copy does: each dest list is replaced, not combined, and an empty src
		/// list leaves the matching dest list empty. For example, dest with 3 adders merged with
		/// src having 0 ends with 0 adders.
		/// </summary>
		public static void Merge(MsgUpdateNetObj dest, MsgUpdateNetObj src)
		{
			dest.adders.Clear();
			foreach (var i in src.adders)
			{
				var obj = new NetObjAdder();
				NetObjAdderHelper.Copy(obj, i);
				dest.adders.Add(obj);
			}
			dest.deleters.Clear();
			foreach (var i in src.deleters)
			{
				var obj = new NetObjDeleter();
				NetObjDeleterHelper.Copy(obj, i);
				dest.deleters.Add(obj);
			}
			dest.updaters.Clear();
			foreach (var i in src.updaters)
			{
				var obj = new NetObjUpdater();
				NetObjUpdaterHelper.Copy(obj, i);
				dest.updaters.Add(obj);
			}
		}
	}
	#pragma warning restore 1591
	#endregion
}
