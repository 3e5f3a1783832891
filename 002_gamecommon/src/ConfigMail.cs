/*
 * Represents a record with an ID, two ints and six strings, each fetched from _lt by key the first
 * time it is read. Nine properties use bits 0 to 8 of _mask0, so the mask climbs to 511 once all
 * are filled. A getter fetches only while its bit is clear and returns the cached field after
 * that. A setter sets the bit too, so an assigned value is not replaced by a later fetch.
 */
using System;
public class ConfigMail : ConfigBase {

    /// <summary>
    /// Nine flags are needed here, so AddNotice goes past the low byte and uses bit 8.
    /// </summary>
    private int _mask0;

    private int _Type;
    private string _TypeName;
    private string _Icon;
    private string _Title;
    private string _Content;
    private string _Reveiver;
    private string _Sender;
    private int _AddNotice;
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
        public int Type {
            get {
                if ((_mask0 >> 1 & 1) == 0) {
                    _mask0 += 2;
                    _Type = GetLuaTableValueTemplete<int> (_lt, "Type");
                }
                return _Type;
            }
            set {
                if ((_mask0 >> 1 & 1) == 0) {
                    _mask0 += 2;
                }
                _Type = value;
            }
        }
        public string TypeName {
            get {
                if ((_mask0 >> 2 & 1) == 0) {
                    _mask0 += 4;
                    _TypeName = GetLuaTableString (_lt, "TypeName");
                }
                return _TypeName;
            }
            set {
                if ((_mask0 >> 2 & 1) == 0) {
                    _mask0 += 4;
                }
                _TypeName = value;
            }
        }
        public string Icon {
            get {
                if ((_mask0 >> 3 & 1) == 0) {
                    _mask0 += 8;
                    _Icon = GetLuaTableString (_lt, "Icon");
                }
                return _Icon;
            }
            set {
                if ((_mask0 >> 3 & 1) == 0) {
                    _mask0 += 8;
                }
                _Icon = value;
            }
        }
        public string Title {
            get {
                if ((_mask0 >> 4 & 1) == 0) {
                    _mask0 += 16;
                    _Title = GetLuaTableString (_lt, "Title");
                }
                return _Title;
            }
            set {
                if ((_mask0 >> 4 & 1) == 0) {
                    _mask0 += 16;
                }
                _Title = value;
            }
        }
        public string Content {
            get {
                if ((_mask0 >> 5 & 1) == 0) {
                    _mask0 += 32;
                    _Content = GetLuaTableString (_lt, "Content");
                }
                return _Content;
            }
            set {
                if ((_mask0 >> 5 & 1) == 0) {
                    _mask0 += 32;
                }
                _Content = value;
            }
        }
        public string Reveiver {
            get {
                if ((_mask0 >> 6 & 1) == 0) {
                    _mask0 += 64;
                    // The key string matches the property name letter for letter; changing either
                    // one alone would make the getter fetch a different key.
                    _Reveiver = GetLuaTableString (_lt, "Reveiver");
                }
                return _Reveiver;
            }
            set {
                if ((_mask0 >> 6 & 1) == 0) {
                    _mask0 += 64;
                }
                _Reveiver = value;
            }
        }
        public string Sender {
            get {
                if ((_mask0 >> 7 & 1) == 0) {
                    _mask0 += 128;
                    _Sender = GetLuaTableString (_lt, "Sender");
                }
                return _Sender;
            }
            set {
                if ((_mask0 >> 7 & 1) == 0) {
                    _mask0 += 128;
                }
                _Sender = value;
            }
        }
        public int AddNotice {
            get {
                // Bit 8 is worth 256. For example, with bits 0 to 7 already set (_mask0 = 255),
                // the test finds (255 >> 8) & 1 = 0 and the add gives 511.
                if ((_mask0 >> 8 & 1) == 0) {
                    _mask0 += 256;
                    _AddNotice = GetLuaTableValueTemplete<int> (_lt, "AddNotice");
                }
                return _AddNotice;
            }
            set {
                if ((_mask0 >> 8 & 1) == 0) {
                    _mask0 += 256;
                }
                _AddNotice = value;
            }
        }
}
