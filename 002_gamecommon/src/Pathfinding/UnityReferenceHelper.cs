using UnityEngine;

namespace Pathfinding {
	/// <summary>
	/// This object holds a unique ID which can then be used to identify this specific object
	/// even between sessions.
	/// </summary>
	[ExecuteInEditMode]
	public class UnityReferenceHelper : MonoBehaviour {
		[UnityEngine.SerializeField][UnityEngine.HideInInspector]
		private string guid;
		
		public string GetGUID () {
			return guid;
		}
		
		public void Awake () {
			Reset();
		}
		
		/// <summary>
		/// Gives each helper a guid: an empty one gets a new value. So does one that matches
		/// another loaded helper, as after duplicating an object.
		/// </summary>
		public void Reset () {
			if (guid == null || guid == "") {
				guid = Pathfinding.Util.Guid.NewGuid().ToString();
				Debug.Log ("Created new GUID - "+guid);
			} else {
				var helpers = FindObjectsOfType(typeof(UnityReferenceHelper)) as UnityReferenceHelper[];
				
				for (int i=0;i<helpers.Length;i++) {
					if (helpers[i] != this && guid == helpers[i].guid) {
						guid = Pathfinding.Util.Guid.NewGuid().ToString();
						Debug.Log ("Created new GUID - "+guid);
						break;
					}
				}
			}
		}
	}
}
