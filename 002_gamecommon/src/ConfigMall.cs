/*
 * Represents a record with an ID and three int-to-string maps, each fetched from _lt by key on its
 * first read via GetLuaTableMapTemplete and then cached. Bits 0 to 3 of _mask0 mark which values
 * are filled, and setters mark them too. After the first get, each map property returns the same
 * Dictionary reference, so a change a caller makes to it shows up in every later read on this
 * instance.
 */
using System.Collections.Generic;
public class ConfigMall : ConfigBase {

    private int _mask0;

    private Dictionary<int, string> _tabList;
    private Dictionary<int, string> _shopNameList;
    private Dictionary<int, string> _typeList;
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
        public Dictionary<int, string> tabList {
            get {
                // Despite the List suffix in its name, tabList is a Dictionary keyed by int, so
                // lookups go by key rather than by position.
                if ((_mask0 >> 1 & 1) == 0) {
                    _mask0 += 2;
                    _tabList = GetLuaTableMapTemplete<int, string> (_lt, "tabList");
                }
                return _tabList;
            }
            set {
                if ((_mask0 >> 1 & 1) == 0) {
                    _mask0 += 2;
                }
                _tabList = value;
            }
        }
        public Dictionary<int, string> shopNameList {
            get {
                if ((_mask0 >> 2 & 1) == 0) {
                    _mask0 += 4;
                    _shopNameList = GetLuaTableMapTemplete<int, string> (_lt, "shopNameList");
                }
                return _shopNameList;
            }
            set {
                if ((_mask0 >> 2 & 1) == 0) {
                    _mask0 += 4;
                }
                _shopNameList = value;
            }
        }
        public Dictionary<int, string> typeList {
            get {
                if ((_mask0 >> 3 & 1) == 0) {
                    _mask0 += 8;
                    _typeList = GetLuaTableMapTemplete<int, string> (_lt, "typeList");
                }
                return _typeList;
            }
            set {
                if ((_mask0 >> 3 & 1) == 0) {
                    _mask0 += 8;
                }
                _typeList = value;
            }
        }
}
