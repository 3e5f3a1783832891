/*
 * Transfers other_player_id between two remove requests; Copy assigns it outright, while Merge
 * does so only for a nonzero source id.
 */
#pragma warning disable 1591, 0612, 3021
namespace game_common.net_msg {
    public class MsgRequestRemoveMentoringRelationshipHelper {
		public static void Copy(MsgRequestRemoveMentoringRelationship dest, MsgRequestRemoveMentoringRelationship src) {
			dest.other_player_id = src.other_player_id;
		}

		public static void Merge(MsgRequestRemoveMentoringRelationship dest, MsgRequestRemoveMentoringRelationship src) {
			// Example: src 0 leaves dest as it was.
			if (src.other_player_id != default(uint)) {
				dest.other_player_id = src.other_player_id;
			}
		}
	}
}

#pragma warning restore 1591, 0612, 3021
