/*
 * Copies or merges result between two remove-relationship responses; Copy also carries a 0, while
 * Merge ignores it.
 */
#pragma warning disable 1591, 0612, 3021
namespace game_common.net_msg {
    public class MsgResponseRemoveMentoringRelationshipHelper {
		public static void Copy(MsgResponseRemoveMentoringRelationship dest, MsgResponseRemoveMentoringRelationship src) {
			dest.result = src.result;
		}

		public static void Merge(MsgResponseRemoveMentoringRelationship dest, MsgResponseRemoveMentoringRelationship src) {
			// Example: dest 2 with src 0 stays 2.
			if (src.result != default(int)) {
				dest.result = src.result;
			}
		}
	}
}

#pragma warning restore 1591, 0612, 3021
