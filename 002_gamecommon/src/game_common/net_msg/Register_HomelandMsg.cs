/*
 * Registers each homeland message type with MsgFactory against a numeric id, in request and
 * response order. For every message class that sets its own MsgId in a constructor, the id used
 * here equals that constructor's value; for example, MsgAdjustHouseRequest uses 73628450 in both
 * places. Changing an id on one side only breaks that pairing. FurnitureInfo and VisitInfo are
 * registered the same way, between the request and response they appear next to.
 */
namespace game_common.net_msg
{
    using ProtoBuf.Net;
    using System;    public class HomelandMsg_register
    {
        /// <summary>
        /// Each call passes a type and an id to RegCreator, one call per type and 54 calls in all.
        /// The ids are all distinct, so no two types share one.
        /// </summary>
        public static void Register()
        {
            // This id and 332642463 below are the ones the MsgShowHomeLandRequest and
            // MsgShowHomeLandResponse constructors set.
            MsgFactory.RegCreator<MsgShowHomeLandRequest>(2446026336u);
            MsgFactory.RegCreator<MsgShowHomeLandResponse>(332642463u);
            MsgFactory.RegCreator<MsgCreateHouseRequest>(4252661341u);
            MsgFactory.RegCreator<MsgCreateHouseResponse>(1272399262u);
            // MsgShowHouseRequest has an empty body, so this id alone identifies it on the wire.
            MsgFactory.RegCreator<MsgShowHouseRequest>(2661618412u);
            MsgFactory.RegCreator<MsgShowHouseResponse>(4157741536u);
            MsgFactory.RegCreator<MsgEnterHouseRequest>(2501673194u);
            MsgFactory.RegCreator<MsgEnterHouseResponse>(515507527u);
            // These four registrations cover the adjust and lock pairs, whose constructors set
            // 73628450, 2341744702, 1763822174 and 3528085400 respectively.
            MsgFactory.RegCreator<MsgAdjustHouseRequest>(73628450u);
            MsgFactory.RegCreator<MsgAdjustHouseResponse>(2341744702u);
            MsgFactory.RegCreator<MsgLockHouseRequest>(1763822174u);
            MsgFactory.RegCreator<MsgLockHouseResponse>(3528085400u);
            MsgFactory.RegCreator<MsgShowHouseFurnitureRequest>(2203719108u);
            // Registered between the furniture request and response with its own id, in the same
            // way as the message types.
            MsgFactory.RegCreator<FurnitureInfo>(3163935685u);
            MsgFactory.RegCreator<MsgShowHouseFurnitureResponse>(3262795293u);
            MsgFactory.RegCreator<MsgPutFurnitureRequest>(1907207866u);
            MsgFactory.RegCreator<MsgPutFurnitureResponse>(1966466461u);
            MsgFactory.RegCreator<MsgTakeFurnitureRequest>(1020561989u);
            MsgFactory.RegCreator<MsgTakeFurnitureResponse>(1484419892u);
            MsgFactory.RegCreator<MsgTakeAllFurnitureRequest>(2545754623u);
            MsgFactory.RegCreator<MsgTakeAllFurnitureResponse>(1936015373u);
            MsgFactory.RegCreator<MsgRemoveFurnitureRequest>(1672731924u);
            MsgFactory.RegCreator<MsgRemoveFurnitureResponse>(1145664769u);
            MsgFactory.RegCreator<MsgSaveHouseDepRequest>(1569234353u);
            MsgFactory.RegCreator<MsgSaveHouseDepResponse>(3804961062u);
            MsgFactory.RegCreator<MsgTakeHouseDepRequest>(307834005u);
            MsgFactory.RegCreator<MsgTakeHouseDepResponse>(3733400646u);
            MsgFactory.RegCreator<MsgArrangeHouseDepRequest>(1251061659u);
            MsgFactory.RegCreator<MsgArrangeHouseDepResponse>(963103170u);
            MsgFactory.RegCreator<MsgFeedPetRequest>(237319505u);
            MsgFactory.RegCreator<MsgFeedPetResponse>(1116886774u);
            MsgFactory.RegCreator<MsgTrainPetRequest>(1594997371u);
            MsgFactory.RegCreator<MsgTrainPetResponse>(2574822319u);
            MsgFactory.RegCreator<MsgCookRequest>(801715195u);
            MsgFactory.RegCreator<MsgCookResponse>(1957752838u);
            MsgFactory.RegCreator<MsgRestInfoRequest>(4189667009u);
            MsgFactory.RegCreator<MsgRestInfoResponse>(2993314233u);
            MsgFactory.RegCreator<MsgRestRequest>(3103533787u);
            MsgFactory.RegCreator<MsgRestResponse>(1330243031u);
            MsgFactory.RegCreator<MsgMakeWishRequest>(2072560575u);
            MsgFactory.RegCreator<MsgMakeWishResponse>(89470079u);
            MsgFactory.RegCreator<MsgShowWishInfoRequest>(3477312257u);
            // Registered with its own id between the wish-info request and response.
            MsgFactory.RegCreator<VisitInfo>(4043419053u);
            MsgFactory.RegCreator<MsgShowWishInfoResponse>(691560868u);
            MsgFactory.RegCreator<MsgGetWishLevelRewardRequest>(2229921766u);
            MsgFactory.RegCreator<MsgGetWishLevelRewardRepsonse>(3593057397u);
            // These two requests are registered with no matching response type in this list.
            MsgFactory.RegCreator<MsgMovePetToHousePetDepRequest>(2588859076u);
            MsgFactory.RegCreator<MsgMovePetToNormalPetDepRequest>(916963343u);
            MsgFactory.RegCreator<MsgShowLockFurnitureMoveRequest>(2380231697u);
            MsgFactory.RegCreator<MsgShowLockFurnitureMoveResponse>(885910823u);
            // The lock-furniture-move request likewise has no response entry here, unlike the
            // show-lock request above it.
            MsgFactory.RegCreator<MsgLockFurnitureMoveRequest>(2186543823u);
            MsgFactory.RegCreator<MsgGetPropertyRequest>(1673328225u);
            MsgFactory.RegCreator<MsgGetPropertyResponse>(1680277401u);
        }
    }
}
