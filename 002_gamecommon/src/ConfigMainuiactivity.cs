/// <summary>
/// Represents a record with an ID, an int DailyActivtyID and two strings, uiName and icon, each
/// fetched from _lt on its first read and then cached. Bits 0 to 3 of _mask0 track which fields are
/// filled. A setter marks its bit so that a later get does not fetch the value again.
/// </summary>
public class ConfigMainuiactivity : ConfigBase {

    private int _mask0;

    private int _DailyActivtyID;
    private string _uiName;
    private string _icon;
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
        public int DailyActivtyID {
            get {
                // Bit 1 (2): the key string keeps the same spelling as the property name,
                // DailyActivtyID.
                if ((_mask0 >> 1 & 1) == 0) {
                    _mask0 += 2;
                    _DailyActivtyID = GetLuaTableValueTemplete<int> (_lt, "DailyActivtyID");
                }
                return _DailyActivtyID;
            }
            set {
                if ((_mask0 >> 1 & 1) == 0) {
                    _mask0 += 2;
                }
                _DailyActivtyID = value;
            }
        }
        public string uiName {
            get {
                if ((_mask0 >> 2 & 1) == 0) {
                    _mask0 += 4;
                    _uiName = GetLuaTableString (_lt, "uiName");
                }
                return _uiName;
            }
            set {
                if ((_mask0 >> 2 & 1) == 0) {
                    _mask0 += 4;
                }
                _uiName = value;
            }
        }
        public string icon {
            get {
                if ((_mask0 >> 3 & 1) == 0) {
                    _mask0 += 8;
                    _icon = GetLuaTableString (_lt, "icon");
                }
                return _icon;
            }
            set {
                if ((_mask0 >> 3 & 1) == 0) {
                    _mask0 += 8;
                }
                _icon = value;
            }
        }
}
