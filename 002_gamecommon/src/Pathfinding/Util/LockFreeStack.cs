/*
 * Lock-free stack of paths: Push retries its compare-exchange until it links first; PopAll
 * atomically takes the whole chain.
 */
using System.Threading;

namespace Pathfinding.Util {
	public class LockFreeStack {
		public Path head;

		public void Push (Path p) {
			Path newPathFinderHead;
			do {
				p.next = head;
				newPathFinderHead = Interlocked.CompareExchange(ref head, p, p.next);
			} while (newPathFinderHead != p.next);
		}

		public Path PopAll () {
			return Interlocked.Exchange(ref head, null);
		}
	}
}
