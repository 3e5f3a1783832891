/*
 * Exposes one configuration record whose fields are read from the base class's _lt by string key
 * the first time each is needed, then cached in private fields. Each property owns one bit of
 * _mask0, from ID on bit 0 and KunId on bit 1 through UnlockSkill on bit 7. A getter whose bit is
 * clear sets the bit and fetches its value once; later gets return the cached field. A setter sets
 * the same bit, so a value assigned in code is not replaced by a later fetch. Scalars come from
 * GetLuaTableValueTemplete, the nested lists from GetLuaTable2DListTemplete, and SkillList from
 * GetLuaTable1DListTemplete.
 */
using System.Collections.Generic;
public class ConfigKunstar : ConfigBase {

    /// <summary>
    /// Flag word with one bit per property; a set bit means that backing field already holds a
    /// fetched or assigned value, and zero means nothing has been read or set yet.
    /// </summary>
    private int _mask0;

    private int _KunId;
    private int _StarLevel;
    private List<List<int>> _AttributeList;
    private List<List<int>> _StarUpCost;
    private int _RankLimit;
    private List<int> _SkillList;
    private int _UnlockSkill;
        public override int ID {
            get {
                // Adding to _mask0 only after this test finds the bit clear has the same effect as
                // setting that bit. For example, with _mask0 at 6, bit 0 is clear and ++ gives 7,
                // leaving the other flags alone. Adding without the test would carry into the next
                // bit.
                if ((_mask0 & 1) == 0) {
                    _mask0++;
                    _ID = GetLuaTableValueTemplete<int> (_lt, "ID");
                }
                return _ID;
            }
            set {
                // Setting the flag here stops a later get from fetching ID again and overwriting
                // the value assigned below.
                if ((_mask0 & 1) == 0) {
                    _mask0++;
                }
                _ID = value;
            }
        }
        public int KunId {
            get {
                if ((_mask0 >> 1 & 1) == 0) {
                    _mask0 += 2;
                    _KunId = GetLuaTableValueTemplete<int> (_lt, "KunId");
                }
                return _KunId;
            }
            set {
                if ((_mask0 >> 1 & 1) == 0) {
                    _mask0 += 2;
                }
                _KunId = value;
            }
        }
        public int StarLevel {
            get {
                if ((_mask0 >> 2 & 1) == 0) {
                    _mask0 += 4;
                    _StarLevel = GetLuaTableValueTemplete<int> (_lt, "StarLevel");
                }
                return _StarLevel;
            }
            set {
                if ((_mask0 >> 2 & 1) == 0) {
                    _mask0 += 4;
                }
                _StarLevel = value;
            }
        }
        public List<List<int>> AttributeList {
            get {
                // Bit 3, worth 8: once it is set, this getter returns the same list reference
                // every time. Changes a caller makes to that list are seen by later reads of
                // AttributeList on this instance.
                if ((_mask0 >> 3 & 1) == 0) {
                    _mask0 += 8;
                    _AttributeList = GetLuaTable2DListTemplete<int> (_lt, "AttributeList");
                }
                return _AttributeList;
            }
            set {
                if ((_mask0 >> 3 & 1) == 0) {
                    _mask0 += 8;
                }
                _AttributeList = value;
            }
        }
        public List<List<int>> StarUpCost {
            get {
                if ((_mask0 >> 4 & 1) == 0) {
                    _mask0 += 16;
                    _StarUpCost = GetLuaTable2DListTemplete<int> (_lt, "StarUpCost");
                }
                return _StarUpCost;
            }
            set {
                if ((_mask0 >> 4 & 1) == 0) {
                    _mask0 += 16;
                }
                _StarUpCost = value;
            }
        }
        public int RankLimit {
            get {
                if ((_mask0 >> 5 & 1) == 0) {
                    _mask0 += 32;
                    _RankLimit = GetLuaTableValueTemplete<int> (_lt, "RankLimit");
                }
                return _RankLimit;
            }
            set {
                if ((_mask0 >> 5 & 1) == 0) {
                    _mask0 += 32;
                }
                _RankLimit = value;
            }
        }
        public List<int> SkillList {
            get {
                if ((_mask0 >> 6 & 1) == 0) {
                    _mask0 += 64;
                    // SkillList is the only property here that is fetched as a flat list rather
                    // than as a list of lists.
                    _SkillList = GetLuaTable1DListTemplete<int> (_lt, "SkillList");
                }
                return _SkillList;
            }
            set {
                if ((_mask0 >> 6 & 1) == 0) {
                    _mask0 += 64;
                }
                _SkillList = value;
            }
        }
        public int UnlockSkill {
            get {
                if ((_mask0 >> 7 & 1) == 0) {
                    _mask0 += 128;
                    _UnlockSkill = GetLuaTableValueTemplete<int> (_lt, "UnlockSkill");
                }
                return _UnlockSkill;
            }
            set {
                if ((_mask0 >> 7 & 1) == 0) {
                    _mask0 += 128;
                }
                _UnlockSkill = value;
            }
        }
}
