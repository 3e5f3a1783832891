/*
 * Registers the message types with MsgFactory, pairing each type with a numeric id through
 * RegCreator. For the types whose constructors appear in these files, the id given here equals the
 * MsgId that the constructor sets, so changing one side without the other breaks the pairing.
 */
using ProtoBuf;
namespace game_common.net_msg
{
public class Pay_register
{
public static void Register()
{
		// The generic argument picks the class, and the cast keeps the id an unsigned 32-bit
		// value, which matters because several ids here, such as 4221234839, exceed int.MaxValue.
		MsgFactory.RegCreator<MsgRequestPayAct>((uint)469266421);
		MsgFactory.RegCreator<MsgResponsePayAct>((uint)4221234839);
		MsgFactory.RegCreator<MsgResponsePay>((uint)2449031066);
		MsgFactory.RegCreator<MsgRequestReceiveTotalPayAward>((uint)1287589447);
		MsgFactory.RegCreator<MsgRequestReceivePayCardAward>((uint)2341899107);
		MsgFactory.RegCreator<MsgRequestReceiveBuyGrowthFundAward>((uint)43197484);
		MsgFactory.RegCreator<WeekDayTotalPay>((uint)4238458036);
		MsgFactory.RegCreator<MsgRequestWeekDayTotalPay>((uint)2970978858);
		MsgFactory.RegCreator<MsgResponseWeekDayTotalPay>((uint)1451024386);
		MsgFactory.RegCreator<MsgRequestTakeWeekDayTotalPay>((uint)1955102158);
		MsgFactory.RegCreator<MsgResponseTakeWeekDayTotalPay>((uint)3726578652);
		MsgFactory.RegCreator<MsgRequestDailyTotalPay>((uint)214650496);
		MsgFactory.RegCreator<MsgResponseDailyTotalPay>((uint)4035162404);
		MsgFactory.RegCreator<MsgRequestTakeDailyTotalPay>((uint)3268435185);
		MsgFactory.RegCreator<MsgResponseTakeDailyTotalPay>((uint)854236532);
		MsgFactory.RegCreator<MsgRequestGoldBuyPayProduct>((uint)650740766);
		MsgFactory.RegCreator<MsgResponseGoldBuyPayProduct>((uint)3606267291);
		MsgFactory.RegCreator<MsgRequestRyPayInfo>((uint)1168041864);
}
}
}
