/*
 * Provides static Copy and Merge helpers for each message class, plus a registration call for the
 * combat messages. Copy overwrites every field of dest with the value from src, giving nested
 * messages and WeddingInfo list entries their own instances. Merge copies a scalar only when it
 * differs from 0 or the empty string, so defaults in src leave dest unchanged. Lists are the
 * exception: Merge clears and refills them exactly as Copy does. Neither helper touches extend or
 * MsgId.
 */
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	/// <summary>
	/// Both methods dereference dest and src directly, so a null for either one throws a
	/// NullReferenceException.
	/// </summary>
	public class MsgProposeEngagedRequestHelper
	{
		//dest <= src
		public static void Copy(MsgProposeEngagedRequest dest, MsgProposeEngagedRequest src)
		{
			dest.receive_id = src.receive_id;
			// Strings are immutable, so sharing the reference has the same effect as copying the
			// text.
			dest.propose_content = src.propose_content;
			dest.ring_id = src.ring_id;
			dest.is_broadcast = src.is_broadcast;
		}

		//dest <= src
		public static void Merge(MsgProposeEngagedRequest dest, MsgProposeEngagedRequest src)
		{
			// Example: with dest.receive_id 4, a src.receive_id of 0 leaves it at 4, while 9 makes
			// it 9. Merge therefore cannot reset a field to 0 or to the empty string.
			if(src.receive_id != 0)
				dest.receive_id = src.receive_id;
			if(src.propose_content != "")
				dest.propose_content = src.propose_content;
			if(src.ring_id != 0)
				dest.ring_id = src.ring_id;
			if(src.is_broadcast != 0)
				dest.is_broadcast = src.is_broadcast;
		}
	}
	public class MsgProposeEngagedResponseHelper
	{
		//dest <= src
		public static void Copy(MsgProposeEngagedResponse dest, MsgProposeEngagedResponse src)
		{
			dest.result = src.result;
			dest.status = src.status;
			// A null src.engaged_info clears dest.engaged_info, so Copy carries over absence as
			// well as content.
			if(src.engaged_info == null)
			{
				dest.engaged_info = null;
			}
			else
			{
				// An existing dest.engaged_info is reused and filled through
				// EngagedInfoHelper.Copy rather than being assigned the object from src.
				if(dest.engaged_info == null)
					dest.engaged_info = new EngagedInfo();
				EngagedInfoHelper.Copy(dest.engaged_info, src.engaged_info);
			}
		}

		//dest <= src
		public static void Merge(MsgProposeEngagedResponse dest, MsgProposeEngagedResponse src)
		{
			if(src.result != 0)
				dest.result = src.result;
			if(src.status != 0)
				dest.status = src.status;
			// Unlike Copy, a null src.engaged_info leaves dest's nested object untouched. A
			// non-null one is created in dest if needed and then merged field by field.
			if(src.engaged_info != null)
			{
				if(dest.engaged_info == null)
					dest.engaged_info = new EngagedInfo();
				EngagedInfoHelper.Merge(dest.engaged_info, src.engaged_info);
			}
		}
	}
	public class MsgReceiveEngagedResponseHelper
	{
		//dest <= src
		public static void Copy(MsgReceiveEngagedResponse dest, MsgReceiveEngagedResponse src)
		{
			dest.propose_id = src.propose_id;
			dest.propose_content = src.propose_content;
			dest.ring_id = src.ring_id;
		}

		//dest <= src
		public static void Merge(MsgReceiveEngagedResponse dest, MsgReceiveEngagedResponse src)
		{
			if(src.propose_id != 0)
				dest.propose_id = src.propose_id;
			if(src.propose_content != "")
				dest.propose_content = src.propose_content;
			if(src.ring_id != 0)
				dest.ring_id = src.ring_id;
		}
	}
	public class MsgAnswerEngagedRequestHelper
	{
		//dest <= src
		public static void Copy(MsgAnswerEngagedRequest dest, MsgAnswerEngagedRequest src)
		{
			dest.is_accept = src.is_accept;
			dest.propose_id = src.propose_id;
		}

		//dest <= src
		public static void Merge(MsgAnswerEngagedRequest dest, MsgAnswerEngagedRequest src)
		{
			if(src.is_accept != 0)
				dest.is_accept = src.is_accept;
			if(src.propose_id != 0)
				dest.propose_id = src.propose_id;
		}
	}
	/// <summary>
	/// Handles engaged_info the same way as MsgProposeEngagedResponseHelper.
	/// </summary>
	public class MsgAnswerEngagedResponseHelper
	{
		//dest <= src
		public static void Copy(MsgAnswerEngagedResponse dest, MsgAnswerEngagedResponse src)
		{
			dest.result = src.result;
			dest.status = src.status;
			if(src.engaged_info == null)
			{
				dest.engaged_info = null;
			}
			else
			{
				if(dest.engaged_info == null)
					dest.engaged_info = new EngagedInfo();
				EngagedInfoHelper.Copy(dest.engaged_info, src.engaged_info);
			}
		}

		//dest <= src
		public static void Merge(MsgAnswerEngagedResponse dest, MsgAnswerEngagedResponse src)
		{
			if(src.result != 0)
				dest.result = src.result;
			if(src.status != 0)
				dest.status = src.status;
			if(src.engaged_info != null)
			{
				if(dest.engaged_info == null)
					dest.engaged_info = new EngagedInfo();
				EngagedInfoHelper.Merge(dest.engaged_info, src.engaged_info);
			}
		}
	}
	/// <summary>
	/// The message has no fields, so both methods are empty.
	/// </summary>
	public class MsgCancelEngagedRequestHelper
	{
		//dest <= src
		public static void Copy(MsgCancelEngagedRequest dest, MsgCancelEngagedRequest src)
		{
		}

		//dest <= src
		public static void Merge(MsgCancelEngagedRequest dest, MsgCancelEngagedRequest src)
		{
		}
	}
	public class MsgCancelEngagedResponseHelper
	{
		//dest <= src
		public static void Copy(MsgCancelEngagedResponse dest, MsgCancelEngagedResponse src)
		{
			dest.result = src.result;
			dest.is_self = src.is_self;
		}

		//dest <= src
		public static void Merge(MsgCancelEngagedResponse dest, MsgCancelEngagedResponse src)
		{
			// Only non-zero values from src replace those in dest.
			if(src.result != 0)
				dest.result = src.result;
			if(src.is_self != 0)
				dest.is_self = src.is_self;
		}
	}
	/// <summary>
	/// An empty content in src leaves dest.content unchanged under Merge but clears it under Copy.
	/// </summary>
	public class MsgChangeContentRequestHelper
	{
		//dest <= src
		public static void Copy(MsgChangeContentRequest dest, MsgChangeContentRequest src)
		{
			dest.content = src.content;
		}

		//dest <= src
		public static void Merge(MsgChangeContentRequest dest, MsgChangeContentRequest src)
		{
			if(src.content != "")
				dest.content = src.content;
		}
	}
	public class MsgChangeContentResponseHelper
	{
		//dest <= src
		public static void Copy(MsgChangeContentResponse dest, MsgChangeContentResponse src)
		{
			dest.result = src.result;
			dest.is_self = src.is_self;
		}

		//dest <= src
		public static void Merge(MsgChangeContentResponse dest, MsgChangeContentResponse src)
		{
			if(src.result != 0)
				dest.result = src.result;
			if(src.is_self != 0)
				dest.is_self = src.is_self;
		}
	}
	public class MsgProposeMarryRequestHelper
	{
		//dest <= src
		public static void Copy(MsgProposeMarryRequest dest, MsgProposeMarryRequest src)
		{
			dest.receive_id = src.receive_id;
		}

		//dest <= src
		public static void Merge(MsgProposeMarryRequest dest, MsgProposeMarryRequest src)
		{
			if(src.receive_id != 0)
				dest.receive_id = src.receive_id;
		}
	}
	public class MsgProposeMarryResponseHelper
	{
		//dest <= src
		public static void Copy(MsgProposeMarryResponse dest, MsgProposeMarryResponse src)
		{
			dest.result = src.result;
		}

		//dest <= src
		public static void Merge(MsgProposeMarryResponse dest, MsgProposeMarryResponse src)
		{
			if(src.result != 0)
				dest.result = src.result;
		}
	}
	public class MsgReceiveMarryResponseHelper
	{
		//dest <= src
		public static void Copy(MsgReceiveMarryResponse dest, MsgReceiveMarryResponse src)
		{
			dest.propose_id = src.propose_id;
			dest.propose_name = src.propose_name;
		}

		//dest <= src
		public static void Merge(MsgReceiveMarryResponse dest, MsgReceiveMarryResponse src)
		{
			if(src.propose_id != 0)
				dest.propose_id = src.propose_id;
			if(src.propose_name != "")
				dest.propose_name = src.propose_name;
		}
	}
	public class MsgAnswerMarryRequestHelper
	{
		//dest <= src
		public static void Copy(MsgAnswerMarryRequest dest, MsgAnswerMarryRequest src)
		{
			dest.is_accept = src.is_accept;
			dest.propose_id = src.propose_id;
		}

		//dest <= src
		public static void Merge(MsgAnswerMarryRequest dest, MsgAnswerMarryRequest src)
		{
			if(src.is_accept != 0)
				dest.is_accept = src.is_accept;
			if(src.propose_id != 0)
				dest.propose_id = src.propose_id;
		}
	}
	public class MsgAnswerMarryResponseHelper
	{
		//dest <= src
		public static void Copy(MsgAnswerMarryResponse dest, MsgAnswerMarryResponse src)
		{
			dest.result = src.result;
		}

		//dest <= src
		public static void Merge(MsgAnswerMarryResponse dest, MsgAnswerMarryResponse src)
		{
			if(src.result != 0)
				dest.result = src.result;
		}
	}
	/// <summary>
	/// MsgWeddingListResponseHelper uses Copy from this class for every list entry.
	/// </summary>
	public class WeddingInfoHelper
	{
		//dest <= src
		public static void Copy(WeddingInfo dest, WeddingInfo src)
		{
			dest.uid = src.uid;
			dest.propose_name = src.propose_name;
			dest.receive_name = src.receive_name;
		}

		//dest <= src
		public static void Merge(WeddingInfo dest, WeddingInfo src)
		{
			if(src.uid != 0)
				dest.uid = src.uid;
			if(src.propose_name != "")
				dest.propose_name = src.propose_name;
			if(src.receive_name != "")
				dest.receive_name = src.receive_name;
		}
	}
	/// <summary>
	/// The message has no fields, so there is nothing to copy or merge.
	/// </summary>
	public class MsgWeddingListRequestHelper
	{
		//dest <= src
		public static void Copy(MsgWeddingListRequest dest, MsgWeddingListRequest src)
		{
		}

		//dest <= src
		public static void Merge(MsgWeddingListRequest dest, MsgWeddingListRequest src)
		{
		}
	}
	public class MsgWeddingListResponseHelper
	{
		//dest <= src
		public static void Copy(MsgWeddingListResponse dest, MsgWeddingListResponse src)
		{
			dest.result = src.result;
			// The list is cleared first, and then each item is copied into a new WeddingInfo, so
			// later edits to entries in dest do not affect src.
			dest.wedding_list.Clear();
			foreach(WeddingInfo item0 in src.wedding_list)
			{
				WeddingInfo item1 = new WeddingInfo();
				WeddingInfoHelper.Copy(item1, item0);
				dest.wedding_list.Add(item1);
			}
		}

		//dest <= src
		public static void Merge(MsgWeddingListResponse dest, MsgWeddingListResponse src)
		{
			if(src.result != 0)
				dest.result = src.result;
			// The list is replaced even when the list in src is empty, so merging from a message
			// with no entries empties dest.wedding_list.
			dest.wedding_list.Clear();
			foreach(WeddingInfo item0 in src.wedding_list)
			{
				WeddingInfo item1 = new WeddingInfo();
				WeddingInfoHelper.Copy(item1, item0);
				dest.wedding_list.Add(item1);
			}
		}
	}
	public class MsgHoldWeddingRequestHelper
	{
		//dest <= src
		public static void Copy(MsgHoldWeddingRequest dest, MsgHoldWeddingRequest src)
		{
		}

		//dest <= src
		public static void Merge(MsgHoldWeddingRequest dest, MsgHoldWeddingRequest src)
		{
		}
	}
	public class MsgCheckInviteListRequestHelper
	{
		//dest <= src
		public static void Copy(MsgCheckInviteListRequest dest, MsgCheckInviteListRequest src)
		{
		}

		//dest <= src
		public static void Merge(MsgCheckInviteListRequest dest, MsgCheckInviteListRequest src)
		{
		}
	}
	public class MsgCheckInviteListResponseHelper
	{
		//dest <= src
		public static void Copy(MsgCheckInviteListResponse dest, MsgCheckInviteListResponse src)
		{
			dest.result = src.result;
			// The uint values are copied one by one into the existing dest list, which keeps its
			// own list object.
			dest.friends_list.Clear();
			foreach(uint item0 in src.friends_list)
			{
				dest.friends_list.Add(item0);
			}
			dest.guild_list.Clear();
			foreach(uint item0 in src.guild_list)
			{
				dest.guild_list.Add(item0);
			}
		}

		//dest <= src
		public static void Merge(MsgCheckInviteListResponse dest, MsgCheckInviteListResponse src)
		{
			if(src.result != 0)
				dest.result = src.result;
			// As with scalars set to their defaults, one might expect an empty list in src to be
			// skipped, but both lists in dest are replaced unconditionally.
			dest.friends_list.Clear();
			foreach(uint item0 in src.friends_list)
			{
				dest.friends_list.Add(item0);
			}
			dest.guild_list.Clear();
			foreach(uint item0 in src.guild_list)
			{
				dest.guild_list.Add(item0);
			}
		}
	}
	public class MsgWeddingInviteRequestHelper
	{
		//dest <= src
		public static void Copy(MsgWeddingInviteRequest dest, MsgWeddingInviteRequest src)
		{
			// Both lists are replaced by value. dest keeps its own list instances, so src and dest
			// never alias a list.
			dest.friends_list.Clear();
			foreach(uint item0 in src.friends_list)
			{
				dest.friends_list.Add(item0);
			}
			dest.guild_list.Clear();
			foreach(uint item0 in src.guild_list)
			{
				dest.guild_list.Add(item0);
			}
		}

		//dest <= src
		public static void Merge(MsgWeddingInviteRequest dest, MsgWeddingInviteRequest src)
		{
			// Merge is identical to Copy here, because the message holds only lists.
			dest.friends_list.Clear();
			foreach(uint item0 in src.friends_list)
			{
				dest.friends_list.Add(item0);
			}
			dest.guild_list.Clear();
			foreach(uint item0 in src.guild_list)
			{
				dest.guild_list.Add(item0);
			}
		}
	}
	public class MsgWeddingInviteResponseHelper
	{
		//dest <= src
		public static void Copy(MsgWeddingInviteResponse dest, MsgWeddingInviteResponse src)
		{
			dest.result = src.result;
		}

		//dest <= src
		public static void Merge(MsgWeddingInviteResponse dest, MsgWeddingInviteResponse src)
		{
			if(src.result != 0)
				dest.result = src.result;
		}
	}
	public class MsgReceiveWeddingInviteResponseHelper
	{
		//dest <= src
		public static void Copy(MsgReceiveWeddingInviteResponse dest, MsgReceiveWeddingInviteResponse src)
		{
			dest.uid = src.uid;
			dest.invite_name = src.invite_name;
		}

		//dest <= src
		public static void Merge(MsgReceiveWeddingInviteResponse dest, MsgReceiveWeddingInviteResponse src)
		{
			if(src.uid != 0)
				dest.uid = src.uid;
			if(src.invite_name != "")
				dest.invite_name = src.invite_name;
		}
	}

	/// <summary>
	/// Registers EntityFightAttr, HateData and EntityFightInfo with MsgFactory.RegCreator, each
	/// under the fixed numeric id passed in its call.
	/// </summary>
	public class EntityFightAttr_register
	{
		public static void Register()
		{
			MsgFactory.RegCreator<game_common.net_msg.EntityFightAttr>(184859102u);
			MsgFactory.RegCreator<game_common.net_msg.HateData>(2956111838u);
			MsgFactory.RegCreator<game_common.net_msg.EntityFightInfo>(3304303517u);
		}
	}
}
