/// <summary>
/// Represents a record with an ID, a title and a start and end level. Each value is fetched from
/// _lt by key on its first read and cached, with bits 0 to 3 of _mask0 marking which values are
/// filled. Setters mark the bit too, so an assigned value is not overwritten by a later fetch.
/// </summary>
public class ConfigLevelpromoteselfmain : ConfigBase {

    private int _mask0;

    private string _title;
    private int _startLv;
    private int _endLv;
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
        public string title {
            get {
                if ((_mask0 >> 1 & 1) == 0) {
                    _mask0 += 2;
                    _title = GetLuaTableString (_lt, "title");
                }
                return _title;
            }
            set {
                if ((_mask0 >> 1 & 1) == 0) {
                    _mask0 += 2;
                }
                _title = value;
            }
        }
        public int startLv {
            get {
                // startLv (bit 2) and endLv (bit 3) are cached independently, and nothing here
                // checks that one is not above the other.
                if ((_mask0 >> 2 & 1) == 0) {
                    _mask0 += 4;
                    _startLv = GetLuaTableValueTemplete<int> (_lt, "startLv");
                }
                return _startLv;
            }
            set {
                if ((_mask0 >> 2 & 1) == 0) {
                    _mask0 += 4;
                }
                _startLv = value;
            }
        }
        public int endLv {
            get {
                if ((_mask0 >> 3 & 1) == 0) {
                    _mask0 += 8;
                    _endLv = GetLuaTableValueTemplete<int> (_lt, "endLv");
                }
                return _endLv;
            }
            set {
                if ((_mask0 >> 3 & 1) == 0) {
                    _mask0 += 8;
                }
                _endLv = value;
            }
        }
}
