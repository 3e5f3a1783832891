/*
 * A protobuf message carrying one string, uid, as field 1, with its own Read and Write. The
 * constructor sets the fixed message id on each instance.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using System.ComponentModel;

namespace game_common.net_msg
{
	[Serializable]
	[ProtoContractAttribute(Name = "MsgResponseDeleteMoment")]
	public class MsgResponseDeleteMoment : ProtoBuf.Net.Msg
	{
		public MsgResponseDeleteMoment() {MsgId = 3628194922; }
		[DefaultValue(""), ProtoMemberAttribute(1, IsRequired = false, Name = "uid", DataFormat = ProtoBuf.DataFormat.Default)]
		public string uid = "";
		#region base implement
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			int fieldNumber;
			// ReadFieldHeader returns 0 at the end of input, which ends the loop. Fields other
			// than 1 are skipped, so extra fields do not stop the read.
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			 {
				switch (fieldNumber)
				{
					case 1:
						uid = reader.ReadString();
						continue;
					default:
						reader.SkipField();
						break;
				}

			}
		}
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// An empty uid is not written at all, and a reader then keeps the default "", so empty
			// and absent look the same.
			if(uid != "")
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(uid, writer);
			}

		}
		#endregion
	}
}
