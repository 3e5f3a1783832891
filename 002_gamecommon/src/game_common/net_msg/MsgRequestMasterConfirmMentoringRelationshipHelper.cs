/*
 * Transfers disciple_player_id and type between two master-side confirmation requests; Copy
 * assigns both, Merge skips zero source values.
 */
#pragma warning disable 1591, 0612, 3021
namespace game_common.net_msg {
    public class MsgRequestMasterConfirmMentoringRelationshipHelper {
		public static void Copy(MsgRequestMasterConfirmMentoringRelationship dest, MsgRequestMasterConfirmMentoringRelationship src) {
			dest.disciple_player_id = src.disciple_player_id;
			dest.type = src.type;
		}

		public static void Merge(MsgRequestMasterConfirmMentoringRelationship dest, MsgRequestMasterConfirmMentoringRelationship src) {
			// Example: dest id 6 with src id 0 leaves 6; Merge cannot reset a field to 0.
			if (src.disciple_player_id != default(uint)) {
				dest.disciple_player_id = src.disciple_player_id;
			}

			if (src.type != default(int)) {
				dest.type = src.type;
			}
		}
	}
}

#pragma warning restore 1591, 0612, 3021
