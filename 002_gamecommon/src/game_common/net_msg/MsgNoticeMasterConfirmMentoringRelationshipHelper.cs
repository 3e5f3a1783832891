/*
 * Moves disciple_id and disciple_name from one master-side notice to another: Copy overwrites
 * both, Merge skips source values left at their default.
 */
#pragma warning disable 1591, 0612, 3021
namespace game_common.net_msg {
    public class MsgNoticeMasterConfirmMentoringRelationshipHelper {
		public static void Copy(MsgNoticeMasterConfirmMentoringRelationship dest, MsgNoticeMasterConfirmMentoringRelationship src) {
			dest.disciple_id = src.disciple_id;
			dest.disciple_name = src.disciple_name;
		}

		public static void Merge(MsgNoticeMasterConfirmMentoringRelationship dest, MsgNoticeMasterConfirmMentoringRelationship src) {
			// A zero source id leaves dest unchanged, so Merge can add a value but not clear one.
			if (src.disciple_id != default(int)) {
				dest.disciple_id = src.disciple_id;
			}

			if (src.disciple_name != "") {
				dest.disciple_name = src.disciple_name;
			}
		}
	}
}

#pragma warning restore 1591, 0612, 3021
