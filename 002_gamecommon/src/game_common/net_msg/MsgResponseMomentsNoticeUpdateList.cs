/*
 * A protobuf message that holds a repeated field 1 of PlayerMomentsDataNoticeData. Each entry is
 * written and read as a length-delimited sub-message through the entry's own Write and Read.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	[Serializable]
	[ProtoContractAttribute(Name = "MsgResponseMomentsNoticeUpdateList")]
	public class MsgResponseMomentsNoticeUpdateList : ProtoBuf.Net.Msg
	{
		public MsgResponseMomentsNoticeUpdateList() {MsgId = 3633238063; }
		[ProtoMemberAttribute(1, Name = "notice_list", DataFormat = ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<game_common.net_msg.PlayerMomentsDataNoticeData> notice_list = new System.Collections.Generic.List<game_common.net_msg.PlayerMomentsDataNoticeData>();
		#region base implement
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			 {
				switch (fieldNumber)
				{
					case 1:
						// mtag keeps the current field number, so the do-while reads back-to-back
						// entries of field 1 without returning to the outer switch. Entries
						// separated by other fields are still picked up by the outer loop.
						int mtag = reader.FieldNumber;
						do
						{
							SubItemToken token = ProtoReader.StartSubItem(reader); var subItem = new PlayerMomentsDataNoticeData();
							subItem.Read(reader);
							// Entries are appended to the list, so reading into an instance whose
							// list already holds items adds to those items.
							notice_list.Add(subItem);
							ProtoReader.EndSubItem(token, reader);
						} while (reader.TryReadFieldHeader(mtag));
						continue;
					default:
						reader.SkipField();
						break;
				}

			}
		}
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(notice_list != null)
			{
				var iter = notice_list.GetEnumerator();
				while(iter.MoveNext())
				{
					// Each element gets its own field-1 header with WireType.String, and
					// StartSubItem and EndSubItem frame the element with its length. An empty list
					// writes nothing.
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(iter.Current, writer);
					 {
						iter.Current.Write(writer);
					}
					ProtoWriter.EndSubItem(token, writer);
				}
			}

		}
		#endregion
	}
}
