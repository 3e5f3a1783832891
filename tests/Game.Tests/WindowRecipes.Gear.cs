using System;
using System.Collections.Generic;
using UnityEngine;

static partial class WindowRecipes
{
    // How the game's callers show these windows (window class name → what to do before/instead of setting visible).
    static partial void AddGear(Dictionary<string, Action<World>> recipes)
    {
        // AllRunesBagPanel: the rune clicked in the bag (uid 3, rune 12, from the player's sync).
        recipes["WndRunesTips"] = w => w.View("WndRunesTips").Show(Rune(w));
        // RuneCatalogueItemView: the rune's config row and the pointer's place.
        recipes["WndSmallRuneTip"] = w => w.View("WndSmallRuneTip").Show(Config(w, "ConfigRune", 12), Vector2.zero);
        // Inlay_StoneItem: a gem (system 1) for hole 0 of equip part 3, to inlay (1).
        recipes["WndStoneOperate"] = w => ShowThroughUi(w, "WndStoneOperate", 1, 3, 0, 1);
        // Inlay_StoneItem: a gem (system 1) and the inlaid stone (gem 40001 in hole 0).
        recipes["WndStoneUpgrade"] = w => { dynamic stone = w.Msg("StoneInfo"); stone.item_id = 40001; ShowThroughUi(w, "WndStoneUpgrade", 1, stone); };
        // MountEquipEnchantingView's add button with no gem in the bag (part -1), and its gem icon (the grid's ghost).
        recipes["WndMountEquipEnchantingOperate"] = w => ShowThroughUi(w, "WndMountEquipEnchantingOperate", -1, 0);
        recipes["WndMountEquipEnchantingUpgrade"] = w => { dynamic ghost = w.Msg("MountEquipGridGhost"); ghost.item_id = 20001; ShowThroughUi(w, "WndMountEquipEnchantingUpgrade", 0, ghost); };
        // PetNewEquipEnchantingCell: the same for the pet's equipment.
        recipes["WndPetNewEquipEnchantingOperate"] = w => ShowThroughUi(w, "WndPetNewEquipEnchantingOperate", -1, 0);
        recipes["WndPetNewEquipEnchantingUpgrade"] = w => { dynamic ghost = w.Msg("PetEquipGridGhost"); ghost.item_id = 20001; ShowThroughUi(w, "WndPetNewEquipEnchantingUpgrade", 0, ghost); };
        // The main city's equipment icon, once the server's sync holds the worn parts' grids (part 1's here).
        recipes["WndEquip"] = w =>
        {
            GearAndGrowthJobsTests.Sync(w, "syncselfset.equip_sync_data.equipgriddata", GearAndGrowthJobsTests.Entry(w, 0, w.Msg("EquipGridData")));
            EngineLoop.Run(0.5f);
            Show(w, "WndEquip");
        };
        // WndFormation's level-up button: the formation (1) the player holds.
        recipes["WndFormationLevUp"] = w =>
        {
            dynamic formation = w.Msg("FormaitonStruct");
            formation.formation_id = 1;
            GearAndGrowthJobsTests.Sync(w, "player.formation_data.formationlist", GearAndGrowthJobsTests.Entry(w, 1, formation));
            EngineLoop.Run(0.5f);
            w.View("WndFormationLevUp").Show(1);
        };
    }

    /// <summary>Rune uid 3 (rune 12) as the player's sync brings it into the rune model.</summary>
    static dynamic Rune(World w)
    {
        dynamic rune = w.Msg("RuneStruct");
        rune.rune_id = 12;
        rune.level = 1;
        GearAndGrowthJobsTests.Sync(w, "player.rune_data.runedatalist", GearAndGrowthJobsTests.Entry(w, 3, rune));
        dynamic model = w.Model("RuneModel");
        EngineLoop.RunUntil(() => model.getRuneItemInfoDic.ContainsKey(3), 10);
        return model.getRuneItemInfoDic[3];
    }

    static dynamic Config(World w, string table, int id)
        => w.Type("ConfigManager").GetMethod("GetConfig", new[] { typeof(int) }).MakeGenericMethod(w.Type(table)).Invoke(null, new object[] { id });
}
