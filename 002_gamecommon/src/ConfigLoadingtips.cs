/// <summary>
/// Represents a record with an ID and one tips string, each fetched from _lt on its first read.
/// Bits 0 and 1 of _mask0 mark them as cached, and setters mark them too, so an assigned value is
/// kept.
/// </summary>
public class ConfigLoadingtips : ConfigBase {

    private int _mask0;

    private string _tips;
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
        public string tips {
            get {
                if ((_mask0 >> 1 & 1) == 0) {
                    _mask0 += 2;
                    _tips = GetLuaTableString (_lt, "tips");
                }
                return _tips;
            }
            set {
                if ((_mask0 >> 1 & 1) == 0) {
                    _mask0 += 2;
                }
                _tips = value;
            }
        }
}
