/*
 * Keeps static, per-role fight statistics for the scene: damage dealt, damage taken, healing, and
 * a combined defend table, plus a separate ranking list for rare animals. Parse reads a player's
 * fight census and overwrites each role's entry in damageMap, hurtMap and cureMap. It then
 * rebuilds defendMap from scratch by summing the hurt and cure entries per role id. DamageList and
 * DefendList turn those maps into reused lists sorted highest value first. All state is static and
 * lasts until cleared; Clear leaves the rare list alone, and ClearRareAnimals empties it.
 */
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;

/// <summary>
/// One row of a statistics table: value is the ranked figure, playerId is the role id used as the
/// dictionary key, and masteruid is copied from the role's masterId.
/// </summary>
public class DamageInfoData {
    public bool isSelf;
    public string name;

    public double value;
    public uint playerId;
    public uint masteruid;
}

public static class PlayerDamageInfo {
    /// <summary>
    /// Created lazily by ParseRareAnimals, so RareAnimalsList returns null until that has run once.
    /// </summary>
    static List<DamageInfoData> _rareAnimalsDamageInfoDataList;
    public static List<DamageInfoData> RareAnimalsList {
        get { return _rareAnimalsDamageInfoDataList; }
    }

    static Dictionary<uint, DamageInfoData> damageMap = new Dictionary<uint, DamageInfoData>();
    static Dictionary<uint, DamageInfoData> hurtMap = new Dictionary<uint, DamageInfoData>();
    static Dictionary<uint, DamageInfoData> cureMap = new Dictionary<uint, DamageInfoData>();
    /// <summary>
    /// Cleared and rebuilt on each Parse that finds census data, so its values do not pile up
    /// across calls.
    /// </summary>
    static Dictionary<uint, DamageInfoData> defendMap = new Dictionary<uint, DamageInfoData>();
    static public List<DamageInfoData> DamageList {
        get {
            // The same list instance is returned on every access and refilled here, so a caller
            // that keeps the reference sees it change on the next read.
            damageList.Clear();
            var enumerator = damageMap.GetEnumerator();
            while (enumerator.MoveNext()) {
                damageList.Add(enumerator.Current.Value);
            }

            damageList.Sort(Sort);
            return damageList;
        }
    }

    public static List<DamageInfoData> DefendList {
        get {
            defendList.Clear();
            var enumerator = defendMap.GetEnumerator();
            while (enumerator.MoveNext()) {
                defendList.Add(enumerator.Current.Value);
            }

            defendList.Sort(Sort);
            return defendList;
        }
    }

    static int Sort(DamageInfoData a, DamageInfoData b) {
        // Compares b to a to get descending order: values 30 and 80 sort as 80, 30.
        return b.value.CompareTo(a.value);
    }

    static List<DamageInfoData> damageList = new List<DamageInfoData>();
    static List<DamageInfoData> defendList = new List<DamageInfoData>();

    public static void ParseRareAnimals() {
        if (_rareAnimalsDamageInfoDataList == null) {
            _rareAnimalsDamageInfoDataList = new List<DamageInfoData>();
        }
        
        RareAnimalsModel rareModel = ModelManager.Get<RareAnimalsModel>();
        List<RareRank> hurtRank = rareModel._rareRankList;
        
        for (int i = 0; i < hurtRank.Count; i++) {
            DamageInfoData infoData = null;
            // Reuses existing row objects by index instead of allocating, so updating 3 rows from
            // a 3-entry ranking creates nothing new.
            if (i < _rareAnimalsDamageInfoDataList.Count) {
                infoData = _rareAnimalsDamageInfoDataList[i];
            } else {
                infoData = new DamageInfoData();
                _rareAnimalsDamageInfoDataList.Add(infoData);
            }

            RareRank rareRank = hurtRank[i];
            infoData.name = rareRank.leader_name;
            infoData.value = rareRank.hurt;
        }
        
        // Trims rows left over from a longer earlier ranking, walking backwards so removals don't
        // shift indexes still to visit: 5 old rows and 3 ranks remove index 4, then 3.
        for (int i = _rareAnimalsDamageInfoDataList.Count - 1; i >= hurtRank.Count; i--) {
            _rareAnimalsDamageInfoDataList.RemoveAt(i);
        }
    }

    public static void ClearRareAnimals() {
        if (_rareAnimalsDamageInfoDataList != null) {
            _rareAnimalsDamageInfoDataList.Clear();
        }
    }

    public static void Parse(RolePlayerBase player) {
        // Evaluated before the null check, but the is test yields false for null, so this line
        // cannot throw.
        bool isSelf = player is RoleSelf;
        if (player == null || player.RoleBaseData == null || player.RoleBaseData.SyncData == null) {
            return;
        }

        ScenePlayerFightDataCensus data = player.RoleBaseData.SyncData.fight_data_census;
        if (data != null) {
            // Own and partner figures are written before defendMap is rebuilt, so the rebuild sees
            // this player's latest values.
            ParsePlayer(player._id, data, isSelf);
            ParseParner(data, isSelf);
            defendMap.Clear();

            var hurtIt = hurtMap.GetEnumerator();
            while (hurtIt.MoveNext()) {
                // isAdd is true, so a role id present in both maps ends up with hurt plus cure:
                // hurt 100 and cure 40 for id 5 give a defend value of 140.
                EnDefendMap(ref defendMap, hurtIt.Current.Key, hurtIt.Current.Value.value, hurtIt.Current.Value.name,
                    true,
                    hurtIt.Current.Value.isSelf, hurtIt.Current.Value.masteruid);
            }

            var cureIt = cureMap.GetEnumerator();
            while (cureIt.MoveNext()) {
                EnDefendMap(ref defendMap, cureIt.Current.Key, cureIt.Current.Value.value, cureIt.Current.Value.name,
                    true,
                    cureIt.Current.Value.isSelf, cureIt.Current.Value.masteruid);
            }
        }
    }

    static void ParsePlayer(uint id, ScenePlayerFightDataCensus data, bool isSelf) {
        // isAdd is false, so each call replaces the stored figure with the current census figure
        // rather than adding to it.
        EnMap(ref damageMap, id, data.player_hurt, false, isSelf);
        EnMap(ref hurtMap, id, data.player_hurted, false, isSelf);
        EnMap(ref cureMap, id, data.player_cure, false, isSelf);
    }

    static void ParseParner(ScenePlayerFightDataCensus data, bool isSelf) {
        if (data.attendanthurts != null) {
            var it = data.attendanthurts.GetMapIEnumerator();
            while (it.MoveNext()) {
                EnMap(ref damageMap, (uint) it.Current.Key, (double) it.Current.Value, false, isSelf);
            }
        }

        if (data.attendanthurteds != null) {
            var it = data.attendanthurteds.GetMapIEnumerator();
            while (it.MoveNext()) {
                EnMap(ref hurtMap, (uint) it.Current.Key, (double) it.Current.Value, false, isSelf);
            }
        }

        if (data.attendantcures != null) {
            var it = data.attendantcures.GetMapIEnumerator();
            while (it.MoveNext()) {
                EnMap(ref cureMap, (uint) it.Current.Key, (double) it.Current.Value, false, isSelf);
            }
        }
    }

    static void ParsePet(ScenePlayerFightDataCensus data, bool isSelf) {
        if (data.pethurts != null) {
            var it = data.pethurts.GetMapIEnumerator();
            while (it.MoveNext()) {
                EnMap(ref damageMap, (uint) it.Current.Key, (double) it.Current.Value, false, isSelf);
            }
        }

        if (data.pethurteds != null) {
            var it = data.pethurteds.GetMapIEnumerator();
            while (it.MoveNext()) {
                EnMap(ref hurtMap, (uint) it.Current.Key, (double) it.Current.Value, false, isSelf);
            }
        }

        if (data.petcures != null) {
            var it = data.petcures.GetMapIEnumerator();
            while (it.MoveNext()) {
                EnMap(ref cureMap, (uint) it.Current.Key, (double) it.Current.Value, false, isSelf);
            }
        }
    }

    static void EnMap(ref Dictionary<uint, DamageInfoData> map, uint key, double value, bool isAdd = false,
        bool isSelf = false) {
        if (map.ContainsKey(key)) {
            if (isAdd) {
                map[key].value += value;
            } else {
                map[key].value = value;
            }
        } else {
            // A new entry needs the role to be found in RoleControl for its name and masterId; if
            // the lookup returns null, the value is dropped and the id is tried again on the next
            // call.
            RoleBase role = ControlManager.Get<RoleControl>().GetRole<RoleBase>(key);
            if (role != null) {
                DamageInfoData data = new DamageInfoData();
                data.name = role.RoleBaseData._name;
                data.value = value;
                data.isSelf = isSelf;
                data.playerId = key;
                data.masteruid = role.RoleBaseData.masterId;
                map.Add(key, data);
            }
        }
    }

    private static void EnDefendMap(ref Dictionary<uint, DamageInfoData> map, uint key, double value, string name,
        bool isAdd = false,
        bool isSelf = false, uint masteruid = 0) {
        // Same update rule as EnMap, but name and masteruid come from the caller instead of a role
        // lookup, so entries are created even when no role is found.
        if (map.ContainsKey(key)) {
            if (isAdd) {
                map[key].value += value;
            } else {
                map[key].value = value;
            }
        } else {
            DamageInfoData data = new DamageInfoData();
            data.name = name;
            data.value = value;
            data.isSelf = isSelf;
            data.playerId = key;
            data.masteruid = masteruid;
            map.Add(key, data);
        }
    }

    public static void Clear() {
        // Empties the fight tables and their sorted lists, but not the rare-animal list.
        damageMap.Clear();
        hurtMap.Clear();
        cureMap.Clear();
        defendMap.Clear();
        damageList.Clear();
        defendList.Clear();
    }
}
