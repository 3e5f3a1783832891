/// <summary>
/// Represents one record with an ID, seven further ints and seven strings, each fetched from _lt by
/// key on its first read and cached. The fifteen properties take bits 0 to 14 of _mask0 in
/// declaration order, so a fully read record has a mask of 32767. Strings come from
/// GetLuaTableString and ints from GetLuaTableValueTemplete&lt;int&gt;. Setters set the matching
/// bit as well, so once a value is assigned, the getter returns it without going back to _lt.
/// </summary>
public class ConfigMainui : ConfigBase {

    /// <summary>
    /// Holds fifteen flags in its low bits, well within an int. Each getter and setter tests and
    /// adds only its own power of two.
    /// </summary>
    private int _mask0;

    private string _uiName;
    private string _icon;
    private int _subFunciton;
    private int _zoneId;
    private int _page;
    private int _place;
    private int _fightPlace;
    private string _openCondition;
    private string _moduleName;
    private string _showName;
    private int _showInCrossServer;
    private int _OpenType;
    private string _ResmodelId;
    private int _StopAutoTask;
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
        public string uiName {
            get {
                if ((_mask0 >> 1 & 1) == 0) {
                    _mask0 += 2;
                    _uiName = GetLuaTableString (_lt, "uiName");
                }
                return _uiName;
            }
            set {
                if ((_mask0 >> 1 & 1) == 0) {
                    _mask0 += 2;
                }
                _uiName = value;
            }
        }
        public string icon {
            get {
                if ((_mask0 >> 2 & 1) == 0) {
                    _mask0 += 4;
                    _icon = GetLuaTableString (_lt, "icon");
                }
                return _icon;
            }
            set {
                if ((_mask0 >> 2 & 1) == 0) {
                    _mask0 += 4;
                }
                _icon = value;
            }
        }
        public int subFunciton {
            get {
                if ((_mask0 >> 3 & 1) == 0) {
                    // The key is spelled as the property is, subFunciton, so both must change
                    // together to keep the lookup working.
                    _mask0 += 8;
                    _subFunciton = GetLuaTableValueTemplete<int> (_lt, "subFunciton");
                }
                return _subFunciton;
            }
            set {
                if ((_mask0 >> 3 & 1) == 0) {
                    _mask0 += 8;
                }
                _subFunciton = value;
            }
        }
        public int zoneId {
            get {
                if ((_mask0 >> 4 & 1) == 0) {
                    _mask0 += 16;
                    _zoneId = GetLuaTableValueTemplete<int> (_lt, "zoneId");
                }
                return _zoneId;
            }
            set {
                if ((_mask0 >> 4 & 1) == 0) {
                    _mask0 += 16;
                }
                _zoneId = value;
            }
        }
        public int page {
            get {
                if ((_mask0 >> 5 & 1) == 0) {
                    _mask0 += 32;
                    _page = GetLuaTableValueTemplete<int> (_lt, "page");
                }
                return _page;
            }
            set {
                if ((_mask0 >> 5 & 1) == 0) {
                    _mask0 += 32;
                }
                _page = value;
            }
        }
        public int place {
            get {
                if ((_mask0 >> 6 & 1) == 0) {
                    _mask0 += 64;
                    _place = GetLuaTableValueTemplete<int> (_lt, "place");
                }
                return _place;
            }
            set {
                if ((_mask0 >> 6 & 1) == 0) {
                    _mask0 += 64;
                }
                _place = value;
            }
        }
        public int fightPlace {
            get {
                if ((_mask0 >> 7 & 1) == 0) {
                    _mask0 += 128;
                    _fightPlace = GetLuaTableValueTemplete<int> (_lt, "fightPlace");
                }
                return _fightPlace;
            }
            set {
                if ((_mask0 >> 7 & 1) == 0) {
                    _mask0 += 128;
                }
                _fightPlace = value;
            }
        }
        public string openCondition {
            get {
                if ((_mask0 >> 8 & 1) == 0) {
                    _mask0 += 256;
                    // openCondition is cached as the raw string from GetLuaTableString; any
                    // parsing is left to callers.
                    _openCondition = GetLuaTableString (_lt, "openCondition");
                }
                return _openCondition;
            }
            set {
                if ((_mask0 >> 8 & 1) == 0) {
                    _mask0 += 256;
                }
                _openCondition = value;
            }
        }
        public string moduleName {
            get {
                if ((_mask0 >> 9 & 1) == 0) {
                    _mask0 += 512;
                    _moduleName = GetLuaTableString (_lt, "moduleName");
                }
                return _moduleName;
            }
            set {
                if ((_mask0 >> 9 & 1) == 0) {
                    _mask0 += 512;
                }
                _moduleName = value;
            }
        }
        public string showName {
            get {
                if ((_mask0 >> 10 & 1) == 0) {
                    _mask0 += 1024;
                    _showName = GetLuaTableString (_lt, "showName");
                }
                return _showName;
            }
            set {
                if ((_mask0 >> 10 & 1) == 0) {
                    _mask0 += 1024;
                }
                _showName = value;
            }
        }
        public int showInCrossServer {
            get {
                // showInCrossServer and StopAutoTask are fetched as ints, so callers compare
                // numbers rather than booleans.
                if ((_mask0 >> 11 & 1) == 0) {
                    _mask0 += 2048;
                    _showInCrossServer = GetLuaTableValueTemplete<int> (_lt, "showInCrossServer");
                }
                return _showInCrossServer;
            }
            set {
                if ((_mask0 >> 11 & 1) == 0) {
                    _mask0 += 2048;
                }
                _showInCrossServer = value;
            }
        }
        public int OpenType {
            get {
                if ((_mask0 >> 12 & 1) == 0) {
                    _mask0 += 4096;
                    _OpenType = GetLuaTableValueTemplete<int> (_lt, "OpenType");
                }
                return _OpenType;
            }
            set {
                if ((_mask0 >> 12 & 1) == 0) {
                    _mask0 += 4096;
                }
                _OpenType = value;
            }
        }
        public string ResmodelId {
            get {
                if ((_mask0 >> 13 & 1) == 0) {
                    _mask0 += 8192;
                    _ResmodelId = GetLuaTableString (_lt, "ResmodelId");
                }
                return _ResmodelId;
            }
            set {
                if ((_mask0 >> 13 & 1) == 0) {
                    _mask0 += 8192;
                }
                _ResmodelId = value;
            }
        }
        public int StopAutoTask {
            get {
                // StopAutoTask holds the top flag. For example, with bits 0 to 13 set (_mask0 =
                // 16383), the test finds (16383 >> 14) & 1 = 0 and the add brings the mask to
                // 32767.
                if ((_mask0 >> 14 & 1) == 0) {
                    _mask0 += 16384;
                    _StopAutoTask = GetLuaTableValueTemplete<int> (_lt, "StopAutoTask");
                }
                return _StopAutoTask;
            }
            set {
                if ((_mask0 >> 14 & 1) == 0) {
                    _mask0 += 16384;
                }
                _StopAutoTask = value;
            }
        }
}
