/*
 * Transfers master and disciple player ids between two establish requests; Copy assigns both,
 * Merge keeps dest values wherever the source id is 0.
 */
#pragma warning disable 1591, 0612, 3021
namespace game_common.net_msg {
    public class MsgRequestEsablishMentoringRelationshipHelper {
		public static void Copy(MsgRequestEsablishMentoringRelationship dest, MsgRequestEsablishMentoringRelationship src) {
			dest.master_player_id = src.master_player_id;
			dest.disciple_player_id = src.disciple_player_id;
		}

		public static void Merge(MsgRequestEsablishMentoringRelationship dest, MsgRequestEsablishMentoringRelationship src) {
			// Example: dest (3, 4) merged with src (0, 8) gives (3, 8).
			if (src.master_player_id != default(uint)) {
				dest.master_player_id = src.master_player_id;
			}

			if (src.disciple_player_id != default(uint)) {
				dest.disciple_player_id = src.disciple_player_id;
			}
		}
	}
}

#pragma warning restore 1591, 0612, 3021
