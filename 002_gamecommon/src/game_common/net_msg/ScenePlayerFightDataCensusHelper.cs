
/*
 * Copies or merges the fight statistics of a scene player from one ScenePlayerFightDataCensus into
 * another, changing dest in place. The type holds three scalar totals and six SyncMap tables, and
 * the tables are handed to SyncMapHelper.Copy or SyncMapHelper.Merge. ScenePlayerHelper calls both
 * methods for its fight_data_census field. dest and src must both be non-null, because their
 * fields are read at once.
 */
namespace game_common.net_msg
{
	public class ScenePlayerFightDataCensusHelper{
		/// <summary>
		/// Makes dest match src. Each scalar is overwritten, even with zero. Each table becomes
		/// null when src's is null; otherwise dest keeps its existing SyncMap, or gets a new one,
		/// and SyncMapHelper.Copy fills it. Because the map is reused, any other holder of dest's
		/// map sees the new contents.
		/// </summary>
		public static void Copy(ScenePlayerFightDataCensus dest, ScenePlayerFightDataCensus src){
			if(src.pethurts == null){
				dest.pethurts = null;
			}else{
				if(dest.pethurts == null){
					dest.pethurts = new SyncMap();
				}
				SyncMapHelper.Copy(dest.pethurts, src.pethurts);
			}
			dest.player_hurt = src.player_hurt;
			if(src.attendanthurts == null){
				dest.attendanthurts = null;
			}else{
				if(dest.attendanthurts == null){
					dest.attendanthurts = new SyncMap();
				}
				SyncMapHelper.Copy(dest.attendanthurts, src.attendanthurts);
			}
			dest.player_hurted = src.player_hurted;
			if(src.pethurteds == null){
				dest.pethurteds = null;
			}else{
				if(dest.pethurteds == null){
					dest.pethurteds = new SyncMap();
				}
				SyncMapHelper.Copy(dest.pethurteds, src.pethurteds);
			}
			if(src.attendanthurteds == null){
				dest.attendanthurteds = null;
			}else{
				if(dest.attendanthurteds == null){
					dest.attendanthurteds = new SyncMap();
				}
				SyncMapHelper.Copy(dest.attendanthurteds, src.attendanthurteds);
			}
			dest.player_cure = src.player_cure;
			if(src.petcures == null){
				dest.petcures = null;
			}else{
				if(dest.petcures == null){
					dest.petcures = new SyncMap();
				}
				SyncMapHelper.Copy(dest.petcures, src.petcures);
			}
			if(src.attendantcures == null){
				dest.attendantcures = null;
			}else{
				if(dest.attendantcures == null){
					dest.attendantcures = new SyncMap();
				}
				SyncMapHelper.Copy(dest.attendantcures, src.attendantcures);
			}
		}
		
		/// <summary>
		/// Applies only what src carries. A null table in src leaves dest's table alone, and a zero
		/// scalar keeps dest's value. A non-zero scalar replaces the old value rather than adding
		/// to it: with dest.player_hurt 500 and src.player_hurt 120 the result is 120, not 620;
		/// with src 0 it stays 500.
		/// </summary>
		public static void Merge(ScenePlayerFightDataCensus dest, ScenePlayerFightDataCensus src){
			if(src.pethurts != null){
				if(dest.pethurts == null){
					dest.pethurts = new SyncMap();
				}
				SyncMapHelper.Merge(dest.pethurts, src.pethurts);
			}
			if(src.player_hurt != 0){
				dest.player_hurt = src.player_hurt;
			}
			if(src.attendanthurts != null){
				if(dest.attendanthurts == null){
					dest.attendanthurts = new SyncMap();
				}
				SyncMapHelper.Merge(dest.attendanthurts, src.attendanthurts);
			}
			if(src.player_hurted != 0){
				dest.player_hurted = src.player_hurted;
			}
			if(src.pethurteds != null){
				if(dest.pethurteds == null){
					dest.pethurteds = new SyncMap();
				}
				SyncMapHelper.Merge(dest.pethurteds, src.pethurteds);
			}
			if(src.attendanthurteds != null){
				if(dest.attendanthurteds == null){
					dest.attendanthurteds = new SyncMap();
				}
				SyncMapHelper.Merge(dest.attendanthurteds, src.attendanthurteds);
			}
			if(src.player_cure != 0){
				dest.player_cure = src.player_cure;
			}
			if(src.petcures != null){
				if(dest.petcures == null){
					dest.petcures = new SyncMap();
				}
				SyncMapHelper.Merge(dest.petcures, src.petcures);
			}
			if(src.attendantcures != null){
				if(dest.attendantcures == null){
					dest.attendantcures = new SyncMap();
				}
				SyncMapHelper.Merge(dest.attendantcures, src.attendantcures);
			}
		}
	}

}
