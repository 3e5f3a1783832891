using System.IO;
using game_common.net_msg;
using ProtoBuf;
using ProtoBuf.Meta;
using Xunit;

// The bag as the program fills it: the self player's synced inventory placed by ItemRoom (BagModel.Pack).
public class BagTests
{
    static BagGrid Grid(int index, int itemid, int num)
    {
        var g = new BagGrid();
        g.index = index;
        g.itemid = itemid;
        g.num = num;
        return g;
    }

    /// <summary>A delta of the bag's grids as the server sends it (SyncMap: not full, then add-or-modify entries).</summary>
    static ProtoReader Delta(params BagGrid[] grids)
    {
        var ms = new MemoryStream();
        var w = new ProtoWriter(ms, RuntimeTypeModel.Default, null);
        ProtoWriter.WriteFieldHeader(1, WireType.String, w);   // baggrids
        var map = ProtoWriter.StartSubItem(null, w);
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, w);
        ProtoWriter.WriteBoolean(false, w);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, w);
        ProtoWriter.WriteUInt32((uint)grids.Length, w);
        foreach (var g in grids)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, w);
            ProtoWriter.WriteBoolean(true, w);
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, w);
            ProtoWriter.WriteInt32(g.index, w);
            ProtoWriter.WriteFieldHeader(2, WireType.String, w);
            var t = ProtoWriter.StartSubItem(null, w);
            g.Write(w);
            ProtoWriter.EndSubItem(t, w);
        }
        ProtoWriter.EndSubItem(map, w);
        w.Close();
        ms.Position = 0;
        return new ProtoReader(ms, RuntimeTypeModel.Default, null);
    }

    [Fact]
    public void BagPlacesStacksByGridAndASyncedGridUpdatesItsStackInPlace()
    {
        ScriptTests.Rows("ConfigItemconsume", "[20003] = { ID = 20003, Name = 'Potion', Type = 3, Quality = 1 }, [20002] = { ID = 20002, Name = 'Ore', Type = 2, Quality = 2 }");
        // RoleModel's sync listeners as ModelManager.Init registers them (a start torn down by another test drops them).
        (ModelManager.Get<RoleModel>() ?? new RoleModel()).Init();
        ItemRoom pack = (ModelManager.Get<BagModel>() ?? new BagModel()).Pack;

        // The server's bag: 4 slots; two stacks of potions, an empty grid, ore; a grid past the size.
        var bag = new SyncBagInventory();
        bag.initsize = 4;
        bag.baggrids = new SyncMap();
        bag.baggrids.AddKeyValue(0, Grid(0, 20003, 5));
        bag.baggrids.AddKeyValue(1, Grid(1, 20003, 3));
        bag.baggrids.AddKeyValue(2, Grid(2, 0, 0));
        bag.baggrids.AddKeyValue(3, Grid(3, 20002, 1));
        bag.baggrids.AddKeyValue(4, Grid(4, 20002, 9));
        var self = new ScenePlayer();
        self.playerid = RoleModel.PlayerId;
        self.syncselfset = new SyncSelfPlayerData();
        self.syncselfset.bagdata = bag;
        EventManager.Send(EventEnum.addSyncObj, self);

        pack.Init();

        Assert.Equal(4, pack.RoomSize);
        Assert.Equal(5, pack.GetItem(0).count);
        Assert.Equal(3, pack.GetItem(1).count);
        Assert.Null(pack.GetItem(2));
        Assert.Equal(8, pack.NumOf(20003));
        Assert.Equal(1, pack.NumOf(20002));

        // The potion stack in grid 0 grows to 20; ore is put into the empty grid 2.
        bag.SyncReadFromStream(Delta(Grid(0, 20003, 20), Grid(2, 20002, 4)));

        Assert.Equal(20003, pack.GetItem(0).templateId);
        Assert.Equal(20, pack.GetItem(0).count);
        Assert.Equal(4, pack.GetItem(2).count);
        Assert.Equal(23, pack.NumOf(20003));
        Assert.Equal(5, pack.NumOf(20002));
    }

    [Fact]
    public void GridsGatheredForABigTypeStopOnceTheFirstItemCoversTheNeed()
    {
        ScriptTests.Rows("ConfigItemconsume", "[20003] = { ID = 20003, Name = 'Potion', Type = 3, Quality = 1 }, [20002] = { ID = 20002, Name = 'Ore', Type = 2, Quality = 2 }");
        ScriptTests.Rows("ConfigBigtypeitem", "[70001] = { ID = 70001, Name = 'Stuff', ItemList = { 20003, 20002 } }");
        (ModelManager.Get<RoleModel>() ?? new RoleModel()).Init();
        // A bag room of its own, as BagModel makes it: the model's room may hold another test's bag already.
        var pack = new ItemRoom(ModelConst.Room_Type_Bag);

        // The server's bag: potions in grid 0, ore in grid 1, both items of the big type.
        var bag = new SyncBagInventory();
        bag.initsize = 2;
        bag.baggrids = new SyncMap();
        bag.baggrids.AddKeyValue(0, Grid(0, 20003, 5));
        bag.baggrids.AddKeyValue(1, Grid(1, 20002, 4));
        var self = new ScenePlayer();
        self.playerid = RoleModel.PlayerId;
        self.syncselfset = new SyncSelfPlayerData();
        self.syncselfset.bagdata = bag;
        EventManager.Send(EventEnum.addSyncObj, self);
        pack.Init();

        // Three are needed: the potions alone hold them, so the ore's grid is not taken.
        Assert.Equal(new[] { 0 }, pack.GetNumOfItemGridsByBigType(70001, 3).ToArray());
        // Seven need both.
        Assert.Equal(new[] { 0, 1 }, pack.GetNumOfItemGridsByBigType(70001, 7).ToArray());
    }
}
