/*
 * Transfers master_id and type between two disciple-side confirmation requests; Copy overwrites
 * both, Merge only where the source value is nonzero.
 */
#pragma warning disable 1591, 0612, 3021
namespace game_common.net_msg {
    public class MsgRequestDiscipleConfirmMentoringRelationshipHelper {
		public static void Copy(MsgRequestDiscipleConfirmMentoringRelationship dest, MsgRequestDiscipleConfirmMentoringRelationship src) {
			dest.master_id = src.master_id;
			dest.type = src.type;
		}

		public static void Merge(MsgRequestDiscipleConfirmMentoringRelationship dest, MsgRequestDiscipleConfirmMentoringRelationship src) {
			if (src.master_id != default(int)) {
				dest.master_id = src.master_id;
			}

			// A type of 0 in src is treated as unset and ignored.
			if (src.type != default(int)) {
				dest.type = src.type;
			}
		}
	}
}

#pragma warning restore 1591, 0612, 3021
