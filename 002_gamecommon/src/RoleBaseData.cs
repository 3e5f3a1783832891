/*
 * Holds the state of one scene role: a link to the network sync object, display and resource
 * settings, control-status flags and combat stats. Life, MaxLife, Energy, MaxEnergy, anger and
 * angerMax are kept in a private string-keyed dictionary through SetData and GetData. Most other
 * stats are virtual, so subclasses can read them from their own typed sync object instead.
 * InitSyncData attaches that object, and Dispose drops it and empties the dictionary, after which
 * the dictionary-backed stats read as zero.
 */
using UnityEngine;
using System.Collections.Generic;

using game_common.net_msg;
using ProtoBuf.Net;

public class RoleBaseData
{
    /// <summary>
    /// Set only by InitSyncData. Subclasses expose it again under a narrower type by casting with
    /// as, so a sync object of another type reads as null there.
    /// </summary>
    protected SyncObject _syncData ;
    public SyncObject SyncData
    {
        get { return _syncData; }
    }

    public ObjType _objType;

    /// <summary>
    /// Base roles have no same-camp list; monster and pet data return the one held in their sync
    /// object's fight info.
    /// </summary>
    public virtual SyncMap GetSameCampMap()
    {
        return null;
    }

    /// <summary>
    /// Subclasses call this first and then read their typed SyncData, so their own setup already
    /// sees the new object.
    /// </summary>
    public virtual void InitSyncData(SyncObject syncData)
    {
        _syncData = syncData;
    }

    /// <summary>
    /// Virtual so monster and pet data can report the synced state; here it is a plain field
    /// starting at 0.
    /// </summary>
    public virtual int entity_state { get { return _entity_state; } set { _entity_state = value; } }
    protected int _entity_state = 0;


    public virtual int fight_state { get { return _fight_state; } set { _fight_state = value; } }
    protected int _fight_state = 0;

    public virtual float move_speed { get { return _move_speed; } set { _move_speed = value; } }
    /// <summary>
    /// Local fallback speed; monster and pet data return the sync object's move speed whenever it
    /// has move info.
    /// </summary>
    private float _move_speed = 300;
    public Vector3 _configScale = Vector3.one;
    public float _scaleUIValue = 1.0f;
    public float ResHeight = 2.0f;
    public float ResWidth = 1f;
    public float MountResHeight = 1f;
    public bool isTrigger = true;

    public int Counts = 1;

    public bool isShowName = true;

    public virtual uint _id{ get; set; }

    public virtual string _name { get; set; }

    public virtual int _level { get; set; }

    public virtual int _exp { get; set; }

    public virtual int _side { get; set; }
    public virtual int _templateId { get; set; }

    /// <summary>
    /// Follows _templateId, which each subclass overrides to read its own id field from the sync
    /// object.
    /// </summary>
    public virtual int npcId
    {
        get
        {
            return _templateId;
        }
    }

    public virtual int paramInt { get; set; }

    public virtual uint masterId { get; set; }

	public virtual int childId { get; set; }

	public virtual string TopName { get; set; }

	public virtual string BottomName { get; set; }

	/// <summary>
	/// 生物的外形模型资源URL
	/// </summary>
	public string _url;

	public Vector3 _position;

    public bool IsHitedTrack { get; set; }  //被击飞 倒地
    public bool IsStun { get; set; }            //眩晕
    public bool IsTaunt { get; set; }           //嘲讽
    public bool IsSilent { get; set; }          //沉默
    public bool IsFixed { get; set; }           //定身
    public bool IsFreezed { get; set; }         //冰冻
    public bool IsUnSelect { get; set; }         //不可选
	public bool IsCtrlImmune{ get; set; }         //免疫控制
    public bool IsReflectDamage { get; set; } //反射 
    public bool IsExiled { get; set; }//流放
    public bool IsOnlyNormalAttack { get; set; }      //禁用技能 只能普通攻击
    public bool IsStealth { get; set; }      //隐身状态
    public bool IsChuangong { get; set; }      //传功状态
    public bool IsCollecting { get; set; }      //采集状态
    public bool IsDoubleResting { get; set; }      //双修状态

    public virtual bool CanRelive { get { return _CanRelive; } }
    private bool _CanRelive = true;

    public bool IsDead = false;

    private bool _isWaitingBattleStart = false;

    public bool IsWaitingBatlleStart
    {
        get
        {
            return _isWaitingBattleStart;
        }
        set
        {
            _isWaitingBattleStart = value;
        }
    }

    public float eyeSight { get { return _eyeSight;}}
    /// <summary>
    /// Exposed read-only through eyeSight, and nothing here changes the default of 20.
    /// </summary>
    private float _eyeSight = 20f;

    public bool isFixRotationY = false;

    public virtual bool IsCheckPoint { get{return true;} }
    public virtual bool IsObserver { get{return false;} }

    public virtual bool IsUseModelRotation { get{return false;} }

    /// <summary>
    /// The base getter reports NONE and the setter discards values; monster data keeps assignments,
    /// while pet data always reports PET.
    /// </summary>
    public virtual SKILL_SELECT_PRIORITY SkillSelPrioRity { get { return SKILL_SELECT_PRIORITY.NONE; } set { } }


    #region 节点
    public int curFashionId = 0;
    public int ResId = 0;
    public int WeaponResId = 0;
    public string WeaponResURL = "null";
    public string IconUrl = "";
    
    public virtual int weaponId { get { return 0; } }

    public virtual int stateId { get { return 1000; } }


    /// <summary>
    /// Stored under the key Life as a double; a role that never had it set reads 0.
    /// </summary>
    public virtual double Life 
    { 
        get
        {
            return GetData<double>("Life");
        }
        set
        {
            SetData<double>("Life", value);
        }
    }

    public virtual double MaxLife
    {
        get
        {
            return GetData<double>("MaxLife");
        }
        set
        {
            SetData<double>("MaxLife", value);
        }
    }

    public virtual uint AbosorbHP { 
        get
        {
            return 0;
        }
        set
        {
            SetData<uint>("AbosorbHP", value);
        }
    }

    public virtual uint Energy
    {
        get
        {
            return GetData<uint>("Energy");

        }
        set
        {
            SetData<uint>("Energy", value);
        }
    }

    public virtual uint MaxEnergy
    {
        get
        {
            return GetData<uint>("MaxEnergy");
        }
        set
        {
            SetData<uint>("MaxEnergy", value);
        }
    }

    public virtual float anger
    {
        get
        {
            return GetData<float>("Anger");;
        }
        set
        {
            SetData<float>("Anger", value);
        }
    }

    public virtual float angerMax
    {
        get
        {
            return GetData<float>("MaxAnger");   
        }
        set
        {
            SetData<float>("MaxAnger", value);
        }
    }

    public bool isStoryCreate = false;

    #endregion
    /// <summary>
    /// Holds boxed stat values by key, one entry per key, so a second SetData for the same key
    /// replaces the first.
    /// </summary>
    Dictionary<string, object> _dataDic = new Dictionary<string, object>();
    /// <summary>
    /// Adds the key or overwrites its value. For example, SetData&lt;double&gt;("Life", 120)
    /// followed by SetData&lt;double&gt;("Life", 80) leaves a single entry of 80.
    /// </summary>
    protected virtual void SetData<T>(string key, T value) {
        if (_dataDic.ContainsKey(key))
        { _dataDic[key] = value; }
        else
        { _dataDic.Add(key,value); }
    }

    /// <summary>
    /// Returns default(T), which is zero for the numeric stats, when the key is absent. The cast
    /// unboxes, so T must be the exact stored type: a value stored as double and read as uint
    /// throws InvalidCastException.
    /// </summary>
    protected virtual T GetData<T>(string key) {
        if (_dataDic.ContainsKey(key))
        { return (T)(_dataDic[key]); }
        else
        { return default(T); }
    }

    /// <summary>
    /// Clears the sync link and every dictionary stat; plain fields and auto-properties keep their
    /// values.
    /// </summary>
    public void Dispose()
    {
        _syncData = null;
    	_dataDic.Clear ();
    }
}
