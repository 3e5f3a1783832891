/*
 * A protobuf message with a single string field 1, update_uid_key, serialized by its own Read and
 * Write. The constructor sets the fixed message id.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using System.ComponentModel;

namespace game_common.net_msg
{
	[Serializable]
	[ProtoContractAttribute(Name = "MsgResponseNoticeFriendMomentsUpdate")]
	public class MsgResponseNoticeFriendMomentsUpdate : ProtoBuf.Net.Msg
	{
		public MsgResponseNoticeFriendMomentsUpdate() {MsgId = 1774432604; }
		[DefaultValue(""), ProtoMemberAttribute(1, IsRequired = false, Name = "update_uid_key", DataFormat = ProtoBuf.DataFormat.Default)]
		public string update_uid_key = "";
		#region base implement
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			 {
				switch (fieldNumber)
				{
					// continue goes straight back to the outer loop. The default case skips fields
					// other than 1, so they do not stop parsing.
					case 1:
						update_uid_key = reader.ReadString();
						continue;
					default:
						reader.SkipField();
						break;
				}

			}
		}
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// An empty key is left out of the output, and a reader then keeps the default "".
			if(update_uid_key != "")
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(update_uid_key, writer);
			}

		}
		#endregion
	}
}
