/// <summary>
/// Represents one record with an ID, five strings and two ints, each read from _lt by key the first
/// time it is read and cached afterwards. Bits 0 through 7 of _mask0 record which fields are
/// filled, in declaration order from ID up to Desc. Strings are fetched with GetLuaTableString and
/// ints with GetLuaTableValueTemplete&lt;int&gt;. Assigning a property sets its bit as well, so no
/// later get goes back to _lt for that field.
/// </summary>
public class ConfigLevelpromoteself : ConfigBase {

    /// <summary>
    /// Bit n is set once the n-th property in declaration order (ID is bit 0) has been fetched or
    /// assigned; the adds below assume each bit is added at most once.
    /// </summary>
    private int _mask0;

    private string _icon;
    private string _title;
    private string _content;
    private string _operation;
    private int _level;
    private int _ActivityID;
    private string _Desc;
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
        public string icon {
            get {
                // Only the icon bit is tested, so reading icon never fetches title or any other
                // field.
                if ((_mask0 >> 1 & 1) == 0) {
                    _mask0 += 2;
                    _icon = GetLuaTableString (_lt, "icon");
                }
                return _icon;
            }
            set {
                if ((_mask0 >> 1 & 1) == 0) {
                    _mask0 += 2;
                }
                _icon = value;
            }
        }
        public string title {
            get {
                if ((_mask0 >> 2 & 1) == 0) {
                    _mask0 += 4;
                    _title = GetLuaTableString (_lt, "title");
                }
                return _title;
            }
            set {
                if ((_mask0 >> 2 & 1) == 0) {
                    _mask0 += 4;
                }
                _title = value;
            }
        }
        public string content {
            get {
                if ((_mask0 >> 3 & 1) == 0) {
                    _mask0 += 8;
                    _content = GetLuaTableString (_lt, "content");
                }
                return _content;
            }
            set {
                if ((_mask0 >> 3 & 1) == 0) {
                    _mask0 += 8;
                }
                _content = value;
            }
        }
        public string operation {
            get {
                if ((_mask0 >> 4 & 1) == 0) {
                    _mask0 += 16;
                    _operation = GetLuaTableString (_lt, "operation");
                }
                return _operation;
            }
            set {
                if ((_mask0 >> 4 & 1) == 0) {
                    _mask0 += 16;
                }
                _operation = value;
            }
        }
        public int level {
            get {
                // level sits on bit 5 (32) and is fetched as an int, unlike the string fields
                // around it.
                if ((_mask0 >> 5 & 1) == 0) {
                    _mask0 += 32;
                    _level = GetLuaTableValueTemplete<int> (_lt, "level");
                }
                return _level;
            }
            set {
                if ((_mask0 >> 5 & 1) == 0) {
                    _mask0 += 32;
                }
                _level = value;
            }
        }
        public int ActivityID {
            get {
                if ((_mask0 >> 6 & 1) == 0) {
                    _mask0 += 64;
                    _ActivityID = GetLuaTableValueTemplete<int> (_lt, "ActivityID");
                }
                return _ActivityID;
            }
            set {
                if ((_mask0 >> 6 & 1) == 0) {
                    _mask0 += 64;
                }
                _ActivityID = value;
            }
        }
        public string Desc {
            get {
                // Desc uses the highest bit here. For example, if only title and level have been
                // read, _mask0 is 4 + 32 = 36; reading Desc finds (36 >> 7) & 1 = 0 and raises
                // _mask0 to 164.
                if ((_mask0 >> 7 & 1) == 0) {
                    _mask0 += 128;
                    _Desc = GetLuaTableString (_lt, "Desc");
                }
                return _Desc;
            }
            set {
                if ((_mask0 >> 7 & 1) == 0) {
                    _mask0 += 128;
                }
                _Desc = value;
            }
        }
}
