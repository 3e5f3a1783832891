namespace td
{
    /// <summary>
    /// ConfigConstconfig row ids of the wedding. The ids are config numbers that nothing in the client
    /// confirms; they are numbered here from 9101.
    /// </summary>
    public enum ConstconfigTypes
    {
        weddingInviteFreeNum = 9101,
        weddingInviteConsumeSil = 9102,
        weddingFireworksConsume = 9103,
        weddingWineReward = 9104,
        weddingInfoReqInterval = 9105,
        uweddingWineRewardLimit = 9106,
        weddingInitiativeFireworksNum = 9107,
    }
}
