/*
 * Static helpers that copy or merge one message object into another, for MayDay task, newbie step,
 * experience and task save/sync messages, plus a routine that registers team message types with
 * MsgFactory under numeric ids. Each helper takes (dest, src), writes only into dest and only
 * reads src. Copy makes dest mirror src: scalars are assigned, lists are cleared and refilled, and
 * nested messages are set to null or rebuilt through the nested type's own helper. Merge applies
 * only the fields src actually sets, treating 0 or null as unset. Nested Merges call the nested
 * Merge, but list fields are still replaced wholesale, exactly as in Copy.
 */
using System.Collections.Generic;
namespace game_common.net_msg
{
	/// <summary>
	/// Both methods have empty bodies, so calling either one leaves dest exactly as it was.
	/// </summary>
	public class MsgRequestCheckMayDayTaskHelper
	{
        public static void Copy(MsgRequestCheckMayDayTask dest, MsgRequestCheckMayDayTask src)
        {
        }

        public static void Merge(MsgRequestCheckMayDayTask dest, MsgRequestCheckMayDayTask src)
        {
        }
	}
 
    public class MayDayTaskInfoHelper
    {
        /// <summary>
        /// Copy assigns dungeonid unconditionally, so a 0 in src overwrites whatever dest held.
        /// </summary>
        public static void Copy(MayDayTaskInfo dest , MayDayTaskInfo src)
        {
            dest.dungeonid = src.dungeonid ; 
        }

        /// <summary>
        /// Merge treats dungeonid 0 as "not set". If dest has 5 and src has 0, dest keeps 5. If src
        /// has 7, dest becomes 7. Merge can therefore never reset dungeonid to 0; use Copy for
        /// that.
        /// </summary>
        public static void Merge(MayDayTaskInfo dest , MayDayTaskInfo src)
        {
            if( src.dungeonid != 0 )
                dest.dungeonid = src.dungeonid;
        }
    }

	public class MsgResponseCheckMayDayTaskHelper
	{
		public static void Copy(MsgResponseCheckMayDayTask dest, MsgResponseCheckMayDayTask src)
		{
			dest.result = src.result; 
            // dest.info must already be a non-null list, because it is cleared without a null
            // check. Clearing first stops entries from an earlier call from piling up in front of
            // the new ones.
            dest.info.Clear();
            List<MayDayTaskInfo> info_src = src.info;
            MayDayTaskInfo info_new;
            foreach(MayDayTaskInfo info_obj in info_src)
            {
                // A fresh MayDayTaskInfo is built for every source entry and filled by
                // MayDayTaskInfoHelper.Copy. Afterwards dest.info holds no element objects shared
                // with src.info, so editing one list's entries does not change the other's.
                info_new = new MayDayTaskInfo();
                MayDayTaskInfoHelper.Copy(info_new, info_obj);
                dest.info.Add(info_new);
            }
		}

		public static void Merge(MsgResponseCheckMayDayTask dest, MsgResponseCheckMayDayTask src)
		{
			// result is only taken from src when it is non-zero, so a zero result in src never
			// replaces an earlier non-zero one.
			if(src.result != 0)
				dest.result = src.result;
            // Unlike the scalar field, the list is replaced and not combined. If dest holds three
            // entries and src holds none, dest ends with none.
            dest.info.Clear();
            List<MayDayTaskInfo> info_src = src.info;
            MayDayTaskInfo info_new;
            foreach(MayDayTaskInfo info_obj in info_src)
            {
                info_new = new MayDayTaskInfo();
                // The new elements start out blank, so they are filled with Copy rather than
                // Merge. This keeps a zero dungeonid from src instead of skipping it.
                MayDayTaskInfoHelper.Copy(info_new, info_obj);
                dest.info.Add(info_new);
            }
		}
	}
    
	public class MsgCheckNewbieInfoRequestHelper
	{
        /// <summary>
        /// Both methods are empty, so dest is never modified.
        /// </summary>
        public static void Copy(MsgCheckNewbieInfoRequest dest, MsgCheckNewbieInfoRequest src)
        {
        }

        public static void Merge(MsgCheckNewbieInfoRequest dest, MsgCheckNewbieInfoRequest src)
        {
        }
	}
 
    public class NewbieInfoHelper
    {
        public static void Copy(NewbieInfo dest , NewbieInfo src)
        {
            // Copy overwrites step_key even when src holds 0, then rebuilds step_list element by
            // element. The ints are values, so no storage is shared with src.
            dest.step_key = src.step_key ; 
            dest.step_list.Clear();
            List<int> step_list_src = src.step_list;
            foreach(int step_list_val in step_list_src)
            {
                dest.step_list.Add(step_list_val);
            }
        }

        public static void Merge(NewbieInfo dest , NewbieInfo src)
        {
            // step_key 0 counts as unset here. For example, dest 3 merged with src 0 stays 3.
            if( src.step_key != 0 )
                dest.step_key = src.step_key;
            // step_list is replaced, not unioned. Merging src [4, 5] into dest [1, 2] leaves dest
            // as [4, 5], and an empty src list empties dest.
            dest.step_list.Clear();
            List<int> step_list_src = src.step_list;
            foreach(int step_list_val in step_list_src)
            {
                dest.step_list.Add(step_list_val);
            }
        }
    }

	public class MsgCheckNewbieInfoResponseHelper
	{
		public static void Copy(MsgCheckNewbieInfoResponse dest, MsgCheckNewbieInfoResponse src)
		{
			// Copy assigns is_newbie directly, so a 0 in src clears a non-zero value in dest.
			dest.is_newbie = src.is_newbie; 
            dest.info_list.Clear();
            List<NewbieInfo> info_list_src = src.info_list;
            NewbieInfo info_list_new;
            foreach(NewbieInfo info_list_obj in info_list_src)
            {
                // Each NewbieInfo is cloned through NewbieInfoHelper.Copy, which also clones its
                // inner step_list. The result is a two-level deep copy.
                info_list_new = new NewbieInfo();
                NewbieInfoHelper.Copy(info_list_new, info_list_obj);
                dest.info_list.Add(info_list_new);
            }
		}

		public static void Merge(MsgCheckNewbieInfoResponse dest, MsgCheckNewbieInfoResponse src)
		{
			// Because 0 is skipped, Merge can switch is_newbie from 0 to non-zero but never back
			// to 0.
			if(src.is_newbie != 0)
				dest.is_newbie = src.is_newbie;
            dest.info_list.Clear();
            List<NewbieInfo> info_list_src = src.info_list;
            NewbieInfo info_list_new;
            foreach(NewbieInfo info_list_obj in info_list_src)
            {
                info_list_new = new NewbieInfo();
                // Elements are again produced with Copy, so Merge keeps src's info_list as is,
                // including entries whose step_key is 0.
                NewbieInfoHelper.Copy(info_list_new, info_list_obj);
                dest.info_list.Add(info_list_new);
            }
		}
	}
    
	public class MsgUpdateNewbieInfoRequestHelper
	{
		public static void Copy(MsgUpdateNewbieInfoRequest dest, MsgUpdateNewbieInfoRequest src)
		{
			// Both fields are copied as they stand, zeros included.
			dest.step_key = src.step_key; 
			dest.step = src.step; 
		}

		public static void Merge(MsgUpdateNewbieInfoRequest dest, MsgUpdateNewbieInfoRequest src)
		{
			// Each field is checked on its own. Merging src {step_key 2, step 0} into dest
			// {step_key 1, step 9} gives {2, 9}.
			if(src.step_key != 0)
				dest.step_key = src.step_key;
			if(src.step != 0)
				dest.step = src.step;
		}
	}
    
	public class MsgSetNewbieRequestHelper
	{
		public static void Copy(MsgSetNewbieRequest dest, MsgSetNewbieRequest src)
		{
			dest.newbie = src.newbie; 
		}

		public static void Merge(MsgSetNewbieRequest dest, MsgSetNewbieRequest src)
		{
			// A zero newbie value in src is ignored, so Merge cannot clear the flag.
			if(src.newbie != 0)
				dest.newbie = src.newbie;
		}
	}
    
	public class MsgRequestOnekeyFinishExperienceHelper
	{
		public static void Copy(MsgRequestOnekeyFinishExperience dest, MsgRequestOnekeyFinishExperience src)
		{
			// submit_tasks on dest must be non-null. It is emptied and refilled so that it ends up
			// equal to src's list.
			dest.submit_tasks.Clear();
            List<int> submit_tasks_src = src.submit_tasks;
            foreach(int submit_tasks_val in submit_tasks_src)
            {
                dest.submit_tasks.Add(submit_tasks_val);
            }
		}

		public static void Merge(MsgRequestOnekeyFinishExperience dest, MsgRequestOnekeyFinishExperience src)
		{
			// With only a list field, Merge does the same thing as Copy: dest's list ends up equal
			// to src's.
			dest.submit_tasks.Clear();
            List<int> submit_tasks_src = src.submit_tasks;
            foreach(int submit_tasks_val in submit_tasks_src)
            {
                dest.submit_tasks.Add(submit_tasks_val);
            }
		}
	}
    
	public class MsgResponseOnekeyFinishExperienceHelper
	{
		public static void Copy(MsgResponseOnekeyFinishExperience dest, MsgResponseOnekeyFinishExperience src)
		{
			dest.result = src.result; 
		}

		public static void Merge(MsgResponseOnekeyFinishExperience dest, MsgResponseOnekeyFinishExperience src)
		{
			// result changes only when src's is non-zero.
			if(src.result != 0)
				dest.result = src.result;
		}
	}
    
	public class MsgRequestTakeExperienceRewardHelper
	{
		public static void Copy(MsgRequestTakeExperienceReward dest, MsgRequestTakeExperienceReward src)
		{
			dest.id = src.id; 
		}

		public static void Merge(MsgRequestTakeExperienceReward dest, MsgRequestTakeExperienceReward src)
		{
			// id 0 in src is treated as absent.
			if(src.id != 0)
				dest.id = src.id;
		}
	}
    
	public class MsgRequestTakeExperienceWingHelper
	{
        /// <summary>
        /// Both methods have empty bodies.
        /// </summary>
        public static void Copy(MsgRequestTakeExperienceWing dest, MsgRequestTakeExperienceWing src)
        {
        }

        public static void Merge(MsgRequestTakeExperienceWing dest, MsgRequestTakeExperienceWing src)
        {
        }
	}
    
	public class MsgRequestAddShareGameTimesHelper
	{
        /// <summary>
        /// Both methods have empty bodies, so calling them has no effect.
        /// </summary>
        public static void Copy(MsgRequestAddShareGameTimes dest, MsgRequestAddShareGameTimes src)
        {
        }

        public static void Merge(MsgRequestAddShareGameTimes dest, MsgRequestAddShareGameTimes src)
        {
        }
	}
    
	public class MsgRequestTaskTransferHelper
	{
		public static void Copy(MsgRequestTaskTransfer dest, MsgRequestTaskTransfer src)
		{
			dest.task_id = src.task_id; 
		}

		public static void Merge(MsgRequestTaskTransfer dest, MsgRequestTaskTransfer src)
		{
			// task_id 0 leaves dest's task_id unchanged.
			if(src.task_id != 0)
				dest.task_id = src.task_id;
		}
	}
    
	public class ProgressInfoHelper
	{
		public static void Copy(ProgressInfo dest, ProgressInfo src)
		{
			dest.id = src.id; 
			dest.code = src.code; 
			dest.num = src.num; 
		}

		/// <summary>
		/// id, code and num are merged independently. Merging src {id 0, code 4, num 0} into dest
		/// {id 9, code 1, num 2} gives {9, 4, 2}.
		/// </summary>
		public static void Merge(ProgressInfo dest, ProgressInfo src)
		{
			if(src.id != 0)
				dest.id = src.id;
			if(src.code != 0)
				dest.code = src.code;
			if(src.num != 0)
				dest.num = src.num;
		}
	}
    
	public class AcceptedTaskSyncHelper
	{
		public static void Copy(AcceptedTaskSync dest, AcceptedTaskSync src)
		{
			dest.task_id = src.task_id; 
			dest.accept_time = src.accept_time; 
			// A null targetprocess in src turns dest's into null too, so after Copy the two agree
			// on whether the map exists.
			if(src.targetprocess == null)
			{
				dest.targetprocess = null;
			}
			else
			{
				// An existing dest map is reused, so SyncMapHelper.Copy fills that same instance.
				// A new SyncMap is created only when dest has none.
				if( dest.targetprocess == null )
				{
					dest.targetprocess = new SyncMap();
				}
				SyncMapHelper.Copy(dest.targetprocess, src.targetprocess);
			}
			dest.is_other_submit = src.is_other_submit; 
			dest.is_lose = src.is_lose; 
			dest.task_owner = src.task_owner; 
            // strparam is rebuilt from src. The string references are shared, and since strings
            // are immutable the two lists still cannot affect each other.
            dest.strparam.Clear();
            List<string> strparam_src = src.strparam;
            foreach(string strparam_val in strparam_src)
            {
                dest.strparam.Add(strparam_val);
            }
		}

		public static void Merge(AcceptedTaskSync dest, AcceptedTaskSync src)
		{
			if(src.task_id != 0)
				dest.task_id = src.task_id;
			if(src.accept_time != 0)
				dest.accept_time = src.accept_time;
			// In Merge a null targetprocess in src means "no change", so dest's map is left alone
			// rather than nulled as Copy would do.
			if(src.targetprocess != null)
			{
				if( dest.targetprocess == null )
				{
					dest.targetprocess = new SyncMap();
				}
				SyncMapHelper.Merge(dest.targetprocess, src.targetprocess);
			}
			// The three int fields below are each skipped when src holds 0.
			if(src.is_other_submit != 0)
				dest.is_other_submit = src.is_other_submit;
			if(src.is_lose != 0)
				dest.is_lose = src.is_lose;
			if(src.task_owner != 0)
				dest.task_owner = src.task_owner;
            // strparam is replaced wholesale even in Merge. An empty src list therefore clears
            // dest's list.
            dest.strparam.Clear();
            List<string> strparam_src = src.strparam;
            foreach(string strparam_val in strparam_src)
            {
                dest.strparam.Add(strparam_val);
            }
		}
	}
    
	public class FinishedTaskInfoHelper
	{
		public static void Copy(FinishedTaskInfo dest, FinishedTaskInfo src)
		{
			// The same null-or-rebuild pattern appears in the Story, Guide and Direct helpers that
			// follow. A null src map nulls dest; otherwise the map is copied into dest's, which is
			// created first if missing.
			if(src.finishs == null)
			{
				dest.finishs = null;
			}
			else
			{
				if( dest.finishs == null )
				{
					dest.finishs = new SyncMap();
				}
				SyncMapHelper.Copy(dest.finishs, src.finishs);
			}
		}

		public static void Merge(FinishedTaskInfo dest, FinishedTaskInfo src)
		{
			// A null src map leaves dest untouched. Otherwise the maps are combined through
			// SyncMapHelper.Merge.
			if(src.finishs != null)
			{
				if( dest.finishs == null )
				{
					dest.finishs = new SyncMap();
				}
				SyncMapHelper.Merge(dest.finishs, src.finishs);
			}
		}
	}
    
	public class FinishedStoryInfoHelper
	{
		public static void Copy(FinishedStoryInfo dest, FinishedStoryInfo src)
		{
			// Same shape as FinishedTaskInfoHelper.Copy, applied to this type's finishs map.
			if(src.finishs == null)
			{
				dest.finishs = null;
			}
			else
			{
				if( dest.finishs == null )
				{
					dest.finishs = new SyncMap();
				}
				SyncMapHelper.Copy(dest.finishs, src.finishs);
			}
		}

		public static void Merge(FinishedStoryInfo dest, FinishedStoryInfo src)
		{
			// Merge changes dest only when src carries a map.
			if(src.finishs != null)
			{
				if( dest.finishs == null )
				{
					dest.finishs = new SyncMap();
				}
				SyncMapHelper.Merge(dest.finishs, src.finishs);
			}
		}
	}
    
	public class FinishedGuideInfoHelper
	{
		public static void Copy(FinishedGuideInfo dest, FinishedGuideInfo src)
		{
			// Mirrors src's finishs, including null.
			if(src.finishs == null)
			{
				dest.finishs = null;
			}
			else
			{
				if( dest.finishs == null )
				{
					dest.finishs = new SyncMap();
				}
				SyncMapHelper.Copy(dest.finishs, src.finishs);
			}
		}

		public static void Merge(FinishedGuideInfo dest, FinishedGuideInfo src)
		{
			// Merges into dest's map, creating it when dest has none.
			if(src.finishs != null)
			{
				if( dest.finishs == null )
				{
					dest.finishs = new SyncMap();
				}
				SyncMapHelper.Merge(dest.finishs, src.finishs);
			}
		}
	}
    
	public class FinishedDirectInfoHelper
	{
		public static void Copy(FinishedDirectInfo dest, FinishedDirectInfo src)
		{
			// Mirrors src's finishs, null included.
			if(src.finishs == null)
			{
				dest.finishs = null;
			}
			else
			{
				if( dest.finishs == null )
				{
					dest.finishs = new SyncMap();
				}
				SyncMapHelper.Copy(dest.finishs, src.finishs);
			}
		}

		public static void Merge(FinishedDirectInfo dest, FinishedDirectInfo src)
		{
			// Leaves dest untouched when src has no map.
			if(src.finishs != null)
			{
				if( dest.finishs == null )
				{
					dest.finishs = new SyncMap();
				}
				SyncMapHelper.Merge(dest.finishs, src.finishs);
			}
		}
	}
    
	public class ExperienceRewardHelper
	{
		public static void Copy(ExperienceReward dest, ExperienceReward src)
		{
			// id is assigned unconditionally, zero included.
			dest.id = src.id; 
		}

		public static void Merge(ExperienceReward dest, ExperienceReward src)
		{
			// A zero id in src is skipped.
			if(src.id != 0)
				dest.id = src.id;
		}
	}
    
	public class TasksSyncDataHelper
	{
		public static void Copy(TasksSyncData dest, TasksSyncData src)
		{
			// Each nested member follows one rule. A null in src nulls it in dest; otherwise
			// dest's instance is reused or created and filled by that type's helper. Scalar fields
			// are copied directly, zeros included.
			if(src.tasks == null)
			{
				dest.tasks = null;
			}
			else
			{
				if( dest.tasks == null )
				{
					dest.tasks = new SyncMap();
				}
				SyncMapHelper.Copy(dest.tasks, src.tasks);
			}
			if(src.finish_tasks == null)
			{
				dest.finish_tasks = null;
			}
			else
			{
				if( dest.finish_tasks == null )
				{
					dest.finish_tasks = new FinishedTaskInfo();
				}
				// This call copies the nested FinishedTaskInfo and, through it, its SyncMap, so
				// dest ends up with its own object tree.
				FinishedTaskInfoHelper.Copy(dest.finish_tasks, src.finish_tasks);
			}
			dest.daily_task_ring = src.daily_task_ring; 
			if(src.finish_storys == null)
			{
				dest.finish_storys = null;
			}
			else
			{
				if( dest.finish_storys == null )
				{
					dest.finish_storys = new FinishedStoryInfo();
				}
				FinishedStoryInfoHelper.Copy(dest.finish_storys, src.finish_storys);
			}
			if(src.finish_guides == null)
			{
				dest.finish_guides = null;
			}
			else
			{
				if( dest.finish_guides == null )
				{
					dest.finish_guides = new FinishedGuideInfo();
				}
				FinishedGuideInfoHelper.Copy(dest.finish_guides, src.finish_guides);
			}
			if(src.finish_directs == null)
			{
				dest.finish_directs = null;
			}
			else
			{
				if( dest.finish_directs == null )
				{
					dest.finish_directs = new FinishedDirectInfo();
				}
				FinishedDirectInfoHelper.Copy(dest.finish_directs, src.finish_directs);
			}
			if(src.treasuremaptasks == null)
			{
				dest.treasuremaptasks = null;
			}
			else
			{
				if( dest.treasuremaptasks == null )
				{
					dest.treasuremaptasks = new SyncMap();
				}
				SyncMapHelper.Copy(dest.treasuremaptasks, src.treasuremaptasks);
			}
			dest.catchghost_ring = src.catchghost_ring; 
			dest.catchghost_employtimes = src.catchghost_employtimes; 
			dest.daily_catchghost_first = src.daily_catchghost_first; 
			dest.week_task_ring = src.week_task_ring; 
			dest.week_task_flag = src.week_task_flag; 
			dest.guild_reward_ring = src.guild_reward_ring; 
			if(src.exprewards == null)
			{
				dest.exprewards = null;
			}
			else
			{
				if( dest.exprewards == null )
				{
					dest.exprewards = new SyncMap();
				}
				SyncMapHelper.Copy(dest.exprewards, src.exprewards);
			}
			dest.expctime = src.expctime; 
			dest.isexpwing = src.isexpwing; 
			dest.exprewardtime = src.exprewardtime; 
		}

		public static void Merge(TasksSyncData dest, TasksSyncData src)
		{
			// Merge walks the same members. Nested objects are merged recursively only when src
			// has them, and dest instances are created on demand.
			if(src.tasks != null)
			{
				if( dest.tasks == null )
				{
					dest.tasks = new SyncMap();
				}
				SyncMapHelper.Merge(dest.tasks, src.tasks);
			}
			if(src.finish_tasks != null)
			{
				if( dest.finish_tasks == null )
				{
					dest.finish_tasks = new FinishedTaskInfo();
				}
				FinishedTaskInfoHelper.Merge(dest.finish_tasks, src.finish_tasks);
			}
			// The sentinel for this field is 1, not 0. A src value of 1 leaves dest unchanged,
			// while 0 or 2 overwrites it. For example, dest 3 with src 1 stays 3, but with src 0
			// it becomes 0.
			if(src.daily_task_ring != 1)
				dest.daily_task_ring = src.daily_task_ring;
			if(src.finish_storys != null)
			{
				if( dest.finish_storys == null )
				{
					dest.finish_storys = new FinishedStoryInfo();
				}
				FinishedStoryInfoHelper.Merge(dest.finish_storys, src.finish_storys);
			}
			if(src.finish_guides != null)
			{
				if( dest.finish_guides == null )
				{
					dest.finish_guides = new FinishedGuideInfo();
				}
				FinishedGuideInfoHelper.Merge(dest.finish_guides, src.finish_guides);
			}
			if(src.finish_directs != null)
			{
				if( dest.finish_directs == null )
				{
					dest.finish_directs = new FinishedDirectInfo();
				}
				FinishedDirectInfoHelper.Merge(dest.finish_directs, src.finish_directs);
			}
			if(src.treasuremaptasks != null)
			{
				if( dest.treasuremaptasks == null )
				{
					dest.treasuremaptasks = new SyncMap();
				}
				SyncMapHelper.Merge(dest.treasuremaptasks, src.treasuremaptasks);
			}
			// From here the ring and count fields return to 0 as the skip value, apart from
			// week_task_ring below.
			if(src.catchghost_ring != 0)
				dest.catchghost_ring = src.catchghost_ring;
			if(src.catchghost_employtimes != 0)
				dest.catchghost_employtimes = src.catchghost_employtimes;
			if(src.daily_catchghost_first != 0)
				dest.daily_catchghost_first = src.daily_catchghost_first;
			// Like daily_task_ring, week_task_ring uses 1 as its skip value. Merging src 1 keeps
			// dest's current ring, and any other value replaces it.
			if(src.week_task_ring != 1)
				dest.week_task_ring = src.week_task_ring;
			if(src.week_task_flag != 0)
				dest.week_task_flag = src.week_task_flag;
			if(src.guild_reward_ring != 0)
				dest.guild_reward_ring = src.guild_reward_ring;
			if(src.exprewards != null)
			{
				if( dest.exprewards == null )
				{
					dest.exprewards = new SyncMap();
				}
				SyncMapHelper.Merge(dest.exprewards, src.exprewards);
			}
			// The experience timing and wing fields are skipped when 0.
			if(src.expctime != 0)
				dest.expctime = src.expctime;
			if(src.isexpwing != 0)
				dest.isexpwing = src.isexpwing;
			if(src.exprewardtime != 0)
				dest.exprewardtime = src.exprewardtime;
		}
	}
    
	public class TasksSaveDataHelper
	{
		/// <summary>
		/// Handles the same members as TasksSyncDataHelper.Copy, except that catchghost_ring and
		/// guild_reward_ring are not read or written here. Those two fields keep whatever dest
		/// already had.
		/// </summary>
		public static void Copy(TasksSaveData dest, TasksSaveData src)
		{
			if(src.tasks == null)
			{
				dest.tasks = null;
			}
			else
			{
				if( dest.tasks == null )
				{
					dest.tasks = new SyncMap();
				}
				SyncMapHelper.Copy(dest.tasks, src.tasks);
			}
			if(src.finish_tasks == null)
			{
				dest.finish_tasks = null;
			}
			else
			{
				if( dest.finish_tasks == null )
				{
					dest.finish_tasks = new FinishedTaskInfo();
				}
				FinishedTaskInfoHelper.Copy(dest.finish_tasks, src.finish_tasks);
			}
			dest.daily_task_ring = src.daily_task_ring; 
			if(src.finish_storys == null)
			{
				dest.finish_storys = null;
			}
			else
			{
				if( dest.finish_storys == null )
				{
					dest.finish_storys = new FinishedStoryInfo();
				}
				FinishedStoryInfoHelper.Copy(dest.finish_storys, src.finish_storys);
			}
			if(src.finish_guides == null)
			{
				dest.finish_guides = null;
			}
			else
			{
				if( dest.finish_guides == null )
				{
					dest.finish_guides = new FinishedGuideInfo();
				}
				FinishedGuideInfoHelper.Copy(dest.finish_guides, src.finish_guides);
			}
			if(src.finish_directs == null)
			{
				dest.finish_directs = null;
			}
			else
			{
				if( dest.finish_directs == null )
				{
					dest.finish_directs = new FinishedDirectInfo();
				}
				FinishedDirectInfoHelper.Copy(dest.finish_directs, src.finish_directs);
			}
			if(src.treasuremaptasks == null)
			{
				dest.treasuremaptasks = null;
			}
			else
			{
				if( dest.treasuremaptasks == null )
				{
					dest.treasuremaptasks = new SyncMap();
				}
				SyncMapHelper.Copy(dest.treasuremaptasks, src.treasuremaptasks);
			}
			// catchghost_employtimes is the first catch-ghost field this helper handles;
			// catchghost_ring is not handled by either method here.
			dest.catchghost_employtimes = src.catchghost_employtimes; 
			dest.daily_catchghost_first = src.daily_catchghost_first; 
			dest.week_task_ring = src.week_task_ring; 
			dest.week_task_flag = src.week_task_flag; 
			if(src.exprewards == null)
			{
				dest.exprewards = null;
			}
			else
			{
				if( dest.exprewards == null )
				{
					dest.exprewards = new SyncMap();
				}
				SyncMapHelper.Copy(dest.exprewards, src.exprewards);
			}
			dest.expctime = src.expctime; 
			dest.isexpwing = src.isexpwing; 
			dest.exprewardtime = src.exprewardtime; 
		}

		/// <summary>
		/// Merge follows the sync version's rules, including the null-skips and the recursive
		/// nested merges.
		/// </summary>
		public static void Merge(TasksSaveData dest, TasksSaveData src)
		{
			if(src.tasks != null)
			{
				if( dest.tasks == null )
				{
					dest.tasks = new SyncMap();
				}
				SyncMapHelper.Merge(dest.tasks, src.tasks);
			}
			if(src.finish_tasks != null)
			{
				if( dest.finish_tasks == null )
				{
					dest.finish_tasks = new FinishedTaskInfo();
				}
				FinishedTaskInfoHelper.Merge(dest.finish_tasks, src.finish_tasks);
			}
			// As in the sync data, 1 is the value that leaves daily_task_ring alone.
			if(src.daily_task_ring != 1)
				dest.daily_task_ring = src.daily_task_ring;
			if(src.finish_storys != null)
			{
				if( dest.finish_storys == null )
				{
					dest.finish_storys = new FinishedStoryInfo();
				}
				FinishedStoryInfoHelper.Merge(dest.finish_storys, src.finish_storys);
			}
			if(src.finish_guides != null)
			{
				if( dest.finish_guides == null )
				{
					dest.finish_guides = new FinishedGuideInfo();
				}
				FinishedGuideInfoHelper.Merge(dest.finish_guides, src.finish_guides);
			}
			if(src.finish_directs != null)
			{
				if( dest.finish_directs == null )
				{
					dest.finish_directs = new FinishedDirectInfo();
				}
				FinishedDirectInfoHelper.Merge(dest.finish_directs, src.finish_directs);
			}
			if(src.treasuremaptasks != null)
			{
				if( dest.treasuremaptasks == null )
				{
					dest.treasuremaptasks = new SyncMap();
				}
				SyncMapHelper.Merge(dest.treasuremaptasks, src.treasuremaptasks);
			}
			if(src.catchghost_employtimes != 0)
				dest.catchghost_employtimes = src.catchghost_employtimes;
			if(src.daily_catchghost_first != 0)
				dest.daily_catchghost_first = src.daily_catchghost_first;
			// week_task_ring also skips on 1 rather than 0.
			if(src.week_task_ring != 1)
				dest.week_task_ring = src.week_task_ring;
			if(src.week_task_flag != 0)
				dest.week_task_flag = src.week_task_flag;
			if(src.exprewards != null)
			{
				if( dest.exprewards == null )
				{
					dest.exprewards = new SyncMap();
				}
				SyncMapHelper.Merge(dest.exprewards, src.exprewards);
			}
			if(src.expctime != 0)
				dest.expctime = src.expctime;
			if(src.isexpwing != 0)
				dest.isexpwing = src.isexpwing;
			if(src.exprewardtime != 0)
				dest.exprewardtime = src.exprewardtime;
		}
	}
    
	public class NewbieListHelper
	{
		/// <summary>
		/// dest.step_list is emptied and refilled with src's ints, so both lists end up equal
		/// without sharing storage.
		/// </summary>
		public static void Copy(NewbieList dest, NewbieList src)
		{
			dest.step_list.Clear();
            List<int> step_list_src = src.step_list;
            foreach(int step_list_val in step_list_src)
            {
                dest.step_list.Add(step_list_val);
            }
		}

		public static void Merge(NewbieList dest, NewbieList src)
		{
			// Merge is identical to Copy, because the only field is a list and lists are always
			// replaced.
			dest.step_list.Clear();
            List<int> step_list_src = src.step_list;
            foreach(int step_list_val in step_list_src)
            {
                dest.step_list.Add(step_list_val);
            }
		}
	}
    
    public class TeamData_register
    {
        /// <summary>
        /// Each call binds a message type to a fixed unsigned id in MsgFactory through RegCreator.
        /// Changing an id changes the key under which that type is registered.
        /// </summary>
        public static void Register()
        {
            MsgFactory.RegCreator<TeamPlayer>(3429231564U);
            MsgFactory.RegCreator<TeamMatchInfo>(3319711418U);
            MsgFactory.RegCreator<TeamInfo>(1786295668U);
            MsgFactory.RegCreator<TeamCrossServerPackData>(3868302690U);
            MsgFactory.RegCreator<PlayerCrossServerAutoMatch>(3386014220U);
            MsgFactory.RegCreator<JoinTeamDungeonInfo>(253940217U);
            MsgFactory.RegCreator<JoinTeamDungeonData>(1767379917U);
        }
    }
}
