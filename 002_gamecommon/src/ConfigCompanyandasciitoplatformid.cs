/*
 * Presents one configuration record as 24 typed properties that are read lazily from the Lua table
 * _lt held by ConfigBase. Each property owns one bit of _mask0, in declaration order, from ID at
 * bit 0 to companyAndAscii at bit 23. The first get of a property sets its bit and copies the
 * value stored under its key into a private field, and later gets return that field without
 * reading _lt again. A set also sets the bit, so a later lazy read never replaces an assigned
 * value. Properties load independently of each other, so no call order is needed.
 */
using System.Collections.Generic;

public class ConfigCompanyandasciitoplatformid : ConfigBase
{
    /// <summary>
    /// Overrides the base ID and caches it in the inherited _ID field. Bit 0 of _mask0 is its flag,
    /// and _mask0++ sets exactly that bit because the increment only runs while the bit is clear.
    /// </summary>
    public override int ID
    {
        get{
            if((_mask0&1)==0)
            {
                _mask0++;
                // The bit is set before this read, so if the read throws, the flag stays set and
                // later gets return _ID as it was instead of trying again.
                _ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");
            }
            return _ID;
        }
        set{
            // Marking the flag in the setter is what stops the getter from later overwriting the
            // assigned value with the table's ID.
            if((_mask0&1)==0)
            {
                _mask0++;
            }
            // This assignment runs whether or not the bit was already set, so a set after a get
            // replaces the cached value.
            _ID = value;
        }
    }
    public int platId
    {
        get{
            // C# binds >> tighter than &, so this is (_mask0>>1)&1, the platId bit. Example: with
            // only ID and gameId loaded, _mask0 is 1+4=5; 5>>1 is 2 and 2&1 is 0, so platId is
            // read now.
            if((_mask0>>1&1)==0)
            {
                // Adding 2 equals setting bit 1 only because the test just proved that bit clear.
                // Adding it while the bit was set would carry into bit 2 and mark gameId as
                // loaded.
                _mask0+=2;
                _platId = this.GetLuaTableValueTemplete<int>(_lt, "platId");
            }
            return _platId;
        }
        set{
            if((_mask0>>1&1)==0)
            {
                _mask0+=2;
            }
            _platId = value;
        }
    }
    public string gameId
    {
        get{
            if((_mask0>>2&1)==0)
            {
                _mask0+=4;
                // String fields go through GetLuaTableString rather than the generic value reader,
                // and whatever it returns for the key is cached as is.
                _gameId = GetLuaTableString(_lt, "gameId");
            }
            return _gameId;
        }
        set{
            if((_mask0>>2&1)==0)
            {
                _mask0+=4;
            }
            _gameId = value;
        }
    }
    public string channelId
    {
        get{
            if((_mask0>>3&1)==0)
            {
                _mask0+=8;
                _channelId = GetLuaTableString(_lt, "channelId");
            }
            return _channelId;
        }
        set{
            if((_mask0>>3&1)==0)
            {
                _mask0+=8;
            }
            _channelId = value;
        }
    }
    public List<int> productList
    {
        get{
            if((_mask0>>4&1)==0)
            {
                _mask0+=16;
                // The list is fetched once and the same reference is returned on every later get,
                // so a caller that edits it changes what this record reports afterwards.
                _productList = this.GetLuaTable1DListTemplete<int>(_lt, "productList");
            }
            return _productList;
        }
        set{
            if((_mask0>>4&1)==0)
            {
                _mask0+=16;
            }
            _productList = value;
        }
    }
    public int needShowLogo
    {
        get{
            // Int fields such as needShowLogo are returned exactly as stored; this class gives no
            // meaning to particular values.
            if((_mask0>>5&1)==0)
            {
                _mask0+=32;
                _needShowLogo = this.GetLuaTableValueTemplete<int>(_lt, "needShowLogo");
            }
            return _needShowLogo;
        }
        set{
            if((_mask0>>5&1)==0)
            {
                _mask0+=32;
            }
            _needShowLogo = value;
        }
    }
    public int needShowWarmText
    {
        get{
            if((_mask0>>6&1)==0)
            {
                _mask0+=64;
                _needShowWarmText = this.GetLuaTableValueTemplete<int>(_lt, "needShowWarmText");
            }
            return _needShowWarmText;
        }
        set{
            if((_mask0>>6&1)==0)
            {
                _mask0+=64;
            }
            _needShowWarmText = value;
        }
    }
    public int combineInnerTestServer
    {
        get{
            if((_mask0>>7&1)==0)
            {
                _mask0+=128;
                _combineInnerTestServer = this.GetLuaTableValueTemplete<int>(_lt, "combineInnerTestServer");
            }
            return _combineInnerTestServer;
        }
        set{
            if((_mask0>>7&1)==0)
            {
                _mask0+=128;
            }
            _combineInnerTestServer = value;
        }
    }
    public string innerTestEndTime
    {
        get{
            if((_mask0>>8&1)==0)
            {
                _mask0+=256;
                // innerTestEndTime is cached as the raw string; this class does no date parsing on
                // it.
                _innerTestEndTime = GetLuaTableString(_lt, "innerTestEndTime");
            }
            return _innerTestEndTime;
        }
        set{
            if((_mask0>>8&1)==0)
            {
                _mask0+=256;
            }
            _innerTestEndTime = value;
        }
    }
    public string loginBg
    {
        get{
            if((_mask0>>9&1)==0)
            {
                _mask0+=512;
                _loginBg = GetLuaTableString(_lt, "loginBg");
            }
            return _loginBg;
        }
        set{
            if((_mask0>>9&1)==0)
            {
                _mask0+=512;
            }
            _loginBg = value;
        }
    }
    public string logoName
    {
        get{
            if((_mask0>>10&1)==0)
            {
                _mask0+=1024;
                _logoName = GetLuaTableString(_lt, "logoName");
            }
            return _logoName;
        }
        set{
            if((_mask0>>10&1)==0)
            {
                _mask0+=1024;
            }
            _logoName = value;
        }
    }
    public string fristRechangeBg
    {
        get{
            if((_mask0>>11&1)==0)
            {
                _mask0+=2048;
                _fristRechangeBg = GetLuaTableString(_lt, "fristRechangeBg");
            }
            return _fristRechangeBg;
        }
        set{
            if((_mask0>>11&1)==0)
            {
                _mask0+=2048;
            }
            _fristRechangeBg = value;
        }
    }
    public string rechangeIcon
    {
        get{
            if((_mask0>>12&1)==0)
            {
                _mask0+=4096;
                _rechangeIcon = GetLuaTableString(_lt, "rechangeIcon");
            }
            return _rechangeIcon;
        }
        set{
            if((_mask0>>12&1)==0)
            {
                _mask0+=4096;
            }
            _rechangeIcon = value;
        }
    }
    public int isHideCreateRoleView
    {
        get{
            if((_mask0>>13&1)==0)
            {
                _mask0+=8192;
                _isHideCreateRoleView = this.GetLuaTableValueTemplete<int>(_lt, "isHideCreateRoleView");
            }
            return _isHideCreateRoleView;
        }
        set{
            if((_mask0>>13&1)==0)
            {
                _mask0+=8192;
            }
            _isHideCreateRoleView = value;
        }
    }
    public List<string> loadingBgs
    {
        get{
            if((_mask0>>14&1)==0)
            {
                _mask0+=16384;
                // Bit 14 is 16384 = 1<<14, and each flag constant is the power of two that matches
                // the shift amount in its test.
                _loadingBgs = this.GetLuaTable1DListTemplete<string>(_lt, "loadingBgs");
            }
            return _loadingBgs;
        }
        set{
            if((_mask0>>14&1)==0)
            {
                _mask0+=16384;
            }
            _loadingBgs = value;
        }
    }
    public List<List<string>> wechat
    {
        get{
            if((_mask0>>15&1)==0)
            {
                _mask0+=32768;
                // A two-level list of strings is read through the 2D helper and cached whole, so
                // the inner lists are also shared by reference with callers.
                _wechat = this.GetLuaTable2DListTemplete<string>(_lt, "wechat");
            }
            return _wechat;
        }
        set{
            if((_mask0>>15&1)==0)
            {
                _mask0+=32768;
            }
            _wechat = value;
        }
    }
    public List<int> createRoleCfgIdList
    {
        get{
            if((_mask0>>16&1)==0)
            {
                _mask0+=65536;
                _createRoleCfgIdList = this.GetLuaTable1DListTemplete<int>(_lt, "createRoleCfgIdList");
            }
            return _createRoleCfgIdList;
        }
        set{
            if((_mask0>>16&1)==0)
            {
                _mask0+=65536;
            }
            _createRoleCfgIdList = value;
        }
    }
    public string createRoleScene
    {
        get{
            if((_mask0>>17&1)==0)
            {
                _mask0+=131072;
                _createRoleScene = GetLuaTableString(_lt, "createRoleScene");
            }
            return _createRoleScene;
        }
        set{
            if((_mask0>>17&1)==0)
            {
                _mask0+=131072;
            }
            _createRoleScene = value;
        }
    }
    public string createRoleWnd
    {
        get{
            if((_mask0>>18&1)==0)
            {
                _mask0+=262144;
                _createRoleWnd = GetLuaTableString(_lt, "createRoleWnd");
            }
            return _createRoleWnd;
        }
        set{
            if((_mask0>>18&1)==0)
            {
                _mask0+=262144;
            }
            _createRoleWnd = value;
        }
    }
    public string selectServerWnd
    {
        get{
            if((_mask0>>19&1)==0)
            {
                _mask0+=524288;
                _selectServerWnd = GetLuaTableString(_lt, "selectServerWnd");
            }
            return _selectServerWnd;
        }
        set{
            if((_mask0>>19&1)==0)
            {
                _mask0+=524288;
            }
            _selectServerWnd = value;
        }
    }
    public List<int> filterServers
    {
        get{
            if((_mask0>>20&1)==0)
            {
                // filterServers and forceFileterServers are separate keys with separate flags
                // (bits 20 and 21), so loading one does not load the other.
                _mask0+=1048576;
                _filterServers = this.GetLuaTable1DListTemplete<int>(_lt, "filterServers");
            }
            return _filterServers;
        }
        set{
            if((_mask0>>20&1)==0)
            {
                _mask0+=1048576;
            }
            _filterServers = value;
        }
    }
    public List<int> forceFileterServers
    {
        get{
            if((_mask0>>21&1)==0)
            {
                _mask0+=2097152;
                // The literal key must match the table's field name character for character;
                // renaming the property does not change what is looked up.
                _forceFileterServers = this.GetLuaTable1DListTemplete<int>(_lt, "forceFileterServers");
            }
            return _forceFileterServers;
        }
        set{
            if((_mask0>>21&1)==0)
            {
                _mask0+=2097152;
            }
            _forceFileterServers = value;
        }
    }
    public string serverListUrl
    {
        get{
            if((_mask0>>22&1)==0)
            {
                _mask0+=4194304;
                _serverListUrl = GetLuaTableString(_lt, "serverListUrl");
            }
            return _serverListUrl;
        }
        set{
            if((_mask0>>22&1)==0)
            {
                _mask0+=4194304;
            }
            _serverListUrl = value;
        }
    }
    public string companyAndAscii
    {
        get{
            if((_mask0>>23&1)==0)
            {
                // companyAndAscii uses the last flag, bit 23 (8388608 = 1<<23), which leaves bits
                // 24 to 30 of the int free for further properties.
                _mask0+=8388608;
                _companyAndAscii = GetLuaTableString(_lt, "companyAndAscii");
            }
            return _companyAndAscii;
        }
        set{
            if((_mask0>>23&1)==0)
            {
                _mask0+=8388608;
            }
            _companyAndAscii = value;
        }
    }

/// <summary>
/// Load flags, one bit per property. Starting at 0 means every property reads from _lt on its first
/// get.
/// </summary>
private int _mask0 = 0;
/// <summary>
/// Backing fields keep their type defaults (0 or null) until the matching property is first read or
/// assigned, so they must be reached through the properties, not read directly.
/// </summary>
private int _platId;
private string _gameId;
private string _channelId;
private List<int> _productList;
private int _needShowLogo;
private int _needShowWarmText;
private int _combineInnerTestServer;
private string _innerTestEndTime;
private string _loginBg;
private string _logoName;
private string _fristRechangeBg;
private string _rechangeIcon;
private int _isHideCreateRoleView;
private List<string> _loadingBgs;
private List<List<string>> _wechat;
private List<int> _createRoleCfgIdList;
private string _createRoleScene;
private string _createRoleWnd;
private string _selectServerWnd;
private List<int> _filterServers;
private List<int> _forceFileterServers;
private string _serverListUrl;
private string _companyAndAscii;
}
