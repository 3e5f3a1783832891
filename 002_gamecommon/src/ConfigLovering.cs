/// <summary>
/// Represents a record with an ID, three ints and two strings, each fetched from _lt by key on its
/// first read and cached. Bits 0 to 5 of _mask0 follow declaration order, so with every property
/// read the mask is 63. A setter sets its bit as well, so later gets return the assigned value
/// instead of fetching again.
/// </summary>
public class ConfigLovering : ConfigBase {

    private int _mask0;

    private int _CoinID;
    private int _CoinCount;
    private int _PowerTitle;
    private string _TitleFlag;
    private string _MarryRewardShow;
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
        public int CoinID {
            get {
                // CoinID and CoinCount are fetched under separate keys and bits (1 and 2); nothing
                // here ties the two values together.
                if ((_mask0 >> 1 & 1) == 0) {
                    _mask0 += 2;
                    _CoinID = GetLuaTableValueTemplete<int> (_lt, "CoinID");
                }
                return _CoinID;
            }
            set {
                if ((_mask0 >> 1 & 1) == 0) {
                    _mask0 += 2;
                }
                _CoinID = value;
            }
        }
        public int CoinCount {
            get {
                if ((_mask0 >> 2 & 1) == 0) {
                    _mask0 += 4;
                    _CoinCount = GetLuaTableValueTemplete<int> (_lt, "CoinCount");
                }
                return _CoinCount;
            }
            set {
                if ((_mask0 >> 2 & 1) == 0) {
                    _mask0 += 4;
                }
                _CoinCount = value;
            }
        }
        public int PowerTitle {
            get {
                if ((_mask0 >> 3 & 1) == 0) {
                    _mask0 += 8;
                    _PowerTitle = GetLuaTableValueTemplete<int> (_lt, "PowerTitle");
                }
                return _PowerTitle;
            }
            set {
                if ((_mask0 >> 3 & 1) == 0) {
                    _mask0 += 8;
                }
                _PowerTitle = value;
            }
        }
        public string TitleFlag {
            get {
                // TitleFlag is fetched as a string even though its neighbour PowerTitle is an int,
                // so callers get the raw text.
                if ((_mask0 >> 4 & 1) == 0) {
                    _mask0 += 16;
                    _TitleFlag = GetLuaTableString (_lt, "TitleFlag");
                }
                return _TitleFlag;
            }
            set {
                if ((_mask0 >> 4 & 1) == 0) {
                    _mask0 += 16;
                }
                _TitleFlag = value;
            }
        }
        public string MarryRewardShow {
            get {
                if ((_mask0 >> 5 & 1) == 0) {
                    _mask0 += 32;
                    _MarryRewardShow = GetLuaTableString (_lt, "MarryRewardShow");
                }
                return _MarryRewardShow;
            }
            set {
                if ((_mask0 >> 5 & 1) == 0) {
                    _mask0 += 32;
                }
                _MarryRewardShow = value;
            }
        }
}
