/*
 * Copies or merges one Inter message into another. Copy overwrites every field and reuses dest's
 * existing Point3 when one is present. Merge only takes non-zero ids, state and userid, and only a
 * non-null position.
 */
namespace game_common.net_msg{
		public class InterHelper{
			public static void Copy(Inter dest,Inter src){
				dest.iterid = src.iterid;
				dest.state = src.state;
				if(src.position==null){
					dest.position = null;
				}else{
					if(dest.position==null){
						dest.position = new Point3();
					}
					Point3Helper.Copy(dest.position, src.position);
				}
				dest.userid = src.userid;
			}
			/// <summary>
			/// Merge cannot clear a value: with dest.state 3, a src.state of 0 keeps 3 and a
			/// src.state of 5 gives 5.
			/// </summary>
			public static void Merge(Inter dest,Inter src){
				if(src.iterid!=0){
					dest.iterid = src.iterid;
				}
				if(src.state!=0){
					dest.state = src.state;
				}
				if(src.position != null){
					if(dest.position==null){
						dest.position = new Point3();
					}
					Point3Helper.Merge(dest.position, src.position);
				}
				if(src.userid!=0){
					dest.userid = src.userid;
				}
			}
		}
		
	
}
