/*
 * Registers the four feedback and customer-service messages with MsgFactory under the same ids
 * their constructors assign to MsgId.
 */
namespace game_common.net_msg
{
	using global::System;
	
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::System.ComponentModel;
	using global::System.IO;
	using global::ProtoBuf;
	using global::ProtoBuf.Meta;
	using global::ProtoBuf.Net;
	
	using global::XLua;
	
	
	public class FeedBackMsg_register 
	{
		public static void Register()
		{
			// Each request type is registered directly before its matching response.
			MsgFactory.RegCreator<MsgRequestFeedBackList>(3209708651u);
			
			MsgFactory.RegCreator<MsgResponseFeedBackList>(1311218736u);
			
			MsgFactory.RegCreator<MsgRequestCustomerVipData>(41831563u);
			
			MsgFactory.RegCreator<MsgResponseCustomerVipData>(3843499683u);
		}
    }
}
