/*
 * Holds one record that mixes ints, strings, flat lists and a nested string list, each read lazily
 * from the base class's Lua table _lt. Bits 0 to 14 of _mask0 mark which of the 15 properties are
 * loaded or assigned. A first get sets the bit and fetches the value under its key, later gets
 * return the cached value, and a set marks the bit so a later get keeps the assigned value. The
 * lists are fetched independently, and nothing here checks their lengths against each other.
 */
using System.Collections.Generic;

public class ConfigCreaterolecareerinfo : ConfigBase
{
    public override int ID
    {
        get{
            if((_mask0&1)==0)
            {
                _mask0++;
                // ID is an override whose value lives in the inherited _ID, guarded by bit 0 like
                // the other properties in this class.
                _ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");
            }
            return _ID;
        }
        set{
            if((_mask0&1)==0)
            {
                _mask0++;
            }
            _ID = value;
        }
    }
    public List<int> careers
    {
        get{
            if((_mask0>>1&1)==0)
            {
                _mask0+=2;
                // careers is read once through the 1D list helper, and every later get hands back
                // the same List<int>, so edits made by a caller persist.
                _careers = this.GetLuaTable1DListTemplete<int>(_lt, "careers");
            }
            return _careers;
        }
        set{
            if((_mask0>>1&1)==0)
            {
                _mask0+=2;
            }
            _careers = value;
        }
    }
    public List<int> models
    {
        get{
            if((_mask0>>2&1)==0)
            {
                _mask0+=4;
                // models has its own flag, bit 2, so loading careers does not load models or any
                // other list.
                _models = this.GetLuaTable1DListTemplete<int>(_lt, "models");
            }
            return _models;
        }
        set{
            if((_mask0>>2&1)==0)
            {
                _mask0+=4;
            }
            _models = value;
        }
    }
    public List<string> modelNames
    {
        get{
            if((_mask0>>3&1)==0)
            {
                _mask0+=8;
                _modelNames = this.GetLuaTable1DListTemplete<string>(_lt, "modelNames");
            }
            return _modelNames;
        }
        set{
            // Assigning modelNames before reading it sets bit 3, so the table's list is never
            // fetched for this instance.
            if((_mask0>>3&1)==0)
            {
                _mask0+=8;
            }
            _modelNames = value;
        }
    }
    public string icon
    {
        get{
            if((_mask0>>4&1)==0)
            {
                _mask0+=16;
                _icon = GetLuaTableString(_lt, "icon");
            }
            return _icon;
        }
        set{
            if((_mask0>>4&1)==0)
            {
                _mask0+=16;
            }
            _icon = value;
        }
    }
    public string name
    {
        get{
            if((_mask0>>5&1)==0)
            {
                _mask0+=32;
                _name = GetLuaTableString(_lt, "name");
            }
            return _name;
        }
        set{
            if((_mask0>>5&1)==0)
            {
                _mask0+=32;
            }
            _name = value;
        }
    }
    public List<int> ratio
    {
        get{
            if((_mask0>>6&1)==0)
            {
                _mask0+=64;
                // ratio is a plain list of ints; this class does no normalisation or sum check on
                // it.
                _ratio = this.GetLuaTable1DListTemplete<int>(_lt, "ratio");
            }
            return _ratio;
        }
        set{
            if((_mask0>>6&1)==0)
            {
                _mask0+=64;
            }
            _ratio = value;
        }
    }
    public string descript
    {
        get{
            if((_mask0>>7&1)==0)
            {
                _mask0+=128;
                _descript = GetLuaTableString(_lt, "descript");
            }
            return _descript;
        }
        set{
            if((_mask0>>7&1)==0)
            {
                _mask0+=128;
            }
            _descript = value;
        }
    }
    public string attriPic
    {
        get{
            if((_mask0>>8&1)==0)
            {
                _mask0+=256;
                // attriPic sits at bit 8, value 256, so a mask of 256 alone means only this field
                // has been touched.
                _attriPic = GetLuaTableString(_lt, "attriPic");
            }
            return _attriPic;
        }
        set{
            if((_mask0>>8&1)==0)
            {
                _mask0+=256;
            }
            _attriPic = value;
        }
    }
    public List<string> careerEnterSceneEffects
    {
        get{
            if((_mask0>>9&1)==0)
            {
                _mask0+=512;
                // careerEnterSceneEffects is a flat list of strings, while careerShowEffects below
                // is nested; each uses its matching 1D or 2D helper.
                _careerEnterSceneEffects = this.GetLuaTable1DListTemplete<string>(_lt, "careerEnterSceneEffects");
            }
            return _careerEnterSceneEffects;
        }
        set{
            if((_mask0>>9&1)==0)
            {
                _mask0+=512;
            }
            _careerEnterSceneEffects = value;
        }
    }
    public List<List<string>> careerShowEffects
    {
        get{
            if((_mask0>>10&1)==0)
            {
                _mask0+=1024;
                // The nested list is cached whole, so the inner lists are also shared by reference
                // with every caller.
                _careerShowEffects = this.GetLuaTable2DListTemplete<string>(_lt, "careerShowEffects");
            }
            return _careerShowEffects;
        }
        set{
            if((_mask0>>10&1)==0)
            {
                _mask0+=1024;
            }
            _careerShowEffects = value;
        }
    }
    public string cameraEnterSceneAnimationName
    {
        get{
            if((_mask0>>11&1)==0)
            {
                _mask0+=2048;
                // The camera fields are plain strings cached as stored; no lookup of the named
                // animation happens here.
                _cameraEnterSceneAnimationName = GetLuaTableString(_lt, "cameraEnterSceneAnimationName");
            }
            return _cameraEnterSceneAnimationName;
        }
        set{
            if((_mask0>>11&1)==0)
            {
                _mask0+=2048;
            }
            _cameraEnterSceneAnimationName = value;
        }
    }
    public string cameraManToFemale
    {
        get{
            if((_mask0>>12&1)==0)
            {
                _mask0+=4096;
                _cameraManToFemale = GetLuaTableString(_lt, "cameraManToFemale");
            }
            return _cameraManToFemale;
        }
        set{
            if((_mask0>>12&1)==0)
            {
                _mask0+=4096;
            }
            _cameraManToFemale = value;
        }
    }
    public string cameraFemaleToMan
    {
        get{
            if((_mask0>>13&1)==0)
            {
                _mask0+=8192;
                _cameraFemaleToMan = GetLuaTableString(_lt, "cameraFemaleToMan");
            }
            return _cameraFemaleToMan;
        }
        set{
            if((_mask0>>13&1)==0)
            {
                _mask0+=8192;
            }
            _cameraFemaleToMan = value;
        }
    }
    public string cameraIdle
    {
        get{
            if((_mask0>>14&1)==0)
            {
                _mask0+=16384;
                // cameraIdle is the last flag, bit 14 (16384). With all 15 properties loaded,
                // _mask0 is 32767 = 2^15 - 1.
                _cameraIdle = GetLuaTableString(_lt, "cameraIdle");
            }
            return _cameraIdle;
        }
        set{
            if((_mask0>>14&1)==0)
            {
                _mask0+=16384;
            }
            _cameraIdle = value;
        }
    }

/// <summary>
/// One int holds all the load flags. It starts at 0, so each property reads _lt on its first get.
/// </summary>
private int _mask0 = 0;
/// <summary>
/// Backing fields stay null until their property is first read or set, so reading them directly
/// skips the lazy load.
/// </summary>
private List<int> _careers;
private List<int> _models;
private List<string> _modelNames;
private string _icon;
private string _name;
private List<int> _ratio;
private string _descript;
private string _attriPic;
private List<string> _careerEnterSceneEffects;
private List<List<string>> _careerShowEffects;
private string _cameraEnterSceneAnimationName;
private string _cameraManToFemale;
private string _cameraFemaleToMan;
private string _cameraIdle;
}
