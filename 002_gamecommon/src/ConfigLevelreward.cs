/// <summary>
/// Represents one record with an ID, two ints and five strings, each fetched from _lt on its first
/// read and cached. Bits 0 to 7 of _mask0 track the eight properties in declaration order.
/// MaleItemList and FemaleItemList are kept as the raw strings returned by GetLuaTableString; this
/// class does no splitting or parsing of them. A setter marks its bit, so the assigned value
/// survives later gets.
/// </summary>
public class ConfigLevelreward : ConfigBase {

    /// <summary>
    /// The highest value _mask0 reaches in this class is 255, when all eight bits are set.
    /// </summary>
    private int _mask0;

    private string _Desc;
    private int _Level;
    private int _Amount;
    private string _Background;
    private string _Artistic;
    private string _MaleItemList;
    private string _FemaleItemList;
        public override int ID {
            get {
                if ((_mask0 & 1) == 0) {
                    _mask0++;
                    _ID = GetLuaTableValueTemplete<int> (_lt, "ID");
                }
                return _ID;
            }
            set {
                if ((_mask0 & 1) == 0) {
                    _mask0++;
                }
                _ID = value;
            }
        }
        public string Desc {
            get {
                if ((_mask0 >> 1 & 1) == 0) {
                    _mask0 += 2;
                    _Desc = GetLuaTableString (_lt, "Desc");
                }
                return _Desc;
            }
            set {
                if ((_mask0 >> 1 & 1) == 0) {
                    _mask0 += 2;
                }
                _Desc = value;
            }
        }
        public int Level {
            get {
                // Level (bit 2) and Amount (bit 3) are both fetched as ints and do not depend on
                // each other.
                if ((_mask0 >> 2 & 1) == 0) {
                    _mask0 += 4;
                    _Level = GetLuaTableValueTemplete<int> (_lt, "Level");
                }
                return _Level;
            }
            set {
                if ((_mask0 >> 2 & 1) == 0) {
                    _mask0 += 4;
                }
                _Level = value;
            }
        }
        public int Amount {
            get {
                if ((_mask0 >> 3 & 1) == 0) {
                    _mask0 += 8;
                    _Amount = GetLuaTableValueTemplete<int> (_lt, "Amount");
                }
                return _Amount;
            }
            set {
                if ((_mask0 >> 3 & 1) == 0) {
                    _mask0 += 8;
                }
                _Amount = value;
            }
        }
        public string Background {
            get {
                if ((_mask0 >> 4 & 1) == 0) {
                    _mask0 += 16;
                    _Background = GetLuaTableString (_lt, "Background");
                }
                return _Background;
            }
            set {
                if ((_mask0 >> 4 & 1) == 0) {
                    _mask0 += 16;
                }
                _Background = value;
            }
        }
        public string Artistic {
            get {
                if ((_mask0 >> 5 & 1) == 0) {
                    _mask0 += 32;
                    _Artistic = GetLuaTableString (_lt, "Artistic");
                }
                return _Artistic;
            }
            set {
                if ((_mask0 >> 5 & 1) == 0) {
                    _mask0 += 32;
                }
                _Artistic = value;
            }
        }
        public string MaleItemList {
            get {
                // Bit 6 (64): the string is cached exactly as GetLuaTableString returns it, and
                // any list structure inside it is left for callers to interpret.
                if ((_mask0 >> 6 & 1) == 0) {
                    _mask0 += 64;
                    _MaleItemList = GetLuaTableString (_lt, "MaleItemList");
                }
                return _MaleItemList;
            }
            set {
                if ((_mask0 >> 6 & 1) == 0) {
                    _mask0 += 64;
                }
                _MaleItemList = value;
            }
        }
        public string FemaleItemList {
            get {
                // FemaleItemList is on bit 7 (128), which is why it adds 128 rather than 64 like
                // MaleItemList.
                if ((_mask0 >> 7 & 1) == 0) {
                    _mask0 += 128;
                    _FemaleItemList = GetLuaTableString (_lt, "FemaleItemList");
                }
                return _FemaleItemList;
            }
            set {
                if ((_mask0 >> 7 & 1) == 0) {
                    _mask0 += 128;
                }
                _FemaleItemList = value;
            }
        }
}
