/// <summary>
/// Represents a record with an ID, an int level and two strings. Each is fetched from _lt the first
/// time it is read and kept in a backing field. Bits 0 to 3 of _mask0 record which fields are
/// filled, and setters set those bits too, so assigned values are not refetched.
/// </summary>
public class ConfigLimtask : ConfigBase {

    private int _mask0;

    private int _level;
    private string _shortDes;
    private string _descript;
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
        public int level {
            get {
                if ((_mask0 >> 1 & 1) == 0) {
                    _mask0 += 2;
                    _level = GetLuaTableValueTemplete<int> (_lt, "level");
                }
                return _level;
            }
            set {
                if ((_mask0 >> 1 & 1) == 0) {
                    _mask0 += 2;
                }
                _level = value;
            }
        }
        public string shortDes {
            get {
                // shortDes and descript are separate keys on bits 2 and 3, so reading one never
                // fills the other.
                if ((_mask0 >> 2 & 1) == 0) {
                    _mask0 += 4;
                    _shortDes = GetLuaTableString (_lt, "shortDes");
                }
                return _shortDes;
            }
            set {
                if ((_mask0 >> 2 & 1) == 0) {
                    _mask0 += 4;
                }
                _shortDes = value;
            }
        }
        public string descript {
            get {
                if ((_mask0 >> 3 & 1) == 0) {
                    _mask0 += 8;
                    _descript = GetLuaTableString (_lt, "descript");
                }
                return _descript;
            }
            set {
                if ((_mask0 >> 3 & 1) == 0) {
                    _mask0 += 8;
                }
                _descript = value;
            }
        }
}
