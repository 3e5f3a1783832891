/*
 * Pairs of static Copy and Merge helpers, each class serving one message or record type, that move
 * field values from a src object into a dest object. Copy assigns each listed field
 * unconditionally. Merge copies a scalar field only when src holds a non-default value (0, 0u, 0f
 * or the empty string), so a zero in src never overwrites dest. List fields are treated alike by
 * both methods. The dest list is cleared and refilled with new element objects, each built by the
 * element type's own Copy helper, FurnitureInfoHelper or VisitInfoHelper.
 */
#pragma warning disable 1591

namespace game_common.net_msg
{
    /// <summary>
    /// owner_id is a uint, so Merge compares it with 0u. A src.owner_id of 12 replaces dest's
    /// value, while 0 leaves dest as it was.
    /// </summary>
    public class MsgShowHomeLandRequestHelper
    {
        public static void Copy(MsgShowHomeLandRequest dest, MsgShowHomeLandRequest src)
        {
            dest.owner_id = src.owner_id;
        }

        /// <summary>
        /// Differs from Copy only when src.owner_id is 0: Copy would write that 0, but Merge skips
        /// it.
        /// </summary>
        public static void Merge(MsgShowHomeLandRequest dest, MsgShowHomeLandRequest src)
        {
            if (src.owner_id != ((uint)default(uint)))
            {
                dest.owner_id = src.owner_id;
            }
        }
    }

    public class MsgShowHomeLandResponseHelper
    {
        /// <summary>
        /// Copy overwrites all five fields even with zeros, so a src.home_state of 0 sets
        /// dest.home_state to 0.
        /// </summary>
        public static void Copy(MsgShowHomeLandResponse dest, MsgShowHomeLandResponse src)
        {
            dest.owner_id = src.owner_id;
            dest.home_state = src.home_state;
            dest.yard_state = src.yard_state;
            dest.home_environment_value = src.home_environment_value;
            dest.yard_environment_value = src.yard_environment_value;
        }

        /// <summary>
        /// Each field is tested on its own. A src with home_state 3 and yard_state 0 changes
        /// dest.home_state to 3 and keeps dest.yard_state.
        /// </summary>
        public static void Merge(MsgShowHomeLandResponse dest, MsgShowHomeLandResponse src)
        {
            if (src.owner_id != ((uint)default(uint)))
            {
                dest.owner_id = src.owner_id;
            }
            if (src.home_state != default(int))
            {
                dest.home_state = src.home_state;
            }
            if (src.yard_state != default(int))
            {
                dest.yard_state = src.yard_state;
            }
            if (src.home_environment_value != default(int))
            {
                dest.home_environment_value = src.home_environment_value;
            }
            if (src.yard_environment_value != default(int))
            {
                dest.yard_environment_value = src.yard_environment_value;
            }
        }
    }

    /// <summary>
    /// Five room-type ints. Merge can never reset one of them to 0, because a zero in src counts as
    /// no value, so Copy is the only way to carry zeros across.
    /// </summary>
    public class MsgCreateHouseRequestHelper
    {
        public static void Copy(MsgCreateHouseRequest dest, MsgCreateHouseRequest src)
        {
            dest.warehouse_type = src.warehouse_type;
            dest.kitchen_type = src.kitchen_type;
            dest.bedroom_type = src.bedroom_type;
            dest.pet_room_type = src.pet_room_type;
            dest.servant_room_type = src.servant_room_type;
        }

        /// <summary>
        /// A src with only kitchen_type = 2 set changes just dest.kitchen_type, leaving the other
        /// four room types as they were.
        /// </summary>
        public static void Merge(MsgCreateHouseRequest dest, MsgCreateHouseRequest src)
        {
            if (src.warehouse_type != default(int))
            {
                dest.warehouse_type = src.warehouse_type;
            }
            if (src.kitchen_type != default(int))
            {
                dest.kitchen_type = src.kitchen_type;
            }
            if (src.bedroom_type != default(int))
            {
                dest.bedroom_type = src.bedroom_type;
            }
            if (src.pet_room_type != default(int))
            {
                dest.pet_room_type = src.pet_room_type;
            }
            if (src.servant_room_type != default(int))
            {
                dest.servant_room_type = src.servant_room_type;
            }
        }
    }

    /// <summary>
    /// result is the only field. Merging a src.result of 0 into a dest holding 4 leaves 4.
    /// </summary>
    public class MsgCreateHouseResponseHelper
    {
        public static void Copy(MsgCreateHouseResponse dest, MsgCreateHouseResponse src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgCreateHouseResponse dest, MsgCreateHouseResponse src)
        {
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }

    /// <summary>
    /// The request has no fields, so Copy and Merge both return with dest unchanged.
    /// </summary>
    public class MsgShowHouseRequestHelper
    {
        public static void Copy(MsgShowHouseRequest dest, MsgShowHouseRequest src)
        {
        }

        public static void Merge(MsgShowHouseRequest dest, MsgShowHouseRequest src)
        {
        }
    }

    /// <summary>
    /// Copy writes seven fields: the same five room types as the create request, plus result and
    /// state.
    /// </summary>
    public class MsgShowHouseResponseHelper
    {
        public static void Copy(MsgShowHouseResponse dest, MsgShowHouseResponse src)
        {
            dest.result = src.result;
            dest.state = src.state;
            dest.warehouse_type = src.warehouse_type;
            dest.kitchen_type = src.kitchen_type;
            dest.bedroom_type = src.bedroom_type;
            dest.pet_room_type = src.pet_room_type;
            dest.servant_room_type = src.servant_room_type;
        }

        /// <summary>
        /// Merge tests each of the seven fields on its own, so a partial src changes only the
        /// fields it holds as nonzero.
        /// </summary>
        public static void Merge(MsgShowHouseResponse dest, MsgShowHouseResponse src)
        {
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
            if (src.state != default(int))
            {
                dest.state = src.state;
            }
            if (src.warehouse_type != default(int))
            {
                dest.warehouse_type = src.warehouse_type;
            }
            if (src.kitchen_type != default(int))
            {
                dest.kitchen_type = src.kitchen_type;
            }
            if (src.bedroom_type != default(int))
            {
                dest.bedroom_type = src.bedroom_type;
            }
            if (src.pet_room_type != default(int))
            {
                dest.pet_room_type = src.pet_room_type;
            }
            if (src.servant_room_type != default(int))
            {
                dest.servant_room_type = src.servant_room_type;
            }
        }
    }

    /// <summary>
    /// master_id here is a uint and is compared with 0u in Merge.
    /// </summary>
    public class MsgEnterHouseRequestHelper
    {
        public static void Copy(MsgEnterHouseRequest dest, MsgEnterHouseRequest src)
        {
            dest.master_id = src.master_id;
        }

        public static void Merge(MsgEnterHouseRequest dest, MsgEnterHouseRequest src)
        {
            if (src.master_id != ((uint)default(uint)))
            {
                dest.master_id = src.master_id;
            }
        }
    }

    public class MsgEnterHouseResponseHelper
    {
        public static void Copy(MsgEnterHouseResponse dest, MsgEnterHouseResponse src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgEnterHouseResponse dest, MsgEnterHouseResponse src)
        {
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }

    /// <summary>
    /// Same five fields and rules as the create-house helper, applied to a separate message type.
    /// </summary>
    public class MsgAdjustHouseRequestHelper
    {
        public static void Copy(MsgAdjustHouseRequest dest, MsgAdjustHouseRequest src)
        {
            dest.warehouse_type = src.warehouse_type;
            dest.kitchen_type = src.kitchen_type;
            dest.bedroom_type = src.bedroom_type;
            dest.pet_room_type = src.pet_room_type;
            dest.servant_room_type = src.servant_room_type;
        }

        public static void Merge(MsgAdjustHouseRequest dest, MsgAdjustHouseRequest src)
        {
            if (src.warehouse_type != default(int))
            {
                dest.warehouse_type = src.warehouse_type;
            }
            if (src.kitchen_type != default(int))
            {
                dest.kitchen_type = src.kitchen_type;
            }
            if (src.bedroom_type != default(int))
            {
                dest.bedroom_type = src.bedroom_type;
            }
            if (src.pet_room_type != default(int))
            {
                dest.pet_room_type = src.pet_room_type;
            }
            if (src.servant_room_type != default(int))
            {
                dest.servant_room_type = src.servant_room_type;
            }
        }
    }

    public class MsgAdjustHouseResponseHelper
    {
        public static void Copy(MsgAdjustHouseResponse dest, MsgAdjustHouseResponse src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgAdjustHouseResponse dest, MsgAdjustHouseResponse src)
        {
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }

    /// <summary>
    /// lock_house follows the int rule: Merge copies 1 or -1 but never 0.
    /// </summary>
    public class MsgLockHouseRequestHelper
    {
        public static void Copy(MsgLockHouseRequest dest, MsgLockHouseRequest src)
        {
            dest.lock_house = src.lock_house;
        }

        public static void Merge(MsgLockHouseRequest dest, MsgLockHouseRequest src)
        {
            if (src.lock_house != default(int))
            {
                dest.lock_house = src.lock_house;
            }
        }
    }

    public class MsgLockHouseResponseHelper
    {
        public static void Copy(MsgLockHouseResponse dest, MsgLockHouseResponse src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgLockHouseResponse dest, MsgLockHouseResponse src)
        {
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }

    /// <summary>
    /// opt_type is the only field of this request.
    /// </summary>
    public class MsgShowHouseFurnitureRequestHelper
    {
        public static void Copy(MsgShowHouseFurnitureRequest dest, MsgShowHouseFurnitureRequest src)
        {
            dest.opt_type = src.opt_type;
        }

        public static void Merge(MsgShowHouseFurnitureRequest dest, MsgShowHouseFurnitureRequest src)
        {
            if (src.opt_type != default(int))
            {
                dest.opt_type = src.opt_type;
            }
        }
    }

    /// <summary>
    /// Element copier used by the furniture response helper to build each new list entry.
    /// furniture_id is a uint and config_id an int.
    /// </summary>
    public class FurnitureInfoHelper
    {
        public static void Copy(FurnitureInfo dest, FurnitureInfo src)
        {
            dest.furniture_id = src.furniture_id;
            dest.config_id = src.config_id;
        }

        /// <summary>
        /// Tests both fields independently: a furniture_id of 9 with a config_id of 0 updates only
        /// furniture_id.
        /// </summary>
        public static void Merge(FurnitureInfo dest, FurnitureInfo src)
        {
            if (src.furniture_id != ((uint)default(uint)))
            {
                dest.furniture_id = src.furniture_id;
            }
            if (src.config_id != default(int))
            {
                dest.config_id = src.config_id;
            }
        }
    }

    public class MsgShowHouseFurnitureResponseHelper
    {
        /// <summary>
        /// Takes result and rebuilds the furniture list.
        /// </summary>
        public static void Copy(MsgShowHouseFurnitureResponse dest, MsgShowHouseFurnitureResponse src)
        {
            dest.result = src.result;
            // dest must be a different object from src, since this list is emptied before the loop
            // reads src's list.
            dest.furniture_info_list.Clear();
            foreach (FurnitureInfo elem in src.furniture_info_list)
            {
                // A new FurnitureInfo per entry, so dest's list shares no element objects with
                // src's, and later edits to one leave the other alone.
                FurnitureInfo newelem = new FurnitureInfo();
                FurnitureInfoHelper.Copy(newelem, elem);
                dest.furniture_info_list.Add(newelem);
            }
        }

        /// <summary>
        /// Applies the nonzero rule only to result; the list is replaced outright, not combined
        /// with dest's entries.
        /// </summary>
        public static void Merge(MsgShowHouseFurnitureResponse dest, MsgShowHouseFurnitureResponse src)
        {
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
            // Cleared even when src's list is empty, so a dest with three entries merged with an
            // empty src ends up with none.
            dest.furniture_info_list.Clear();
            foreach (FurnitureInfo elem in src.furniture_info_list)
            {
                FurnitureInfo newelem = new FurnitureInfo();
                FurnitureInfoHelper.Copy(newelem, elem);
                dest.furniture_info_list.Add(newelem);
            }
        }
    }

    /// <summary>
    /// Seven fields of mixed types: opt_type and angle are ints, furniture_id and owner_id uints,
    /// and posx to posz floats.
    /// </summary>
    public class MsgPutFurnitureRequestHelper
    {
        public static void Copy(MsgPutFurnitureRequest dest, MsgPutFurnitureRequest src)
        {
            dest.opt_type = src.opt_type;
            dest.furniture_id = src.furniture_id;
            dest.owner_id = src.owner_id;
            dest.posx = src.posx;
            dest.posy = src.posy;
            dest.posz = src.posz;
            dest.angle = src.angle;
        }

        public static void Merge(MsgPutFurnitureRequest dest, MsgPutFurnitureRequest src)
        {
            if (src.opt_type != default(int))
            {
                dest.opt_type = src.opt_type;
            }
            if (src.furniture_id != ((uint)default(uint)))
            {
                dest.furniture_id = src.furniture_id;
            }
            if (src.owner_id != ((uint)default(uint)))
            {
                dest.owner_id = src.owner_id;
            }
            // Float fields use IEEE equality with 0f. A src value of -0.0f equals zero and is
            // skipped, while NaN compares unequal and is copied.
            if (src.posx != ((float)default(float)))
            {
                dest.posx = src.posx;
            }
            if (src.posy != ((float)default(float)))
            {
                dest.posy = src.posy;
            }
            if (src.posz != ((float)default(float)))
            {
                dest.posz = src.posz;
            }
            // An angle of 0 is skipped like any other zero int.
            if (src.angle != default(int))
            {
                dest.angle = src.angle;
            }
        }
    }

    public class MsgPutFurnitureResponseHelper
    {
        public static void Copy(MsgPutFurnitureResponse dest, MsgPutFurnitureResponse src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgPutFurnitureResponse dest, MsgPutFurnitureResponse src)
        {
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }

    /// <summary>
    /// Two fields, opt_type and furniture_id, each handled on its own in Merge.
    /// </summary>
    public class MsgTakeFurnitureRequestHelper
    {
        public static void Copy(MsgTakeFurnitureRequest dest, MsgTakeFurnitureRequest src)
        {
            dest.opt_type = src.opt_type;
            dest.furniture_id = src.furniture_id;
        }

        /// <summary>
        /// A src with furniture_id 0 leaves dest.furniture_id unchanged, even if opt_type is
        /// copied.
        /// </summary>
        public static void Merge(MsgTakeFurnitureRequest dest, MsgTakeFurnitureRequest src)
        {
            if (src.opt_type != default(int))
            {
                dest.opt_type = src.opt_type;
            }
            if (src.furniture_id != ((uint)default(uint)))
            {
                dest.furniture_id = src.furniture_id;
            }
        }
    }

    public class MsgTakeFurnitureResponseHelper
    {
        public static void Copy(MsgTakeFurnitureResponse dest, MsgTakeFurnitureResponse src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgTakeFurnitureResponse dest, MsgTakeFurnitureResponse src)
        {
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }

    /// <summary>
    /// Copies just opt_type.
    /// </summary>
    public class MsgTakeAllFurnitureRequestHelper
    {
        public static void Copy(MsgTakeAllFurnitureRequest dest, MsgTakeAllFurnitureRequest src)
        {
            dest.opt_type = src.opt_type;
        }

        public static void Merge(MsgTakeAllFurnitureRequest dest, MsgTakeAllFurnitureRequest src)
        {
            if (src.opt_type != default(int))
            {
                dest.opt_type = src.opt_type;
            }
        }
    }

    public class MsgTakeAllFurnitureResponseHelper
    {
        public static void Copy(MsgTakeAllFurnitureResponse dest, MsgTakeAllFurnitureResponse src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgTakeAllFurnitureResponse dest, MsgTakeAllFurnitureResponse src)
        {
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }

    /// <summary>
    /// Same two fields and rules as the take-furniture request helper.
    /// </summary>
    public class MsgRemoveFurnitureRequestHelper
    {
        public static void Copy(MsgRemoveFurnitureRequest dest, MsgRemoveFurnitureRequest src)
        {
            dest.opt_type = src.opt_type;
            dest.furniture_id = src.furniture_id;
        }

        public static void Merge(MsgRemoveFurnitureRequest dest, MsgRemoveFurnitureRequest src)
        {
            if (src.opt_type != default(int))
            {
                dest.opt_type = src.opt_type;
            }
            if (src.furniture_id != ((uint)default(uint)))
            {
                dest.furniture_id = src.furniture_id;
            }
        }
    }

    public class MsgRemoveFurnitureResponseHelper
    {
        public static void Copy(MsgRemoveFurnitureResponse dest, MsgRemoveFurnitureResponse src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgRemoveFurnitureResponse dest, MsgRemoveFurnitureResponse src)
        {
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }

    /// <summary>
    /// from_pos and to_pos are merged on their own. A src with from_pos 2 and to_pos 0 moves only
    /// from_pos into dest, so Merge cannot set a position of 0.
    /// </summary>
    public class MsgSaveHouseDepRequestHelper
    {
        public static void Copy(MsgSaveHouseDepRequest dest, MsgSaveHouseDepRequest src)
        {
            dest.from_pos = src.from_pos;
            dest.to_pos = src.to_pos;
        }

        public static void Merge(MsgSaveHouseDepRequest dest, MsgSaveHouseDepRequest src)
        {
            if (src.from_pos != default(int))
            {
                dest.from_pos = src.from_pos;
            }
            if (src.to_pos != default(int))
            {
                dest.to_pos = src.to_pos;
            }
        }
    }

    public class MsgSaveHouseDepResponseHelper
    {
        public static void Copy(MsgSaveHouseDepResponse dest, MsgSaveHouseDepResponse src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgSaveHouseDepResponse dest, MsgSaveHouseDepResponse src)
        {
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }

    /// <summary>
    /// Same two position fields and rules as the save helper above.
    /// </summary>
    public class MsgTakeHouseDepRequestHelper
    {
        public static void Copy(MsgTakeHouseDepRequest dest, MsgTakeHouseDepRequest src)
        {
            dest.from_pos = src.from_pos;
            dest.to_pos = src.to_pos;
        }

        public static void Merge(MsgTakeHouseDepRequest dest, MsgTakeHouseDepRequest src)
        {
            if (src.from_pos != default(int))
            {
                dest.from_pos = src.from_pos;
            }
            if (src.to_pos != default(int))
            {
                dest.to_pos = src.to_pos;
            }
        }
    }

    public class MsgTakeHouseDepResponseHelper
    {
        public static void Copy(MsgTakeHouseDepResponse dest, MsgTakeHouseDepResponse src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgTakeHouseDepResponse dest, MsgTakeHouseDepResponse src)
        {
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }

    /// <summary>
    /// No fields, so both methods leave dest as it was.
    /// </summary>
    public class MsgArrangeHouseDepRequestHelper
    {
        public static void Copy(MsgArrangeHouseDepRequest dest, MsgArrangeHouseDepRequest src)
        {
        }

        public static void Merge(MsgArrangeHouseDepRequest dest, MsgArrangeHouseDepRequest src)
        {
        }
    }

    public class MsgArrangeHouseDepResponseHelper
    {
        public static void Copy(MsgArrangeHouseDepResponse dest, MsgArrangeHouseDepResponse src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgArrangeHouseDepResponse dest, MsgArrangeHouseDepResponse src)
        {
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }

    /// <summary>
    /// pet_uid is an int here, tested against 0 just like type.
    /// </summary>
    public class MsgFeedPetRequestHelper
    {
        public static void Copy(MsgFeedPetRequest dest, MsgFeedPetRequest src)
        {
            dest.type = src.type;
            dest.pet_uid = src.pet_uid;
        }

        /// <summary>
        /// A src naming a pet but with type 0 changes only dest.pet_uid.
        /// </summary>
        public static void Merge(MsgFeedPetRequest dest, MsgFeedPetRequest src)
        {
            if (src.type != default(int))
            {
                dest.type = src.type;
            }
            if (src.pet_uid != default(int))
            {
                dest.pet_uid = src.pet_uid;
            }
        }
    }

    public class MsgFeedPetResponseHelper
    {
        public static void Copy(MsgFeedPetResponse dest, MsgFeedPetResponse src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgFeedPetResponse dest, MsgFeedPetResponse src)
        {
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }

    /// <summary>
    /// Same two fields and rules as the feed-pet helper.
    /// </summary>
    public class MsgTrainPetRequestHelper
    {
        public static void Copy(MsgTrainPetRequest dest, MsgTrainPetRequest src)
        {
            dest.type = src.type;
            dest.pet_uid = src.pet_uid;
        }

        public static void Merge(MsgTrainPetRequest dest, MsgTrainPetRequest src)
        {
            if (src.type != default(int))
            {
                dest.type = src.type;
            }
            if (src.pet_uid != default(int))
            {
                dest.pet_uid = src.pet_uid;
            }
        }
    }

    public class MsgTrainPetResponseHelper
    {
        public static void Copy(MsgTrainPetResponse dest, MsgTrainPetResponse src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgTrainPetResponse dest, MsgTrainPetResponse src)
        {
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }

    /// <summary>
    /// Empty because the request carries no fields.
    /// </summary>
    public class MsgCookRequestHelper
    {
        public static void Copy(MsgCookRequest dest, MsgCookRequest src)
        {
        }

        public static void Merge(MsgCookRequest dest, MsgCookRequest src)
        {
        }
    }

    public class MsgCookResponseHelper
    {
        public static void Copy(MsgCookResponse dest, MsgCookResponse src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgCookResponse dest, MsgCookResponse src)
        {
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }

    public class MsgRestInfoRequestHelper
    {
        public static void Copy(MsgRestInfoRequest dest, MsgRestInfoRequest src)
        {
        }

        public static void Merge(MsgRestInfoRequest dest, MsgRestInfoRequest src)
        {
        }
    }

    /// <summary>
    /// stay_point and vigor_point are merged independently.
    /// </summary>
    public class MsgRestInfoResponseHelper
    {
        public static void Copy(MsgRestInfoResponse dest, MsgRestInfoResponse src)
        {
            dest.stay_point = src.stay_point;
            dest.vigor_point = src.vigor_point;
        }

        /// <summary>
        /// A src with stay_point 10 and vigor_point 0 sets dest.stay_point to 10 and leaves
        /// dest.vigor_point untouched.
        /// </summary>
        public static void Merge(MsgRestInfoResponse dest, MsgRestInfoResponse src)
        {
            if (src.stay_point != default(int))
            {
                dest.stay_point = src.stay_point;
            }
            if (src.vigor_point != default(int))
            {
                dest.vigor_point = src.vigor_point;
            }
        }
    }

    /// <summary>
    /// No fields to move.
    /// </summary>
    public class MsgRestRequestHelper
    {
        public static void Copy(MsgRestRequest dest, MsgRestRequest src)
        {
        }

        public static void Merge(MsgRestRequest dest, MsgRestRequest src)
        {
        }
    }

    public class MsgRestResponseHelper
    {
        public static void Copy(MsgRestResponse dest, MsgRestResponse src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgRestResponse dest, MsgRestResponse src)
        {
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }

    /// <summary>
    /// master_id is an int in this message, so Merge compares it with 0 rather than 0u.
    /// </summary>
    public class MsgMakeWishRequestHelper
    {
        public static void Copy(MsgMakeWishRequest dest, MsgMakeWishRequest src)
        {
            dest.master_id = src.master_id;
        }

        public static void Merge(MsgMakeWishRequest dest, MsgMakeWishRequest src)
        {
            if (src.master_id != default(int))
            {
                dest.master_id = src.master_id;
            }
        }
    }

    public class MsgMakeWishResponseHelper
    {
        public static void Copy(MsgMakeWishResponse dest, MsgMakeWishResponse src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgMakeWishResponse dest, MsgMakeWishResponse src)
        {
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }

    /// <summary>
    /// Same int master_id rule as the make-wish helper.
    /// </summary>
    public class MsgShowWishInfoRequestHelper
    {
        public static void Copy(MsgShowWishInfoRequest dest, MsgShowWishInfoRequest src)
        {
            dest.master_id = src.master_id;
        }

        public static void Merge(MsgShowWishInfoRequest dest, MsgShowWishInfoRequest src)
        {
            if (src.master_id != default(int))
            {
                dest.master_id = src.master_id;
            }
        }
    }

    /// <summary>
    /// Element copier for visit_list. Copy assigns the player_name reference, and because .NET
    /// strings are immutable the two objects cannot affect each other through it.
    /// </summary>
    public class VisitInfoHelper
    {
        public static void Copy(VisitInfo dest, VisitInfo src)
        {
            dest.player_name = src.player_name;
            dest.visit_time = src.visit_time;
            dest.can_be_visited = src.can_be_visited;
            dest.visit_id = src.visit_id;
        }

        public static void Merge(VisitInfo dest, VisitInfo src)
        {
            // String inequality compares by value, so an empty player_name in src is skipped and
            // dest keeps its name.
            if (src.player_name != "")
            {
                dest.player_name = src.player_name;
            }
            if (src.visit_time != default(int))
            {
                dest.visit_time = src.visit_time;
            }
            if (src.can_be_visited != default(int))
            {
                dest.can_be_visited = src.can_be_visited;
            }
            // visit_id is a uint, while visit_time and can_be_visited are ints.
            if (src.visit_id != default(uint))
            {
                dest.visit_id = src.visit_id;
            }
        }
    }

    public class MsgShowWishInfoResponseHelper
    {
        /// <summary>
        /// Sets six scalar fields and rebuilds visit_list from element copies.
        /// </summary>
        public static void Copy(MsgShowWishInfoResponse dest, MsgShowWishInfoResponse src)
        {
            dest.result = src.result;
            dest.master_id = src.master_id;
            dest.level = src.level;
            dest.exp = src.exp;
            dest.finish_flag = src.finish_flag;
            dest.remain_time = src.remain_time;
            // Same list pattern as the furniture response: the list is cleared, then filled with
            // new VisitInfo objects, so dest must not be src.
            dest.visit_list.Clear();
            foreach (VisitInfo elem in src.visit_list)
            {
                VisitInfo newelem = new VisitInfo();
                VisitInfoHelper.Copy(newelem, elem);
                dest.visit_list.Add(newelem);
            }
        }

        /// <summary>
        /// The six scalars follow the nonzero rule; the list does not.
        /// </summary>
        public static void Merge(MsgShowWishInfoResponse dest, MsgShowWishInfoResponse src)
        {
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
            if (src.master_id != default(int))
            {
                dest.master_id = src.master_id;
            }
            if (src.level != default(int))
            {
                dest.level = src.level;
            }
            if (src.exp != default(int))
            {
                dest.exp = src.exp;
            }
            if (src.finish_flag != default(int))
            {
                dest.finish_flag = src.finish_flag;
            }
            if (src.remain_time != default(int))
            {
                dest.remain_time = src.remain_time;
            }
            // visit_list is replaced even when src's list is empty, unlike the scalar fields just
            // above.
            dest.visit_list.Clear();
            foreach (VisitInfo elem in src.visit_list)
            {
                VisitInfo newelem = new VisitInfo();
                VisitInfoHelper.Copy(newelem, elem);
                dest.visit_list.Add(newelem);
            }
        }
    }

}
#pragma warning restore 1591
