/*
 * Shows a character model inside a UI image and lets the user spin it by dragging and play an
 * animation by clicking. CreateModel stores the display settings, takes a resource reference on
 * the path and starts an asynchronous load. LoadModelCallback then instantiates the prefab,
 * collects the animator's clip names, hands the object to the base class's AddModel and attaches
 * effects. LoadWing, LoadTrump and LoadWeapon follow the same pattern for attachments: release the
 * old path's reference, reference the new one, load it, then place the result through the base
 * class. OnAnimationEnd returns the model to its idle state after one-shot actions.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

public class UIComModel : UIModel 
{

	/// <summary>
	/// Chooses what a click plays: OnlyShow cross-fades to "Base Layer.show", RandomAnim picks one
	/// entry of actionList.
	/// </summary>
	public enum AnimationType
	{
		OnlyShow = 1,
		RandomAnim = 2,
	}

	private GameObject gameObject;
	/// <summary>
	/// Last drag delta. A non-zero x makes ModelClickHandler ignore clicks, so releasing a drag
	/// does not also start an animation; ModelDragEnd resets it.
	/// </summary>
	protected Vector2 delt = Vector2.zero;
	private bool isCanDrag = true;
	private int layer = MODEL_OFFSET;
	private float scale = 1;
	private float rotateY = 180;
	private bool playMotion = false;
	private AnimationType animType = AnimationType.OnlyShow;
	/// <summary>
	/// Candidate states for RandomAnim clicks; each entry must be a state the animator can
	/// cross-fade to.
	/// </summary>
	public List<string> actionList = new List<string>(){ "Base Layer.run", "Base Layer.atk1", "Base Layer.skill1" };
	protected Animator animator = null;

    private List<string> _modelActionList = new List<string>();//保存当前角色包含的所有动作

	/// <summary>
	/// Set when a click starts an animation and cleared by OnAnimationEnd, so clicks during that
	/// animation are ignored.
	/// </summary>
	private bool _isAnimating = false;
	/// <summary>
	/// Path of the latest CreateModel request; LoadModelCallback drops loads for any other path,
	/// and Dispose releases the reference held on it.
	/// </summary>
	public string curPath = "";
	private string wingPath = string.Empty;
	private string trumpPath = string.Empty;
	private string WeaponPath = string.Empty;
	/// <summary>
	/// Run after the loaded model is placed, or at once when CreateModel finds no asset for the
	/// path.
	/// </summary>
	public Action callBack = null;

    private GameObject emptyGo;//加载失败时候的模型

    /// <summary>
    /// Runs from the base AddModel after the RawImage exists, so the playMotion and isCanDrag
    /// values from the latest CreateModel decide whether click and drag handlers are attached.
    /// </summary>
    protected override void InitUITexture()
    {
        if (isDestory)
        {
            return;
        }
        base.InitUITexture();
        var eventListener = UGUITools.AddMissingComponent<UIEventListener>(modelTexture.gameObject);
        if (playMotion)
        {
            eventListener._onClick = ModelClickHandler;
        }
        if (isCanDrag)
        {
            UIDragEventListener.Get(modelTexture.gameObject)._onDrag = ModelDrag;
            UIDragEventListener.Get(modelTexture.gameObject)._onDragOut = ModelDragEnd;
        }
    }

	/// <summary>
	/// All settings are stored before loading because LoadModelCallback and InitUITexture read them
	/// later. wingId and trumpId go back to 0 so the next LoadWing or LoadTrump with a non-zero id
	/// is not skipped as a repeat. The reference on path is taken before the existence check, so it
	/// stays counted even when the asset is missing; Dispose releases it through curPath.
	/// </summary>
	public void CreateModel(string path, int _layer = MODEL_OFFSET, bool _playMotion = true, float _scale = 1.0f, 
	                        bool _isCanDrag = true, Action _callBack = null, float rotaY = 180, float offsY = 0, 
	                        AnimationType anim = AnimationType.OnlyShow, bool shouldOffset = true,List<List<string>> _ModelEffects = null)
	{
		// Lets load callbacks run again after an earlier Dispose set this flag.
		dispose = false;
		layer = _layer;
		playMotion = _playMotion;
		scale = _scale; 
		isCanDrag = _isCanDrag;
		callBack = _callBack;
		rotateY = rotaY;
		offsetY = offsY;
		animType = anim;
		curPath = path;
		wingId = 0;
        trumpId = 0;
        this.shouldOffset = shouldOffset;
        modelEffectListParam = _ModelEffects;
        ClearEffect();
		ResourceManager.AddRef(path, true);
        if (ResourceManager.HasAssets(path) == false) {
            if (_callBack != null) 
            {
                _callBack();
            }
            UnityEngine.Debug.LogError("不存资源："+path);
        
            return;
        }
		ResourceManager.LoadAsset(path, LoadModelCallback);
	}

	private Action callBackWing;
    private Action winCallBackMust;
    /// <summary>
    /// Skipped after destruction or when the id equals the current wingId. The old path's reference
    /// is released before the new path is computed, then the new path is referenced and loaded;
    /// LoadWingCallback fires callBack and then _winCallBackMust.
    /// </summary>
    public void LoadWing(int _wingId, Action callBack, int _resId, Action _winCallBackMust)
    {
        if (isDestory)
        {
            return;
        }
        if (wingId == _wingId)
        {
            return;
        }
        wingId = _wingId;
        resId = _resId;
        callBackWing = callBack;
        winCallBackMust = _winCallBackMust;
        changeWingRousemanager(false);
		wingPath = ResUtil.GetPlayerWingesUrl(_wingId);
        changeWingRousemanager(true);
		ResourceManager.LoadAsset(wingPath, LoadWingCallback);
    }

    /// <summary>
    /// With isAdd true, adds a reference to wingPath; otherwise removes one and empties wingPath,
    /// but only while the count is above zero. An empty wingPath does nothing.
    /// </summary>
    private void changeWingRousemanager(bool isAdd = false)
    {
		if (!string.IsNullOrEmpty(wingPath))
        {
            if (isAdd) 
            { 
				ResourceManager.AddRef(wingPath);
            }
            else 
            {
				int refCount = ResourceManager.GetRef(wingPath);
				if (refCount > 0) 
				{
					ResourceManager.RemoveRef(wingPath);
					wingPath = string.Empty;
				}
                
            }
        }
    }

    private Action callBackTrump;
    private Action trumpCallBackMust;
    /// <summary>
    /// Same flow as LoadWing: repeat ids and destroyed instances are skipped, the old trump
    /// reference is released, and the new path is referenced before loading.
    /// </summary>
    public void LoadTrump(int _trumpId, Action callBack, int _resId, Action _trumpCallBackMust)
    {
        if (isDestory)
        {
            return;
        }
        if (trumpId == _trumpId)
        {
            return;
        }
        trumpId = _trumpId;
        resId = _resId;
        callBackTrump = callBack;
        trumpCallBackMust = _trumpCallBackMust;
        changeTrumpRousemanager(false);
		trumpPath = ResUtil.GetPlayerMagicWeaponUrl(_trumpId,true);
        changeTrumpRousemanager(true);
		ResourceManager.LoadAsset(trumpPath, LoadTrumpCallback);
    }

    /// <summary>
    /// The removal branch releases the reference and empties trumpPath without checking the current
    /// count.
    /// </summary>
    private void changeTrumpRousemanager(bool isAdd = false)
    {
        if (!string.IsNullOrEmpty(trumpPath))
        {
            if (isAdd)
            {
				ResourceManager.AddRef(trumpPath);
            }
            else
            {
				ResourceManager.RemoveRef(trumpPath);
				trumpPath = string.Empty;
            }
        }
    }

	private Action callBackWeapon;
    private Action WeaponCallBackMust;
	/// <summary>
	/// No same-id check, so calling again with the current id reloads the weapon. The new path is
	/// referenced even when HasAssets is false; in that case nothing loads and neither callback
	/// runs.
	/// </summary>
	public void LoadWeapon(int _weaponId, Action callBack, int _resId, Action _weaponIdCallBackMust)
	{
		if (isDestory)
		{
			return;
		}
		weaponId = _weaponId;
		resId = _resId;
		callBackWeapon = callBack;
        WeaponCallBackMust = _weaponIdCallBackMust;
		changeWeaponRousemanager(false);
		WeaponPath = ResUtil.GetPlayerResUrl(weaponId);
		changeWeaponRousemanager(true);
        if (ResourceManager.HasAssets(WeaponPath)) {
            ResourceManager.LoadAsset(WeaponPath, LoadWeaponCallback);
        }
    }

	private void changeWeaponRousemanager(bool isAdd = false)
	{
		if (!string.IsNullOrEmpty(WeaponPath))
		{
			if (isAdd)
			{
				ResourceManager.AddRef(WeaponPath);
			}
			else
			{
				ResourceManager.RemoveRef(WeaponPath);
				WeaponPath = string.Empty;
			}
		}
	}

    /// <summary>
    /// Maps each effect instance id from EffectUtil.ShowUIModelEffect to its prefab path, so
    /// ClearEffect can hide the instance and release the path's reference.
    /// </summary>
    private Dictionary<int, string> ModelEffectDic = new Dictionary<int, string>();
	/// <summary>
	/// The one-shot action whose end sends the model back to idle and fires actionPlayEnd;
	/// PlayRoleAction resets it to atk1.
	/// </summary>
	private string curaction = "Base Layer.atk1";

    /// <summary>
    /// Effect list from CreateModel, applied only after the model has loaded.
    /// </summary>
    List<List<string>> modelEffectListParam;

    /// <summary>
    /// Each inner list holds the effect id at [0] and a bone name at [1]; for example {"101",
    /// "head"} shows "sfx/prefabs/101" on the bone named head. Bones are searched under modelGo, so
    /// this must run after AddModel. Dictionary.Add throws if an effect id repeats.
    /// </summary>
    void AddEffectInRole(List<List<string>> EffectList) 
    {
        if (EffectList == null) 
        {
            return;
        }
      
        foreach (var effect in EffectList) 
        {
            
            var bonename = effect[1];
            var effectId = effect[0];   
            var path = string.Format("{0}{1}", "sfx/prefabs/", effectId);
            var bone = RoleUtil.GetBoneByName(modelGo.transform, bonename, 0, SpecialEffectPosition.BODY);
            var id = EffectUtil.ShowUIModelEffect(path,bone, Vector3.zero);
            ModelEffectDic.Add(id, path);
            ResourceManager.AddRef(path);
        }
    }

    /// <summary>
    /// Drops each effect's path reference while its count is positive, hides the instance, then
    /// empties the map so effects from an earlier model are not cleared twice.
    /// </summary>
    void ClearEffect() 
    {
        foreach (var tmpEffect in ModelEffectDic) 
        {
            if (ResourceManager.GetRef(tmpEffect.Value) > 0) 
            {
                ResourceManager.RemoveRef(tmpEffect.Value);
            }
            EffectUtil.HideUIModelEffect(tmpEffect.Key);
        }
        ModelEffectDic.Clear();
    }

	/// <summary>
	/// The object must carry an Animator, because CrossFade is called on the result without a null
	/// check.
	/// </summary>
	public void SetModelGo(GameObject go)
	{
		modelGo = go;
		animator = go.GetComponent<Animator>();
		animator.CrossFade("Base Layer.showUI", 0);
	}
	
	/// <summary>
	/// Uses the last segment of curPath as the child name; for "a/b/hero" it looks for a child
	/// "hero". Needs the object from LoadModelCallback. The load callback checks the transform
	/// again because it may be destroyed before the asynchronous load finishes.
	/// </summary>
	public void SetModelTexture(string texturePath)
	{
		var strList = StringUtil.FormatStr2List(curPath, '/');
		var name = strList[strList.Count - 1];
		Transform meshRenderTrans = gameObject.transform.Find(name);
		if(meshRenderTrans != null)
		{
			ResourceManager.LoadAsset(texturePath, delegate(UnityEngine.Object o, string p) 
			                          {
												if (null == meshRenderTrans)
				                          {
				                          		return;
				                          }
											Texture texture = o as Texture;
											Util.SetModelRenderTexture(meshRenderTrans.gameObject, texture);
			                          });
		}
	}

    /// <summary>
    /// Drops results that arrive after Dispose or destruction, and results for an older path when
    /// CreateModel was called again before the first load finished. emptyGo is hidden before the
    /// null check, so it is hidden even when the load failed.
    /// </summary>
    protected virtual void LoadModelCallback(UnityEngine.Object model, string path) {
        if (dispose || isDestory) {
            return;
        }
        if (path != curPath) {
            return;
        }

        if (emptyGo != null) {
            emptyGo.SetActive(false);
        }
        if (model == null)
        {
            Log.LogError("加载的资源不存在:" + curPath);
            return;
        }
	
        GameObject gameObject = UnityEngine.Object.Instantiate(model) as GameObject;
		
		this.gameObject = gameObject;
	
        animator = gameObject.GetComponent<Animator>();

        _modelActionList.Clear();
        if (animator != null){
            AnimatorOverrideController animatorOverrideController = new AnimatorOverrideController();
            animatorOverrideController.runtimeAnimatorController = animator.runtimeAnimatorController;

            // Each original clip name gets the layer prefix; a clip "idle" becomes "Base
            // Layer.idle". OnAnimationEnd uses this list to decide which idle state to return to.
            foreach (var item in animatorOverrideController.clips) 
            {
                AnimationClip key = item.originalClip;
                string tmpClipName = string.Format("Base Layer.{0}",key.name);
                _modelActionList.Add(tmpClipName);
            }

           
            if (_modelActionList.IndexOf("Base Layer.showUI") > -1) {
                 animator.CrossFade("Base Layer.showUI", 0);
            }
            // OnAnimationEnd compares the event's stringParameter with these state names.
            UGUITools.AddMissingComponent<AnimationListener>(gameObject)._onAnimationEnd = OnAnimationEnd;
        }

        // The base AddModel overwrites x with the model's slot offset and y with offsetY, so only
        // z = -2 is kept from this vector.
        AddModel(gameObject, new Vector3(0, 0, -2), new Vector3(0, rotateY, 0), new Vector3(scale, scale, scale), true, layer, shouldOffset, offsetY);

        if (callBack != null)
        {
            callBack();
        }

        // Effects come after AddModel because AddEffectInRole looks for bones under modelGo.
        AddEffectInRole(modelEffectListParam);
    }

	/// <summary>
	/// Placement uses the main model through the base SetWingPos, which does nothing while modelGo
	/// is still null. Both stored callbacks run, the plain one first.
	/// </summary>
	private void LoadWingCallback(UnityEngine.Object model, string p)
	{
		if (dispose || isDestory)
		{
			return;
		}
        if (model == null)
        {
            Log.LogError("加载的资源不存在:" + curPath);
            return;
        }
        
		GameObject gameObject = UnityEngine.Object.Instantiate(model) as GameObject;
        AddWing(gameObject, new Vector3(0, 0, -0.5f), new Vector3(0, rotateY, 0), new Vector3(scale, scale, scale), true, layer, true, offsetY);
		if (callBackWing != null)
		{
			callBackWing();
		}
		if (winCallBackMust != null) {
			winCallBackMust();
		}

	}
	/// <summary>
	/// Same as LoadWingCallback, with placement done by the base SetWeaponPos.
	/// </summary>
	private void LoadWeaponCallback(UnityEngine.Object model, string p){
		if (dispose || isDestory)
		{
			return;
		}
        if (model == null)
        {
            Log.LogError("加载的资源不存在:" + curPath);
            return;
        }
		
		GameObject gameObject = UnityEngine.Object.Instantiate(model) as GameObject;
        AddWeapon(gameObject, new Vector3(0, 0, -0.5f), new Vector3(0, rotateY, 0), new Vector3(scale, scale, scale), true, layer, true, offsetY);
		if (callBackWeapon != null)
		{
			callBackWeapon();
		}
		if (WeaponCallBackMust != null) {
			WeaponCallBackMust();
		}
		
	}

	/// <summary>
	/// Same as LoadWingCallback, with placement done by the base SetTrumpPos.
	/// </summary>
	private void LoadTrumpCallback(UnityEngine.Object model, string p) 
    {
        if (dispose || isDestory)
        {
            return;
        }
        if (model == null)
        {
            Log.LogError("加载的资源不存在:" + curPath);
            return;
        }

        GameObject gameObject = UnityEngine.Object.Instantiate(model) as GameObject;
        AddTrump(gameObject, new Vector3(0, 0, -0.5f), new Vector3(0, rotateY, 0), new Vector3(scale, scale, scale), true, layer, true, offsetY);
        if (callBackTrump != null)
        {
            callBackTrump();
        }

        if (trumpCallBackMust != null) 
        {
            trumpCallBackMust();
        }
    }

    /// <summary>
    /// True while PlayRoleAction runs the looping run state, so OnAnimationEnd never switches it
    /// back to idle.
    /// </summary>
    private bool IsPlayLoop = false;
    /// <summary>
    /// Set by non-run PlayRoleAction calls; then only hit, atk1 or curaction endings cross-fade to
    /// idle.
    /// </summary>
    private bool IsNeedAtt = false;
    Action actionPlayEnd;
    /// <summary>
    /// The idle state is showUI when the model has that clip, otherwise idle. Trace: after
    /// PlayRoleAction("Base Layer.skill1", cb), curaction is skill1 and IsNeedAtt is true; an end
    /// event for skill1 cross-fades to idle over 0.2 s, runs cb once and clears it. With IsNeedAtt
    /// false, as after click animations, any non-idle ending returns to idle.
    /// </summary>
    private void OnAnimationEnd(AnimationEvent ae)
	{
		if (isDestory)
		{
			return;
		}
		_isAnimating = false;
		string tmpStr = ae.stringParameter;
        string tmpIdleAction = "Base Layer.idle";
        if (_modelActionList.Contains("Base Layer.showUI")) {
            tmpIdleAction = "Base Layer.showUI";
        }
        if (tmpStr == tmpIdleAction||IsPlayLoop) 
		{
			return;
		}
		
		
		if (animator != null)
		{
            if (!IsNeedAtt || tmpStr == "Base Layer.hit" || tmpStr == "Base Layer.atk1" || curaction == tmpStr)
            {
                animator.CrossFade(tmpIdleAction, 0.2f);
            }
            if (actionPlayEnd != null)
            {
                if (tmpStr == "Base Layer.hit" || tmpStr == "Base Layer.atk1" || curaction == tmpStr)
                {
                    actionPlayEnd();
                    actionPlayEnd = null;
                }
            }
		}
	}

	/// <summary>
	/// Random.Range with int bounds excludes the upper bound, so the index runs from 0 to Count -
	/// 1.
	/// </summary>
	private void ModelClickHandler(GameObject go)
	{
		if (!_isAnimating && delt.x == 0)
		{
			string action = string.Empty;
			if (animType == AnimationType.RandomAnim)
			{
				 action = actionList[UnityEngine.Random.Range(0, actionList.Count)];	
			}else{
				action = "Base Layer.show";
			}
			animator.CrossFade(action, 0.2f);
            _isAnimating = true;
		}
	}

	/// <summary>
	/// Flags are reset first so an earlier call's state does not leak. "Base Layer.idle" leaves
	/// curaction at atk1. A zero-length cross-fade switches at once. With no animator nothing plays
	/// and _actionPlayEnd is not stored.
	/// </summary>
	public void PlayRoleAction(string _action = "Base Layer.idle", Action _actionPlayEnd = null)
	{
        IsPlayLoop = false;
        IsNeedAtt = false;
		curaction = "Base Layer.atk1";
		if (animator != null)
		{
			if(_action == "Base Layer.run"){
                IsPlayLoop = true;
			}else{
                actionPlayEnd = _actionPlayEnd;
                IsNeedAtt = true;
				if(_action != "Base Layer.idle"){
					curaction = _action;
				}
			}
			animator.CrossFade(_action, 0);
		}
	}

	/// <summary>
	/// Turns the model about its own up axis by -delt.x degrees per drag event; a delta x of 10
	/// turns it by -10.
	/// </summary>
	private void ModelDrag(GameObject go, Vector2 delt)
	{
		this.delt = delt; 
		modelGo.transform.Rotate(Vector3.up, -delt.x);
	}

	/// <summary>
	/// Sets an absolute angle, replacing any rotation built up by dragging.
	/// </summary>
	public void ModeRotate(float angele) 
	{
		if(modelGo != null)
		{
			modelGo.transform.localEulerAngles = new Vector3(0f,angele,0f);
		}
	}


    public void ModelRotate(float xAngle, float yAngle, float zAngle)
    {
        if (modelGo != null)
        {
            modelGo.transform.localEulerAngles = new Vector3(xAngle, yAngle, zAngle);
        }
    }
    /// <summary>
    /// Resets the delta so clicks start animations again.
    /// </summary>
    private void ModelDragEnd(GameObject go)
	{
		delt = Vector2.zero;
	}

    /// <summary>
    /// Effects are cleared before the base class destroys the model; the base call also removes
    /// this component and sets isDestory. Wing and trump references are released afterwards.
    /// </summary>
    protected override void OnDestroy()
    {
        ClearEffect();
        base.OnDestroy();
        changeWingRousemanager(false);
        changeTrumpRousemanager(false);
        callBack = null;
        animator = null;
        actionPlayEnd = null;
    }

	/// <summary>
	/// curPath is emptied after releasing its reference, so a second Dispose does not release it
	/// again.
	/// </summary>
	public override void Dispose()
	{
		base.Dispose();
        if (!string.IsNullOrEmpty(curPath)) {
            ResourceManager.RemoveRef(curPath);
            curPath = "";
        }	
    }
}
