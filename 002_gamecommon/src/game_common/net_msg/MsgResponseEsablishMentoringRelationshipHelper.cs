/*
 * Copies or merges the result code between two establish responses; Merge keeps dest.result when
 * the source result is 0.
 */
#pragma warning disable 1591, 0612, 3021
namespace game_common.net_msg {
    public class MsgResponseEsablishMentoringRelationshipHelper {
		public static void Copy(MsgResponseEsablishMentoringRelationship dest, MsgResponseEsablishMentoringRelationship src) {
			dest.result = src.result;
		}

		public static void Merge(MsgResponseEsablishMentoringRelationship dest, MsgResponseEsablishMentoringRelationship src) {
			// Example: dest 4 with src 0 stays 4.
			if (src.result != default(int)) {
				dest.result = src.result;
			}
		}
	}
}

#pragma warning restore 1591, 0612, 3021
