/// <summary>
/// Lazily loads one render-settings row from the inherited _lt: fog values, fog mode and its
/// parameters, ambient light, skybox, halo and flare values, and a map resource name. Each of the
/// thirteen properties owns one bit of _mask0, bits 0 to 12. A get reads its key from _lt only
/// while its bit is clear, and a set claims the bit so that the assigned value is kept. The class
/// only stores values; nothing here applies them or checks that FogDensity or the linear range
/// match the chosen FogMode.
/// </summary>
public class ConfigRendersettings : ConfigBase
{
    /// <summary>
    /// For example, after FogMode and FogDensity are read the value is 8 + 16 = 24, and after all
    /// thirteen properties are loaded or set it is 8191.
    /// </summary>
    private int _mask0;

    /// <summary>
    /// Backing fields keep their defaults (0, 0f or null) until their property is first read or
    /// assigned.
    /// </summary>
    private int _fog;
    private System.Collections.Generic.List<float> _fogColor;
    private int _FogMode;
    private float _FogDensity;
    private float _LinearFogStart;
    private float _LinearFogEnd;
    private System.Collections.Generic.List<float> _AmbientLight;
    private string _SkyboxMaterial;
    private float _HaloStrength;
    private float _FlareStrength;
    private float _FlareFadeSpeed;
    private string _mapResName;

    /// <summary>
    /// 未使用
    /// </summary>
    public override int ID {
        get {
            if ((_mask0 & 1) == 0) {
                _mask0++;
                // Adding 1 is the same as setting bit 0 here, because this branch runs only while
                // bit 0 is clear.
                _ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");
            }
            
            return this._ID;
        }
        set {
            if ((_mask0 & 1) == 0) {
                _mask0++;
            }

            this._ID = value;
        }
        
    }

    /// <summary>
    /// 未使用
    /// </summary>
    public int fog {
        get {
            if ((_mask0 >> 1 & 1) == 0) {
                _mask0 += 2;
                // fog is read as an int, not a bool, so callers compare it numerically.
                _fog = this.GetLuaTableValueTemplete<int>(_lt, "fog");
            }
            
            return this._fog;
        }
        set {
            if ((_mask0 >> 1 & 1) == 0) {
                _mask0 += 2;
            }

            this._fog = value;
        }
        
    }

    /// <summary>
    /// fogColor 1.0f 2.0f 3.0f为RGB，4.0f渐变色时候，结束颜色比第一个多的RGB
    /// </summary>
    public System.Collections.Generic.List<float> fogColor {
        get {
            if ((_mask0 >> 2 & 1) == 0) {
                _mask0 += 4;
                // The getter caches whatever list _lt yields without checking its length, so
                // callers that index elements such as the fourth colour value must handle shorter
                // lists themselves.
                _fogColor = this.GetLuaTable1DListTemplete<float>(_lt, "fogColor");
            }
            
            return this._fogColor;
        }
        set {
            if ((_mask0 >> 2 & 1) == 0) {
                _mask0 += 4;
            }

            this._fogColor = value;
        }
        
    }

    /// <summary>
    /// 0 关闭雾影，1指数雾影，2 线性雾影（效率最低）
    /// </summary>
    public int FogMode {
        get {
            if ((_mask0 >> 3 & 1) == 0) {
                _mask0 += 8;
                // The mode is stored as a raw int; values outside those described are passed
                // through unchanged.
                _FogMode = this.GetLuaTableValueTemplete<int>(_lt, "FogMode");
            }
            
            return this._FogMode;
        }
        set {
            if ((_mask0 >> 3 & 1) == 0) {
                _mask0 += 8;
            }

            this._FogMode = value;
        }
        
    }

    /// <summary>
    /// 只在指数雾影(FogMode 1)生效
    /// </summary>
    public float FogDensity {
        get {
            if ((_mask0 >> 4 & 1) == 0) {
                _mask0 += 16;
                // Each fog parameter is read on its own; reading FogDensity does not load FogMode
                // or the linear values.
                _FogDensity = this.GetLuaTableValueTemplete<float>(_lt, "FogDensity");
            }
            
            return this._FogDensity;
        }
        set {
            if ((_mask0 >> 4 & 1) == 0) {
                _mask0 += 16;
            }

            this._FogDensity = value;
        }
        
    }

    /// <summary>
    /// 只在线性雾影生效
    /// </summary>
    public float LinearFogStart {
        get {
            if ((_mask0 >> 5 & 1) == 0) {
                _mask0 += 32;
                // No ordering between LinearFogStart and LinearFogEnd is enforced here; whatever
                // _lt holds, or a setter assigns, is returned.
                _LinearFogStart = this.GetLuaTableValueTemplete<float>(_lt, "LinearFogStart");
            }
            
            return this._LinearFogStart;
        }
        set {
            if ((_mask0 >> 5 & 1) == 0) {
                _mask0 += 32;
            }

            this._LinearFogStart = value;
        }
        
    }

    /// <summary>
    /// 只在线性雾影生效
    /// </summary>
    public float LinearFogEnd {
        get {
            if ((_mask0 >> 6 & 1) == 0) {
                _mask0 += 64;
                _LinearFogEnd = this.GetLuaTableValueTemplete<float>(_lt, "LinearFogEnd");
            }
            
            return this._LinearFogEnd;
        }
        set {
            if ((_mask0 >> 6 & 1) == 0) {
                _mask0 += 64;
            }

            this._LinearFogEnd = value;
        }
        
    }

    /// <summary>
    /// 环境光 1.0f 2.0f 3.0f为RGB
    /// </summary>
    public System.Collections.Generic.List<float> AmbientLight {
        get {
            if ((_mask0 >> 7 & 1) == 0) {
                _mask0 += 128;
                // Same list handling as fogColor: the reference is cached and returned, so edits
                // made through it persist for later reads.
                _AmbientLight = this.GetLuaTable1DListTemplete<float>(_lt, "AmbientLight");
            }
            
            return this._AmbientLight;
        }
        set {
            if ((_mask0 >> 7 & 1) == 0) {
                _mask0 += 128;
            }

            this._AmbientLight = value;
        }
        
    }

    /// <summary>
    /// 天空盒
    /// </summary>
    public string SkyboxMaterial {
        get {
            if ((_mask0 >> 8 & 1) == 0) {
                _mask0 += 256;
                // Only the material name string is stored; loading the material is left to
                // callers.
                _SkyboxMaterial = GetLuaTableString(_lt, "SkyboxMaterial");
            }
            
            return this._SkyboxMaterial;
        }
        set {
            if ((_mask0 >> 8 & 1) == 0) {
                _mask0 += 256;
            }

            this._SkyboxMaterial = value;
        }
        
    }

    /// <summary>
    /// 强度 废弃
    /// </summary>
    public float HaloStrength {
        get {
            if ((_mask0 >> 9 & 1) == 0) {
                _mask0 += 512;
                // HaloStrength is still read from _lt like any other float when first accessed.
                _HaloStrength = this.GetLuaTableValueTemplete<float>(_lt, "HaloStrength");
            }
            
            return this._HaloStrength;
        }
        set {
            if ((_mask0 >> 9 & 1) == 0) {
                _mask0 += 512;
            }

            this._HaloStrength = value;
        }
        
    }

    /// <summary>
    /// 强度
    /// </summary>
    public float FlareStrength {
        get {
            if ((_mask0 >> 10 & 1) == 0) {
                _mask0 += 1024;
                // FlareStrength and FlareFadeSpeed use bits 10 and 11 (1024 and 2048); a setter on
                // either one leaves the other's bit untouched.
                _FlareStrength = this.GetLuaTableValueTemplete<float>(_lt, "FlareStrength");
            }
            
            return this._FlareStrength;
        }
        set {
            if ((_mask0 >> 10 & 1) == 0) {
                _mask0 += 1024;
            }

            this._FlareStrength = value;
        }
        
    }

    /// <summary>
    /// 变化速度
    /// </summary>
    public float FlareFadeSpeed {
        get {
            if ((_mask0 >> 11 & 1) == 0) {
                _mask0 += 2048;
                _FlareFadeSpeed = this.GetLuaTableValueTemplete<float>(_lt, "FlareFadeSpeed");
            }
            
            return this._FlareFadeSpeed;
        }
        set {
            if ((_mask0 >> 11 & 1) == 0) {
                _mask0 += 2048;
            }

            this._FlareFadeSpeed = value;
        }
        
    }

    /// <summary>
    /// 地图资源名称
    /// </summary>
    public string mapResName {
        get {
            if ((_mask0 >> 12 & 1) == 0) {
                _mask0 += 4096;
                // mapResName holds bit 12 (4096), the highest used here; a new property would take
                // bit 13 (8192).
                _mapResName = GetLuaTableString(_lt, "mapResName");
            }
            
            return this._mapResName;
        }
        set {
            if ((_mask0 >> 12 & 1) == 0) {
                _mask0 += 4096;
            }

            this._mapResName = value;
        }
        
    }

}
