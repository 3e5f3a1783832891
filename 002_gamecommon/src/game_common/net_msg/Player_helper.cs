/*
 * Provides static Copy and Merge helpers for message classes, plus a routine that registers
 * message types with ids in MsgFactory. Copy overwrites every field of dest from src, deep-copying
 * nested messages and list items through the matching helper. Merge takes a scalar from src only
 * when it is non-zero, and descends into a nested message only when src has one, so it layers a
 * sparse update onto existing data. Both dereference dest and src without null checks, and neither
 * touches the extend table.
 */
using ProtoBuf;
namespace game_common.net_msg
{
    public class ExpItemsHelper
    {
        public static void Copy(ExpItems dest, ExpItems src)
        {
            dest.index = src.index;
            dest.num = src.num;
        }
        /// <summary>
        /// Example: dest {index 4, num 2} and src {index 0, num 7} give {4, 7} after Merge but {0,
        /// 7} after Copy, because Merge treats a zero in src as absent.
        /// </summary>
        public static void Merge(ExpItems dest, ExpItems src)
        {
            if (src.index != default(int)) 
            {
                dest.index = src.index;
            }
            if (src.num != default(int)) 
            {
                dest.num = src.num;
            }
        }
    }
    public class MsgRequestUpLevelHelper
    {
        public static void Copy(MsgRequestUpLevel dest, MsgRequestUpLevel src)
        {
            // The list is rebuilt from fresh ExpItems copies, so dest never shares item objects
            // with src; both lists must be non-null. If dest and src are the same instance, Clear
            // empties the list being iterated, and it ends up empty.
            dest.items.Clear();
            foreach (var item in src.items)
            {
                  ExpItems _items = new ExpItems();
                  ExpItemsHelper.Copy(_items, item);
                  dest.items.Add(_items);
            }
            dest.type = src.type;
        }
        public static void Merge(MsgRequestUpLevel dest, MsgRequestUpLevel src)
        {
            // Unlike the scalar fields, the list is not merged. dest.items is always replaced by
            // copies of src.items, so an empty src list empties dest. Items are copied with
            // ExpItemsHelper.Copy, not Merge.
            dest.items.Clear();
            foreach (var item in src.items)
            {
                  ExpItems _items = new ExpItems();
                  ExpItemsHelper.Copy(_items, item);
                  dest.items.Add(_items);
            }
            // type, by contrast, keeps its dest value when src.type is 0.
            if (src.type != default(int)) 
            {
                dest.type = src.type;
            }
        }
    }
    public class MsgRequestUpStartHelper
    {
        public static void Copy(MsgRequestUpStart dest, MsgRequestUpStart src)
        {
            dest.item_id = src.item_id;
            dest.num = src.num;
        }
        public static void Merge(MsgRequestUpStart dest, MsgRequestUpStart src)
        {
            if (src.item_id != default(int)) 
            {
                dest.item_id = src.item_id;
            }
            if (src.num != default(int)) 
            {
                dest.num = src.num;
            }
        }
    }
    public class MsgRequestTransHelper
    {
        public static void Copy(MsgRequestTrans dest, MsgRequestTrans src)
        {
            // Single-field helpers like this one follow the same rule: Copy always assigns the
            // field, while Merge assigns it only when the src value is non-zero.
            dest.pet_id = src.pet_id;
        }
        public static void Merge(MsgRequestTrans dest, MsgRequestTrans src)
        {
            if (src.pet_id != default(int)) 
            {
                dest.pet_id = src.pet_id;
            }
        }
    }
    public class MsgRequestChangePetHelper
    {
        public static void Copy(MsgRequestChangePet dest, MsgRequestChangePet src)
        {
            dest.pet_id = src.pet_id;
            dest.from = src.from;
        }
        public static void Merge(MsgRequestChangePet dest, MsgRequestChangePet src)
        {
            if (src.pet_id != default(int)) 
            {
                dest.pet_id = src.pet_id;
            }
            if (src.from != default(int)) 
            {
                dest.from = src.from;
            }
        }
    }
    public class MsgRequestHandleShowHelper
    {
        public static void Copy(MsgRequestHandleShow dest, MsgRequestHandleShow src)
        {
            dest.is_show = src.is_show;
        }
        public static void Merge(MsgRequestHandleShow dest, MsgRequestHandleShow src)
        {
            if (src.is_show != default(int)) 
            {
                dest.is_show = src.is_show;
            }
        }
    }
    public class ScenePetHelper
    {
        public static void Copy(ScenePet dest, ScenePet src)
        {
            dest.petid = src.petid;
            // Each nested message follows one pattern. A null in src sets dest to null. Otherwise
            // an existing dest object is reused and filled in place, or a new one is created
            // first. Anyone holding a reference to the old dest object therefore sees it change.
            if (src.moveinfo == null) 
            {
                dest.moveinfo = null;
            } 
            else 
            {
                if (dest.moveinfo == null) 
                {
                    dest.moveinfo = new MoveData();
                }
                MoveDataHelper.Copy(dest.moveinfo, src.moveinfo);
            }
            if (src.base_fight_attr == null) 
            {
                dest.base_fight_attr = null;
            } 
            else 
            {
                if (dest.base_fight_attr == null) 
                {
                    dest.base_fight_attr = new EntityFightAttr();
                }
                EntityFightAttrHelper.Copy(dest.base_fight_attr, src.base_fight_attr);
            }
            if (src.final_fight_attr == null) 
            {
                dest.final_fight_attr = null;
            } 
            else 
            {
                if (dest.final_fight_attr == null) 
                {
                    dest.final_fight_attr = new EntityFightAttr();
                }
                EntityFightAttrHelper.Copy(dest.final_fight_attr, src.final_fight_attr);
            }
            if (src.sync_buff_data == null) 
            {
                dest.sync_buff_data = null;
            } 
            else 
            {
                if (dest.sync_buff_data == null) 
                {
                    dest.sync_buff_data = new BuffsSyncData();
                }
                BuffsSyncDataHelper.Copy(dest.sync_buff_data, src.sync_buff_data);
            }
            if (src.fight_info == null) 
            {
                dest.fight_info = null;
            } 
            else 
            {
                if (dest.fight_info == null) 
                {
                    dest.fight_info = new EntityFightInfo();
                }
                EntityFightInfoHelper.Copy(dest.fight_info, src.fight_info);
            }
            if (src.skill_sync_data == null) 
            {
                dest.skill_sync_data = null;
            } 
            else 
            {
                if (dest.skill_sync_data == null) 
                {
                    dest.skill_sync_data = new SkillSyncData();
                }
                SkillSyncDataHelper.Copy(dest.skill_sync_data, src.skill_sync_data);
            }
            // These scalars are copied unconditionally, zeros included.
            dest.level = src.level;
            dest.masterid = src.masterid;
            dest.is_show = src.is_show;
            dest.child_id = src.child_id;
            dest.child_is_show = src.child_is_show;
        }
        public static void Merge(ScenePet dest, ScenePet src)
        {
            if (src.petid != default(int)) 
            {
                dest.petid = src.petid;
            }
            // A null nested message in src leaves dest's untouched, so Merge can add or update a
            // nested object but never remove one.
            if (src.moveinfo != null) 
            {
                if (dest.moveinfo == null) 
                {
                    dest.moveinfo = new MoveData();
                }
                MoveDataHelper.Merge(dest.moveinfo, src.moveinfo);
            }
            if (src.base_fight_attr != null) 
            {
                if (dest.base_fight_attr == null) 
                {
                    dest.base_fight_attr = new EntityFightAttr();
                }
                EntityFightAttrHelper.Merge(dest.base_fight_attr, src.base_fight_attr);
            }
            if (src.final_fight_attr != null) 
            {
                if (dest.final_fight_attr == null) 
                {
                    dest.final_fight_attr = new EntityFightAttr();
                }
                EntityFightAttrHelper.Merge(dest.final_fight_attr, src.final_fight_attr);
            }
            if (src.sync_buff_data != null) 
            {
                if (dest.sync_buff_data == null) 
                {
                    dest.sync_buff_data = new BuffsSyncData();
                }
                BuffsSyncDataHelper.Merge(dest.sync_buff_data, src.sync_buff_data);
            }
            if (src.fight_info != null) 
            {
                if (dest.fight_info == null) 
                {
                    dest.fight_info = new EntityFightInfo();
                }
                EntityFightInfoHelper.Merge(dest.fight_info, src.fight_info);
            }
            if (src.skill_sync_data != null) 
            {
                if (dest.skill_sync_data == null) 
                {
                    dest.skill_sync_data = new SkillSyncData();
                }
                SkillSyncDataHelper.Merge(dest.skill_sync_data, src.skill_sync_data);
            }
            if (src.level != default(int)) 
            {
                dest.level = src.level;
            }
            // masterid is compared with default(uint), so it is an unsigned field; as with the
            // ints, 0 means keep the dest value.
            if (src.masterid != default(uint)) 
            {
                dest.masterid = src.masterid;
            }
            if (src.is_show != default(int)) 
            {
                dest.is_show = src.is_show;
            }
            if (src.child_id != default(int)) 
            {
                dest.child_id = src.child_id;
            }
            if (src.child_is_show != default(int)) 
            {
                dest.child_is_show = src.child_is_show;
            }
        }
    }
    public class Player_register
    {
        /// <summary>
        /// Binds each listed type to an id in MsgFactory. For Refine, Resource, OfflineData and
        /// ExpPillData, the id equals the MsgId their constructors set, and the two must stay
        /// equal.
        /// </summary>
        public static void Register()
        {
            MsgFactory.RegCreator<Refine>(648316078u);
            MsgFactory.RegCreator<Resource>(2863287381u);
            MsgFactory.RegCreator<OfflineData>(1646463108u);
            MsgFactory.RegCreator<ExpPillData>(4102774760u);
            MsgFactory.RegCreator<Player>(2276098065u);
            MsgFactory.RegCreator<PlayerData>(593835463u);
            MsgFactory.RegCreator<OperationData>(2897782993u);
            MsgFactory.RegCreator<LoginPackagePlayerData>(882320493u);
            MsgFactory.RegCreator<LoginUpdateData>(3580612564u);
            MsgFactory.RegCreator<KeyDataSync>(2245917445u);
            MsgFactory.RegCreator<SyncSelfPlayerData>(490485085u);
            MsgFactory.RegCreator<ScenePlayerTeamData>(3455820022u);
            MsgFactory.RegCreator<ScenePlayerFightDataCensus>(1988953729u);
            MsgFactory.RegCreator<ScenePlayer>(4247785382u);
        }
    }
}
