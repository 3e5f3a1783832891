/*
 * Copy and Merge both replace dest.uid_list with src's entries in order, so Merge does not combine
 * the two lists.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;


namespace game_common.net_msg
{
	public class MsgRequestGetSomeMomentsHelper
	{
		public static void Copy(MsgRequestGetSomeMoments dest, MsgRequestGetSomeMoments src)
		{
			// Clearing first means dest ends with exactly src's items. dest and src must be
			// distinct objects, or the clear would also empty the source.
			dest.uid_list.Clear();
			System.Collections.Generic.List<string> inDestuid_list =  dest.uid_list;
			System.Collections.Generic.List<string> insrcuid_list =  src.uid_list;
			var InSrcIteruid_list = insrcuid_list.GetEnumerator();
			while(InSrcIteruid_list.MoveNext())
				inDestuid_list.Add(InSrcIteruid_list.Current);
		}	

		public static void Merge(MsgRequestGetSomeMoments dest, MsgRequestGetSomeMoments src)
		{
			// Merge works the same as Copy: dest [a, b] merged with src [c] gives [c], not [a, b,
			// c].
			dest.uid_list.Clear();
			System.Collections.Generic.List<string> inDestuid_list =  dest.uid_list;
			System.Collections.Generic.List<string> insrcuid_list =  src.uid_list;
			var InSrcIteruid_list = insrcuid_list.GetEnumerator();
			while(InSrcIteruid_list.MoveNext())
				inDestuid_list.Add(InSrcIteruid_list.Current);
		}	

	}
}
