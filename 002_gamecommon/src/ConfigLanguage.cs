/// <summary>
/// Holds one text record with two properties read on demand from _lt: ID on bit 0 and Descript on
/// bit 1 of _mask0. Each getter fetches its key only while its bit is clear and then serves the
/// cached value. Each setter also sets the bit, so the assigned value is kept instead of being
/// refetched.
/// </summary>
public class ConfigLanguage : ConfigBase {

    private int _mask0;

    private string _Descript;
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
        public string Descript {
            get {
                if ((_mask0 >> 1 & 1) == 0) {
                    _mask0 += 2;
                    _Descript = GetLuaTableString (_lt, "Descript");
                }
                return _Descript;
            }
            set {
                if ((_mask0 >> 1 & 1) == 0) {
                    _mask0 += 2;
                }
                _Descript = value;
            }
        }
}
