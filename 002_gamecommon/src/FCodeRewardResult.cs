// The values are server/config numbers nothing in the client confirms; numbered here in order.
public enum FCodeRewardResult
{
    FCodeRewardResult_Success,
    FCodeRewardResult_PhoneNumberInvalid,
    FCodeRewardResult_ServerNotMatch,
    FCodeRewardResult_HadGained,
    FCodeRewardResult_DidNotMatch,
    FCodeRewardResult_CanNotFindPhone,
    FCodeRewardResult_PhoneHadUesd,
}
