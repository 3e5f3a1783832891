/*
 * Moves master_id and master_name between two notices: Copy assigns both as they are, Merge only
 * source values that are set.
 */
#pragma warning disable 1591, 0612, 3021
namespace game_common.net_msg {
    public class MsgNoticeDiscipleConfirmMentoringRelationshipHelper {
		public static void Copy(MsgNoticeDiscipleConfirmMentoringRelationship dest, MsgNoticeDiscipleConfirmMentoringRelationship src) {
			dest.master_id = src.master_id;
			dest.master_name = src.master_name;
		}

		public static void Merge(MsgNoticeDiscipleConfirmMentoringRelationship dest, MsgNoticeDiscipleConfirmMentoringRelationship src) {
			// Example: dest.master_id 5 with src 0 stays 5, with src 9 becomes 9.
			if (src.master_id != default(int)) {
				dest.master_id = src.master_id;
			}

			if (src.master_name != "") {
				dest.master_name = src.master_name;
			}
		}
	}
}

#pragma warning restore 1591, 0612, 3021
