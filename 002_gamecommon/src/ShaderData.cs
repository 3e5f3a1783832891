/*
 * Caches the lighting, rim and colour properties of one character material so gameplay code can
 * change them and restore them later, and holds static tables for swapping character shaders by
 * name. The constructor calls InitShaderData, which reads each property once into three parallel
 * copies: current (_ fields), restore target (origin_ fields) and first-read (init_ fields). The
 * property setters update the current copy and write to the material only when it has that
 * property. ResetShader copies origin_ values back through the setters, while
 * ResetShaderAndOriginColor copies init_ values into both the origin_ and the current copies. The
 * static helpers work on plain Color and Vector4 values and never touch a material.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class ShaderData {
    public const string ShaderTDC = "X1/TransparentDetailCharacter";
    public const string ShaderTDCWAT = "X1/TransparentDetailCharacterWithAlphaTest";
    public const string ShaderTDCG = "X1/TransparentDetailCharacterGray";
    public const string ShaderTDCS = "X1/TransparentDetailCharacterSelf";
    public const string ShaderTDCHSV = "X1/TransparentDetailCharacterHSV";
    public const string ShaderTDCSHSV = "X1/TransparentDetailCharacterSelfHSV";
    public const string ShaderTDCWATHSV = "X1/TransparentDetailCharacterWithAlphaTestHSV";
    public const string ShaderCustomCharacterSelfSimple = "Custom/CharacterSelfSimple";
    public const string ShaderCustomCharacterSelfSimpleHSV = "Custom/CharacterSelfSimpleHSV";
    public const string ShaderCustomCharacterSimple = "Custom/CharacterSimple";
    public const string ShaderCustomCharacterSimpleHSV = "Custom/CharacterSimpleHSV";
    public const string ShaderCustomCharacterGraySimple = "Custom/CharacterGraySimple";
    public const string ShaderCustomCharacterSimpleWithAlpha = "Custom/CharacterSimpleWithAlphaTest";
    public const string ShaderCustomGrayscaleEffect = "Custom/GrayscaleEffect";
    public const string ShaderPA = "Particles/Additive";
    public const string ShaderXPA = "X1/Particles/Additive";
    public const string ShaderPDB = "Particles/Alpha Blended";
    public const string ShaderXPDB = "X1/Particles/Alpha Blended";
    public const string ShaderDiffuseLight = "X1/DiffuseLight";
    public const string ShaderUIDefault = "UI/Default";
    public const string ShaderCustomGrayscale_Effect = "Custom/Grayscale Effect";
    public const string ShaderCustomUIImageMask = "CustomUI/ImageMask";
    public const string ShaderCustomUIImageETC = "CustomUI/ImageETC";
    public const string ShaderCustomUIImageGray = "CustomUI/ImageGray";
    public const string ShaderCustomUIImagePVRTC = "CustomUI/ImageGrayPVRTC";
    public const string ShaderCustomUIFontGray = "CustomUI/FontGray";
    public const string ShaderCustomUIFontGrayPVRTC = "CustomUI/FontGrayPVRTC";
    public const string ShaderCustomUIImageGrayETC = "CustomUI/ImageGrayETC";
    public const string ShaderCustomUIDefaultRawImage = "CustomUI/DefaultRawImage";

    //颜色指数
    public static float colorFactor = 1.0f / 255;
    /// <summary>
    /// Four shader-name lookup tables, filled only by InitShaderCharaterDic; each maps a current
    /// shader name to the name to switch to, so a shader absent from a table has no mapping in it.
    /// </summary>
    public static Dictionary<string, string> shaderCharaterDic2MainReset = new Dictionary<string, string>();
    public static Dictionary<string, string> shaderCharaterDic2BattleReset = new Dictionary<string, string>();
    public static Dictionary<string, string> shaderCharaterDic2MainHSV = new Dictionary<string, string>();
    public static Dictionary<string, string> shaderCharaterDic2BattleHSV = new Dictionary<string, string>();
    //字符属性
    public const string AdditiveColor = "_Color";
    public const string LightColor = "_LightColor";
    public const string DIRLightColor = "_DIRLightColor";
    public const string LightIntensity = "_LightIntensity";
    public const string DIRLightIntensity = "_DIRLightIntensity";
    public const string Ambient = "_Ambient";
    public const string RimColor = "_RimColor";
    public const string RimIntensity = "_RimIntensity";
    public const string RimFalloff = "_RimFalloff";
    public const string LightPos = "_LightPos";
    public const string HLIntensity = "_HLIntensity";
    //初始化
    private bool isInit = false;
    /// <summary>
    /// Set by every property setter and cleared at the end of ResetShader, so ResetShader does
    /// nothing until at least one value has been assigned.
    /// </summary>
    private bool hasSet = false;
    /// <summary>
    /// Gates ResetShaderAndOriginColor unless force is passed; the shown code only ever assigns it
    /// false.
    /// </summary>
    private bool hasSetOriginColor = false;   
    /// <summary>
    /// The material being wrapped; when it is null the constructor skips initialisation and every
    /// has* flag stays false, so the setters only store values and never call into the material.
    /// </summary>
    public Material material;
    /// <summary>
    /// Current values, kept in step with the material by the public properties below.
    /// </summary>
    public UnityEngine.Color _additiveCol;
    public UnityEngine.Color _lightCol;
    public UnityEngine.Color _dirLightCol;
    public float _lightIntensity;
    public float _dirLightIntensity;
    public float _ambient;
    public UnityEngine.Color _rimCol;
    public float _rimIntensity;
    public float _rimFallOff;
    public Vector4 _lightPos;
    public float _hlIntensity;
    /// <summary>
    /// Restore targets used by ResetShader; they start equal to the values read at init and are
    /// overwritten only by ResetShaderAndOriginColor.
    /// </summary>
    public UnityEngine.Color origin_additiveCol;
    public UnityEngine.Color origin_lightCol;
    public UnityEngine.Color origin_dirLightCol;
    public float origin_lightIntensity;
    public float origin_dirLightIntensity;
    public float origin_ambient;
    public UnityEngine.Color origin_rimCol;
    public float origin_rimIntensity;
    public float origin_rimFallOff;
    public Vector4 origin_lightPos;
    public float origin_hlIntensity;
    /// <summary>
    /// Values read from the material the first time InitShaderData ran; ResetShaderAndOriginColor
    /// copies them into both the origin_ and the current fields.
    /// </summary>
    public UnityEngine.Color init_additiveCol;
    public UnityEngine.Color init_lightCol;
    public UnityEngine.Color init_dirLightCol;
    public float init_lightIntensity;
    public float init_dirLightIntensity;
    public float init_ambient;
    public UnityEngine.Color init_rimCol;
    public float init_rimIntensity;
    public float init_rimFallOff;
    public Vector4 init_lightPos;
    public float init_hlIntensity;
    /// <summary>
    /// Whether the material's shader exposes each property, probed once in InitShaderData; the
    /// matching setter writes to the material only when its flag is true.
    /// </summary>
    private bool hasAdditiveCol;
    private bool hasLightCol;
    private bool hasDirLightCol;
    private bool hasLightIntensity;
    private bool hasDirLightIntensity;
    private bool hasAmbient;
    private bool hasRimCol;
    private bool hasRimIntensity;
    private bool hasRimFallOff;
    private bool hasLightPos;
    private bool hasHlIntensity;

    /// <summary>
    /// Adds every entry with Dictionary.Add, so a second call throws on the first duplicate key; it
    /// must run exactly once before any of the four tables is looked up. The "Main" tables map to
    /// the Custom/ shaders and the "Battle" tables map to the X1/ shaders, with the Reset tables
    /// removing HSV variants and the HSV tables adding them. Self shaders always map to Self
    /// shaders and non-self shaders to non-self ones.
    /// </summary>
    public static void InitShaderCharaterDic() {
        //change2main_battle
        shaderCharaterDic2MainReset.Add(ShaderData.ShaderTDCSHSV, ShaderData.ShaderCustomCharacterSelfSimple);
        shaderCharaterDic2MainReset.Add(ShaderData.ShaderTDCS, ShaderData.ShaderCustomCharacterSelfSimple);
        shaderCharaterDic2MainReset.Add(ShaderData.ShaderCustomCharacterSelfSimpleHSV, ShaderData.ShaderCustomCharacterSelfSimple);
        shaderCharaterDic2MainReset.Add(ShaderData.ShaderTDCHSV, ShaderData.ShaderCustomCharacterSimple);
        shaderCharaterDic2MainReset.Add(ShaderData.ShaderTDC, ShaderData.ShaderCustomCharacterSimple);
        shaderCharaterDic2MainReset.Add(ShaderData.ShaderCustomCharacterSimpleHSV, ShaderData.ShaderCustomCharacterSimple);
        shaderCharaterDic2MainHSV.Add(ShaderData.ShaderTDCSHSV, ShaderData.ShaderCustomCharacterSelfSimpleHSV);
        shaderCharaterDic2MainHSV.Add(ShaderData.ShaderTDCS, ShaderData.ShaderCustomCharacterSelfSimpleHSV);
        shaderCharaterDic2MainHSV.Add(ShaderData.ShaderCustomCharacterSelfSimple, ShaderData.ShaderCustomCharacterSelfSimpleHSV);
        shaderCharaterDic2MainHSV.Add(ShaderData.ShaderTDCHSV, ShaderData.ShaderCustomCharacterSimpleHSV);
        shaderCharaterDic2MainHSV.Add(ShaderData.ShaderTDC, ShaderData.ShaderCustomCharacterSimpleHSV);
        shaderCharaterDic2MainHSV.Add(ShaderData.ShaderCustomCharacterSimple, ShaderData.ShaderCustomCharacterSimpleHSV);
        //change2battle_main      
        shaderCharaterDic2BattleReset.Add(ShaderData.ShaderTDCSHSV, ShaderData.ShaderTDCS);
        shaderCharaterDic2BattleReset.Add(ShaderData.ShaderCustomCharacterSelfSimple, ShaderData.ShaderTDCS);
        shaderCharaterDic2BattleReset.Add(ShaderData.ShaderCustomCharacterSelfSimpleHSV, ShaderData.ShaderTDCS);
        shaderCharaterDic2BattleReset.Add(ShaderData.ShaderTDCHSV, ShaderData.ShaderTDC);
        shaderCharaterDic2BattleReset.Add(ShaderData.ShaderCustomCharacterSimple , ShaderData.ShaderTDC);
        shaderCharaterDic2BattleReset.Add(ShaderData.ShaderCustomCharacterSimpleHSV, ShaderData.ShaderTDC);
        shaderCharaterDic2BattleHSV.Add(ShaderData.ShaderTDCS, ShaderData.ShaderTDCSHSV);
        shaderCharaterDic2BattleHSV.Add(ShaderData.ShaderCustomCharacterSelfSimple, ShaderData.ShaderTDCSHSV);
        shaderCharaterDic2BattleHSV.Add(ShaderData.ShaderCustomCharacterSelfSimpleHSV, ShaderData.ShaderTDCSHSV);
        shaderCharaterDic2BattleHSV.Add(ShaderData.ShaderTDC, ShaderData.ShaderTDCHSV);
        shaderCharaterDic2BattleHSV.Add(ShaderData.ShaderCustomCharacterSimple, ShaderData.ShaderTDCHSV);
        shaderCharaterDic2BattleHSV.Add(ShaderData.ShaderCustomCharacterSimpleHSV, ShaderData.ShaderTDCHSV);
    }

    /// <summary>
    /// Returns true only for the eleven shader names listed in the condition below; a material with
    /// no shader returns false. The gray-simple, alpha-test-simple and other non-character shaders
    /// declared above are rejected. mat itself is dereferenced without a check, so it must not be
    /// null.
    /// </summary>
    public static bool CheckIsValid(Material mat) {
        if (mat.shader == null) {
            return false;
        }
        if (mat.shader.name != ShaderData.ShaderTDC 
            && mat.shader.name != ShaderData.ShaderTDCWAT 
            && mat.shader.name != ShaderData.ShaderTDCG 
            && mat.shader.name != ShaderData.ShaderTDCS 
            && mat.shader.name != ShaderData.ShaderTDCHSV 
            && mat.shader.name != ShaderData.ShaderTDCSHSV 
            && mat.shader.name != ShaderData.ShaderTDCWATHSV
            && mat.shader.name != ShaderData.ShaderCustomCharacterSelfSimple
            && mat.shader.name != ShaderData.ShaderCustomCharacterSelfSimpleHSV
            && mat.shader.name != ShaderData.ShaderCustomCharacterSimple
            && mat.shader.name != ShaderData.ShaderCustomCharacterSimpleHSV
            ) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Reads the material's current property values at construction time, so values changed on the
    /// material later are not reflected until the setters are used.
    /// </summary>
    public ShaderData(Material mat) {
        this.material = mat;
        if(material==null) {
            return;
        }
        InitShaderData();
    }

    public enum ColorChannel {
        R,
        G,
        B,
        A
    }

    /// <summary>
    /// Each property below follows the same pattern: store the value, set hasSet, and push to the
    /// material only when the shader has that property. hasSet is set even when nothing reaches the
    /// material, so ResetShader still runs for such objects.
    /// </summary>
    public UnityEngine.Color additiveCol {
        get { return _additiveCol; }
        set {
            _additiveCol = value;
            hasSet = true;
            if (hasAdditiveCol) {
                material.SetColor(ShaderData.AdditiveColor, _additiveCol);
            }
        }
    }
    public UnityEngine.Color lightCol {
        get { return _lightCol; }
        set {
            _lightCol = value;
            hasSet = true;
            if (hasLightCol) {
                material.SetColor(ShaderData.LightColor, _lightCol);
            }
        }
    }
    public UnityEngine.Color dirLightCol {
        get { return _dirLightCol; }
        set {
            _dirLightCol = value;
            hasSet = true;
            if (hasDirLightCol) {
                material.SetColor(ShaderData.DIRLightColor, _dirLightCol);
            }
        }
    }

    public float lightIntensity {
        get { return _lightIntensity; }
        set {
            _lightIntensity = value;
            hasSet = true;
            if (hasLightIntensity) {
                material.SetFloat(ShaderData.LightIntensity, _lightIntensity);
            }
        }
    }
    public float dirLightIntensity {
        get { return _dirLightIntensity; }
        set {
            _dirLightIntensity = value;
            hasSet = true;
            if (hasDirLightIntensity) {
                material.SetFloat(ShaderData.DIRLightIntensity, _dirLightIntensity);
            }
        }
    }

    /// <summary>
    /// ambient is written with SetFloat, so the shader is expected to declare "_Ambient" as a float
    /// property.
    /// </summary>
    public float ambient {
        get { return _ambient; }
        set {
            _ambient = value;
            hasSet = true;
            if (hasAmbient) {
                material.SetFloat(ShaderData.Ambient, _ambient);
            }
        }
    }

    public UnityEngine.Color rimCol {
        get { return _rimCol; }
        set {
            _rimCol = value;
            hasSet = true;
            if (hasRimCol) {
                material.SetColor(ShaderData.RimColor, _rimCol);
            }
        }
    }

    public float rimIntensity {
        get { return _rimIntensity; }
        set {
            _rimIntensity = value;
            hasSet = true;
            if (hasRimIntensity) {
                material.SetFloat(ShaderData.RimIntensity, _rimIntensity);
            }
        }
    }

    public float rimFallOff {
        get { return _rimFallOff; }
        set {
            _rimFallOff = value;
            hasSet = true;
            if (hasRimFallOff) {
                material.SetFloat(ShaderData.RimFalloff, _rimFallOff);
            }
        }
    }
  
    /// <summary>
    /// The whole Vector4 is written at once; use SetVector or AddVector below to build a changed
    /// copy first.
    /// </summary>
    public Vector4 lightPos {
        get { return _lightPos; }
        set {
            _lightPos = value;
            hasSet = true;
            if (hasLightPos) {
                material.SetVector(ShaderData.LightPos, _lightPos);
            }
        }
    }
  
    public float hlIntensity {
        get { return _hlIntensity; }
        set {
            _hlIntensity = value;
            hasSet = true;
            if (hasHlIntensity) {
                material.SetFloat(ShaderData.HLIntensity, _hlIntensity);
            }
        }
    }

    /// <summary>
    /// 重置回初始值
    /// </summary>
    public void ResetShader() {
        // Returns without touching the material unless hasSet is true. Clearing the flag after
        // the writes, which go through the setters, makes a second call a no-op.
        if (!hasSet) {
            return;
        }
        // Each assignment goes through its setter, so only properties the material actually has
        // are written back.
        additiveCol = origin_additiveCol;
        lightCol = origin_lightCol;
        dirLightCol = origin_dirLightCol;
        lightIntensity = origin_lightIntensity;
        dirLightIntensity = origin_dirLightIntensity;
        ambient = origin_ambient;
        rimCol = origin_rimCol;
        rimIntensity = origin_rimIntensity;
        rimFallOff = origin_rimFallOff;
        lightPos = origin_lightPos;
        hlIntensity = origin_hlIntensity;
        hasSet = false;
    }

    /// <summary>
    /// Selects the component that AddVector and SetVector change.
    /// </summary>
    public enum  VectorType { X, Y, Z, W }; 
    /// <summary>
    /// Adds value on the 0 to 255 scale to one channel of a copy of col and returns the copy; the
    /// result is not clamped. Example: green 0.5 with value 51 gives 0.5 + 51 / 255 = 0.7, while
    /// value 255 on a channel already at 1 gives 2.
    /// </summary>
    public static Color AddColor(ColorChannel type, Color col, float value) {
        switch (type) {
            case ColorChannel.R:
                col.r += value * ShaderData.colorFactor;
                break;
            case ColorChannel.G:
                col.g += value * ShaderData.colorFactor;
                break;
            case ColorChannel.B:
                col.b += value * ShaderData.colorFactor;
                break;
            case ColorChannel.A:
                col.a += value * ShaderData.colorFactor;
                break;
        }
        return col;
    }

    /// <summary>
    /// Replaces one channel with value divided by 255 and leaves the others unchanged. Example:
    /// SetColor(ColorChannel.R, col, 128) sets r to about 0.502. Values outside 0 to 255 produce
    /// channels outside 0 to 1, since nothing clamps them.
    /// </summary>
    public static Color SetColor(ColorChannel type, Color col, float value) {
        switch (type) {
            case ColorChannel.R:
                col.r = value * ShaderData.colorFactor;
                break;
            case ColorChannel.G:
                col.g = value * ShaderData.colorFactor;
                break;
            case ColorChannel.B:
                col.b = value * ShaderData.colorFactor;
                break;
            case ColorChannel.A:
                col.a = value * ShaderData.colorFactor;
                break;
        }
        return col;
    }

    /// <summary>
    /// Adds value to one component of a copy of vec, with no 1/255 scaling unlike AddColor. The
    /// Vector4 is returned through Unity's implicit Vector4-to-Color conversion, so x, y, z and w
    /// come back as r, g, b and a.
    /// </summary>
    public static Color AddVector(VectorType type, Vector4 vec, float value) {
        switch (type) {
            case VectorType.X:
                vec.x += value;
                break;
            case VectorType.Y:
                vec.y += value;
                break;
            case VectorType.Z:
                vec.z += value;
                break;
            case VectorType.W:
                vec.w += value;
                break;
        }
        return vec;
    }

    /// <summary>
    /// Same as AddVector but replaces the chosen component instead of adding to it; the other three
    /// components keep their values in the returned Color.
    /// </summary>
    public static Color SetVector(VectorType type, Vector4 vec, float value) {
        switch (type) {
            case VectorType.X:
                vec.x = value;
                break;
            case VectorType.Y:
                vec.y = value;
                break;
            case VectorType.Z:
                vec.z = value;
                break;
            case VectorType.W:
                vec.w = value;
                break;
        }
        return vec;
    }

    /// <summary>
    /// With force false this returns at once unless hasSetOriginColor is true; force true always
    /// runs it. Each line copies the init_ value into origin_ and then through the setter into the
    /// current field and the material, so a later ResetShader also restores the init_ values.
    /// Because the setters set hasSet, ResetShader will run again after this.
    /// </summary>
    public void ResetShaderAndOriginColor(bool force = false) {
        if (!force) {
            if (!hasSetOriginColor) {
                return;
            }
        }      
        // Cleared before the writes, so a second non-forced call returns early.
        hasSetOriginColor = false;
        additiveCol = origin_additiveCol = init_additiveCol;
        lightCol = origin_lightCol = init_lightCol;
        dirLightCol = origin_dirLightCol = init_dirLightCol;
        lightIntensity = origin_lightIntensity = init_lightIntensity;
        dirLightIntensity = origin_dirLightIntensity = init_dirLightIntensity;
        ambient = origin_ambient = init_ambient;
        rimCol = origin_rimCol = init_rimCol;
        rimIntensity = origin_rimIntensity = init_rimIntensity;
        rimFallOff = origin_rimFallOff = init_rimFallOff;
        lightPos = origin_lightPos = init_lightPos;
        hlIntensity = origin_hlIntensity = init_hlIntensity;
    }

    /// <summary>
    /// Pushes only the four colour values back to the material through their setters; the float and
    /// vector properties are not re-sent. It also sets hasSet, so a later ResetShader call will
    /// restore the origin_ values.
    /// </summary>
    public void UpdateShader() {
        additiveCol = _additiveCol;
        lightCol = _lightCol;
        dirLightCol = _dirLightCol;
        rimCol = _rimCol;
    }

    /// <summary>
    /// For each property it probes HasProperty once, then assigns the same value to the current,
    /// origin_ and init_ copies in a single chained assignment. A missing colour becomes new
    /// Color(), all four channels 0, a missing float becomes 0 and a missing vector becomes
    /// Vector4.zero. It reads material without a null check, so calling it directly on an instance
    /// built with a null material throws.
    /// </summary>
    public void InitShaderData() {
        if (isInit) {
            return;
        }
        isInit = true;
        hasAdditiveCol = material.HasProperty(ShaderData.AdditiveColor);
        init_additiveCol = _additiveCol = origin_additiveCol = hasAdditiveCol ? material.GetColor(ShaderData.AdditiveColor) : new UnityEngine.Color();
        hasLightCol = material.HasProperty(ShaderData.LightColor);
        init_lightCol = _lightCol = origin_lightCol = hasLightCol ? material.GetColor(ShaderData.LightColor) : new UnityEngine.Color();
        hasDirLightCol = material.HasProperty(ShaderData.DIRLightColor);
        init_dirLightCol = _dirLightCol = origin_dirLightCol = hasDirLightCol ? material.GetColor(ShaderData.DIRLightColor) : new UnityEngine.Color();
        hasLightIntensity = material.HasProperty(ShaderData.LightIntensity);
        _lightIntensity = origin_lightIntensity = init_lightIntensity = hasLightIntensity ? material.GetFloat(ShaderData.LightIntensity) : 0;
        hasDirLightIntensity = material.HasProperty(ShaderData.DIRLightIntensity);
        _dirLightIntensity = origin_dirLightIntensity =init_dirLightIntensity = hasDirLightIntensity ? material.GetFloat(ShaderData.DIRLightIntensity) : 0;
        hasAmbient = material.HasProperty(ShaderData.Ambient);
        _ambient = origin_ambient = init_ambient = hasAmbient ? material.GetFloat(ShaderData.Ambient) : 0;
        hasRimCol = material.HasProperty(ShaderData.RimColor);
        init_rimCol = _rimCol = origin_rimCol = hasRimCol ? material.GetColor(ShaderData.RimColor) : new UnityEngine.Color();
        hasRimIntensity = material.HasProperty(ShaderData.RimIntensity);
        _rimIntensity = origin_rimIntensity = init_rimIntensity = hasRimIntensity ? material.GetFloat(ShaderData.RimIntensity) : 0;
        hasRimFallOff = material.HasProperty(ShaderData.RimFalloff);
        _rimFallOff = origin_rimFallOff = init_rimFallOff = hasRimFallOff ? material.GetFloat(ShaderData.RimFalloff) : 0;
        hasLightPos = material.HasProperty(ShaderData.LightPos);
        // GetVector returns the property as a Vector4, which is stored unchanged in all three
        // copies.
        _lightPos = origin_lightPos = init_lightPos = hasLightPos ? material.GetVector(ShaderData.LightPos) : Vector4.zero;
        hasHlIntensity = material.HasProperty(ShaderData.HLIntensity);
        _hlIntensity = origin_hlIntensity = init_hlIntensity = hasHlIntensity ? material.GetFloat(ShaderData.HLIntensity) : 0;
    }
  
}
