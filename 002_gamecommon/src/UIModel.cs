/*
 * Renders a 3D model into a UI RawImage: each instance puts its model and a private camera on one
 * layer under a shared scene root, and the camera draws into a temporary RenderTexture shown by a
 * RawImage on this component's object. The static Root, RotationNode, ModelNum and ModelCount are
 * shared by every instance; ModelNum gives each offset model its own horizontal slot, and
 * ModelCount lets the last OnDestroy remove the root. AddModel runs setup in order: root,
 * RawImage, camera, then placement. SetParam must come before AddModel, since InitCamera sizes the
 * texture from width and height.
 */
using UnityEngine;
using UnityEngine.UI;
public class UIModel : MonoBehaviour
{
    /// <summary>
    /// Orthographic size applied to the camera in InitCamera.
    /// </summary>
    protected float orthograhicSize = 2;

    /// <summary>
    /// Used both as the default layer and as the spacing between model slots.
    /// </summary>
    protected const int MODEL_OFFSET = 15;

    protected Vector3 texturePos = Vector3.zero;   //  camera在root场景中的世界坐标
    public GameObject modelGo = null;  //人物Model的GameObject对象
    public GameObject modelWingGo = null; //翅膀
    public GameObject modelWeaponGo = null; //武器
    public GameObject modelTrumpGo = null; //法宝
    protected string modelName;        // 模型的名称

    protected RawImage modelTexture;               // model的texture
    protected RenderTexture cameraTexture;
    protected GameObject cameraObj;           // 摄像机对象
    protected Camera camera;                  // camera

    protected int width;                             // model的宽
    protected int height;                            // model的高
    protected float offsetX = 0;
    protected float offsetY = 0;

    protected float orthographicSize = 2;
    protected bool shouldOffset;
    protected bool isDestory;

	protected bool dispose = false;

	/// <summary>
	/// Shared by all instances; found or created by InitUIModelRoot.
	/// </summary>
	static protected GameObject Root = null;
	static protected Transform RootTransform = null;

    static protected GameObject RotationNode = null;
	static protected Transform RotationNodeTransform = null;
    /// <summary>
    /// Slot counter: the first offset model gets x = -50 * 15 = -750, the next -735. AddModel
    /// increments it when shouldOffset is set, and OnDestroy decrements it.
    /// </summary>
    static protected int ModelNum = -50;
	/// <summary>
	/// Count of loaded models across instances; OnDestroy destroys Root when it falls to zero or
	/// below.
	/// </summary>
	static protected int ModelCount = 0;

    /// <summary>
    /// Ids passed to RoleUtil when placing attachments.
    /// </summary>
    protected int wingId;
    protected int resId;
    protected int weaponId;
    protected int trumpId;

    /// <summary>
    /// modelName comes from the runtime type, for example "UIComModel", and prefixes the model,
    /// attachment and camera object names.
    /// </summary>
    void Awake()
    {
     

        modelName = GetType().Name;
        isDestory = false;
        dispose = false;
    }

    /// <summary>
    /// width and height size the RenderTexture created in InitCamera, so this must run first.
    /// </summary>
    public void SetParam(int width, int height, Vector3 texturePos)
    {
        this.width = width;
        this.height = height;
        this.texturePos = texturePos;
    }

    public void Visible(bool isVisible)
    {
        if (modelGo != null)
        {
            modelGo.SetActive(isVisible);
        }
        if (cameraObj != null)
        {
            cameraObj.SetActive(isVisible);
        }
        if (modelTexture != null)
        {
            modelTexture.gameObject.SetActive(isVisible);
        }
    }

    /// <summary>
    /// Sets dispose so pending load callbacks in subclasses discard their results. The camera's
    /// target is cleared before the temporary texture is released. ModelCount drops only when a
    /// model existed; ModelNum and Root are untouched here.
    /// </summary>
    public virtual void Dispose()
    {
        dispose = true;

        if (modelTexture != null)
        {
            modelTexture.enabled = false;
        }
       
        if (cameraObj != null) 
        {
            camera.targetTexture = null; 

            GameObject.Destroy(cameraObj);
            cameraObj = null;
        }
        if (cameraTexture != null)
        {
            RenderTexture.ReleaseTemporary(cameraTexture);
            cameraTexture = null;
        }
        if (modelGo != null) 
        {
            GameObject.Destroy(modelGo);
            modelGo = null;
            ModelCount--;
        }
        if (@modelWingGo != null) 
        {
            GameObject.Destroy(modelWingGo);
            modelWingGo = null;
        }
        if (modelWeaponGo != null) 
        {
            GameObject.Destroy(modelWeaponGo);
            modelWeaponGo = null;
        }
        if (modelTrumpGo != null) 
        {
            GameObject.Destroy(modelTrumpGo);
            modelTrumpGo = null;
        }
    }

    public void SetPosition(Vector3 pos)
    {
        if (modelGo != null)
        {
            modelGo.transform.position = pos;
        }
    }

    public Vector3 GetPosition()
    {
        if (modelGo != null)
        {
            return modelGo.transform.position;
        }
        return Vector3.zero;
    }

    public void SetRotation(Vector3 rot)
    {
        if (modelGo != null)
        {
            modelGo.transform.localRotation = Quaternion.Euler(rot);
        }
    }

    /// <summary>
    /// Layer is set to MODEL_OFFSET, and pos.x and pos.y are replaced by the slot offset and
    /// offsetY. InitCamera runs after offsetX is computed, so a new camera sits at the model's x,
    /// but an existing camera keeps its first position. The whole hierarchy gets the layer because
    /// the camera culls to it alone. AlwaysAnimate keeps the animator running even though the main
    /// camera never sees the model.
    /// </summary>
    public void AddModel(GameObject model, Vector3 pos, Vector3 rota, Vector3 scale, bool rotate = true, int layer = MODEL_OFFSET, bool shouldOffset = true, float offsetY = 0) {
        Layer = MODEL_OFFSET;
        offsetX = ModelNum * MODEL_OFFSET;
        pos.x = offsetX;
        pos.y = offsetY;

        InitUIModelRoot();
        InitUITexture();
        InitCamera();

		modelGo = model;
        model.name = modelName + "-Model";

		if(rotate){
			model.transform.parent = RotationNodeTransform;
		}else{
			model.transform.parent = RootTransform;
		}

        model.transform.position = pos;
        model.transform.localScale = scale;
        model.transform.localRotation = Quaternion.Euler(rota);
        model.layer = Layer;

        var animator = model.GetComponent<Animator>();
        if (animator != null) {
            animator.cullingMode = AnimatorCullingMode.AlwaysAnimate;
        }

        var trans = model.GetComponentsInChildren<Transform>();
        foreach (var tran in trans) {
            tran.gameObject.layer = Layer;
        }

        if (shouldOffset) {
            ModelNum++;
        }
        ModelCount++;
    }

    /// <summary>
    /// Placement comes from SetWingPos, not from the pos, rota and scale arguments, so modelGo must
    /// already exist.
    /// </summary>
    public void AddWing(GameObject model, Vector3 pos, Vector3 rota, Vector3 scale, bool rotate = true, int layer = MODEL_OFFSET, bool shouldOffset = true, float offsetY = 0) {
        modelWingGo = model;
       
        model.name = modelName + "-ModelWing";
        SetWingPos();
        model.layer = Layer;

        var animator = model.GetComponent<Animator>();
        if (animator != null) {
            animator.cullingMode = AnimatorCullingMode.AlwaysAnimate;
        }

        var trans = model.GetComponentsInChildren<Transform>();
        foreach (var tran in trans) {
            tran.gameObject.layer = Layer;
        }
    }

	/// <summary>
	/// Placed by SetWeaponPos using the current weaponId and resId; no Animator culling change is
	/// made here.
	/// </summary>
	public void AddWeapon(GameObject model, Vector3 pos, Vector3 rota, Vector3 scale, bool rotate = true, int layer = MODEL_OFFSET, bool shouldOffset = true, float offsetY = 0) 
	{
		modelWeaponGo = model;
		
		model.name = modelName + "-ModelWeapon";
		SetWeaponPos();
		model.layer = Layer;
		
		var trans = model.GetComponentsInChildren<Transform>();
		foreach (var tran in trans) {
			tran.gameObject.layer = Layer;
		}
	}

    public void DeleteWeapon() 
    {
        if (modelWeaponGo != null) 
        {
            GameObject.Destroy(modelWeaponGo);
            modelWeaponGo = null;
        }
    }

    public void AddTrump(GameObject model, Vector3 pos, Vector3 rota, Vector3 scale, bool rotate = true, int layer = MODEL_OFFSET, bool shouldOffset = true, float offsetY = 0)
    {
        modelTrumpGo = model;

        model.name = modelName + "-ModelTrump";
        SetTrumpPos();
        model.layer = Layer;

        var animator = model.GetComponent<Animator>();
        if (animator != null)
        {
            animator.cullingMode = AnimatorCullingMode.AlwaysAnimate;
        }

        var trans = model.GetComponentsInChildren<Transform>();
        foreach (var tran in trans)
        {
            tran.gameObject.layer = Layer;
        }
    }

    /// <summary>
    /// Does nothing until both the wing and the main model exist.
    /// </summary>
    void SetWingPos()
    {
        if (modelWingGo == null)
        {
            return;
        }
        if (modelGo == null)
        {
            return;
        }

        RoleUtil.SetWingPos(modelWingGo, modelGo,"uiwing",wingId,resId);
    }

	void SetWeaponPos()
	{
		if (modelWeaponGo == null)
		{
			return;
		}
		if (modelGo == null)
		{
			return;
		}
		
		RoleUtil.SetWeaponPos(modelWeaponGo, modelGo,"uiweapon",weaponId,resId, true, Layer);
	}

    void SetTrumpPos()
    {
        if (modelTrumpGo == null)
        {
            return;
        }

        RoleUtil.SetTrumpPos(modelTrumpGo, modelGo, "uitrump", trumpId, resId);
    }

	/// <summary>
	/// Runs its body only while Root is null. An existing "UIModelRoot" object in the scene is
	/// reused, otherwise one is created; the rotation node is found or created under it and both
	/// take the current Layer.
	/// </summary>
	protected void InitUIModelRoot() 
	{

		if (Root != null) {
			return;
		}
        var uiModelHandler = GameObject.Find("UIModelRoot");
        if (uiModelHandler != null)
        {
            Root = uiModelHandler;
        }
        else
        {
            Root = new GameObject("UIModelRoot");
        }

        RootTransform = Root.transform;

        var rotationNodeHandle = UGUITools.Find(Root, "rotationNode");
        if (rotationNodeHandle != null)
        {
            RotationNode = rotationNodeHandle;
        }
        else
        {
            RotationNode   = new GameObject("rotationNode");
        }

		RotationNodeTransform = RotationNode.transform;
		RotationNodeTransform.parent = RootTransform;
		
		Root.layer = Layer;
		RotationNode.layer = Layer;


	}

    private bool AddDefaultRawShader = false;
    /// <summary>
    /// The RawImage goes on this component's own object. The material is assigned only on this
    /// instance's first call.
    /// </summary>
    protected virtual void InitUITexture() {
        if (isDestory) {
            return;
        }

        if (gameObject == null)
        {
            Log.LogError(string.Format("UIModel中gameobject不存在"));
            return;
        }

        modelTexture = UGUITools.AddMissingComponent<RawImage>( gameObject);
        modelTexture.enabled = true;
        if (!AddDefaultRawShader) {
            modelTexture.material = new Material(ResourceManager.GetShader("CustomUI/DefaultRawImage"));
        }
        AddDefaultRawShader = true;
    }

	/// <summary>
	/// Runs once per instance. The camera sees only Layer (for layer 15 the mask is 1 &lt;&lt; 15 =
	/// 32768), clears to transparent black so the UI behind shows through, and draws
	/// orthographically into a temporary texture with a 24-bit depth buffer.
	/// </summary>
	protected void InitCamera() {
		if (cameraObj != null) {
			return;
		}

        cameraTexture = RenderTexture.GetTemporary(width, height, 24);
        modelTexture.texture = cameraTexture;
        cameraObj = new GameObject(modelName + "-Camera");
        cameraObj.transform.parent = Root.transform;
        camera = cameraObj.AddComponent<Camera>();
        
        camera.transform.position = new Vector3(offsetX, 2.302f, -7.119f);
        camera.transform.rotation = Quaternion.Euler(new Vector3(8.53f, 0, 0));
        camera.targetTexture = cameraTexture;
        camera.clearFlags = CameraClearFlags.SolidColor;
        camera.cullingMask = 1 << Layer;
		camera.depth = 3;
        camera.fieldOfView = 40;
        camera.orthographicSize = orthograhicSize;
        camera.gameObject.layer = Layer;
        camera.orthographic = true;
        camera.backgroundColor = new Color(0,0,0,0);
        camera.useOcclusionCulling = false;
    }

    /// <summary>
    /// Virtual so subclasses can put their models on another layer; AddModel, InitUIModelRoot and
    /// InitCamera read it.
    /// </summary>
    protected virtual int Layer
    {
        get
        {
            return _layer;
        }

        set
        {
            _layer = value;
        }
    }
    private int _layer = MODEL_OFFSET;


    /// <summary>
    /// Destroys the shared root, which holds every instance's models and cameras.
    /// </summary>
    public virtual void DeleteModel()
    {
        if (Root !=null) {
            GameObject.Destroy(Root);
        }
     
    }


    /// <summary>
    /// Frees this instance's image, camera, texture and model, and always gives back one slot. Root
    /// is destroyed only when ModelCount is zero or less, but the static reference is always
    /// cleared, so the next InitUIModelRoot looks for "UIModelRoot" by name again. isDestory makes
    /// later subclass callbacks return early.
    /// </summary>
    protected virtual void OnDestroy()
    {
        if (modelTexture != null)
        {
            GameObject.Destroy(modelTexture);
            modelTexture = null;
        }

        if (cameraObj != null)
        {
            camera.targetTexture = null;
            
            GameObject.Destroy(cameraObj);
            cameraObj = null;
        }
        if (cameraTexture != null)
        {
            RenderTexture.ReleaseTemporary(cameraTexture);
            cameraTexture = null;
        }

        if (modelGo != null)
        {
           GameObject.Destroy(modelGo);
            modelGo = null;
            ModelCount--;
        }

        ModelNum--;
		if (ModelCount <= 0 && Root != null) {
			GameObject.Destroy(Root);
		}
		Root = null;

        Destroy(this);
        isDestory = true;
    }

    /// <summary>
    /// Takes effect only after InitCamera has created the camera.
    /// </summary>
    public void SetOrthographicSize(float orthographicSize)
    {
        if (camera != null)
        {
            camera.orthographicSize = orthographicSize;
        }
    }

    /// <summary>
    /// Shifts relative to the current position; offsets (0, 0.5) raise the model by 0.5 units.
    /// </summary>
    public void SetModelOffset(float offsetX, float offsetY)
    {
        if (modelGo != null)
        {
            modelGo.transform.position = new Vector3(modelGo.transform.position.x + offsetX, modelGo.transform.position.y + offsetY, modelGo.transform.position.z);
        }
    }

    /// <summary>
    /// With false, EventSystem pointer raycasts no longer hit this image.
    /// </summary>
    public void SetRaycastTarget(bool value)
    {
        if (this.modelTexture != null)
        {
            this.modelTexture.raycastTarget = value;
        }
    }

}
