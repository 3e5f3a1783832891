/*
 * Holds one page of auction items with paging counts, a sub-type and a selected index.
 */
using game_common.net_msg;
using System.Collections.Generic;
using game_common;
using BRIBETEC;

public class AuctionReceiveInfo {
    public List<game_common.net_msg.AuctionItem> list;
    public int page;
    public int allPage;
    public int subType;
    public int selectIndex;
}
