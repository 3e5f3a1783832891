/*
 * A scene effect role that, when configured as a transport, checks the main role's XZ distance
 * once a second. When the main role is close and SceneControl.CanTransfer allows it, it asks
 * SceneModel for a scene change. SetConfig supplies the effect prefab, the transport id and the
 * type.
 */
using UnityEngine;

public class Transport : RoleNpcBase
{
	private const float DELAY_CHECK_INTERVAL = 1f;

	protected override bool CanCheckOther
	{
		get
		{
			return this.TransPortId > 0 && this._typeEffect == SceneEffectType.transport;
		}
	}

	private float _delayCheckTime = 0;

    private int _transPortId;
	public int TransPortId
	{
		get
		{
			return this._transPortId;
		}
	}

	private SceneEffectType _typeEffect;
	public SceneEffectType typeEffect
	{
		get
		{
			return this._typeEffect;
		}
	}

	public int VisibleByAct;

	public override void Init()
	{
		base.Init();
		this._roleBaseData = new RoleNpcData();
		this._autoAddShadow = false;
		this._roleBaseData.isTrigger = false;
	}

	public override void SetConfig(ConfigBase config)
	{
		ConfigTransport configTransport = config as ConfigTransport;
		if (configTransport != null)
		{
			// With an empty ResName, _url is left unchanged.
			if ("" != configTransport.ResName)
			{
				this.RoleBaseData._url = "sfx/prefabs/" + configTransport.ResName;
			}
			this._transPortId = config.ID;
			this._typeEffect = ((SceneEffectType)configTransport.Type);
		}
	}

	public override void CheckInAreanDo()
	{
		if (SceneControl.CanTransfer())
		{
			ModelManager.Get<SceneModel>().RequestChangeScene(this.TransPortId);
		}
	}

	public override void Update()
	{
		base.Update();
		if (this._typeEffect == SceneEffectType.transport)
		{
			RoleSelf mainRole = RoleControl.MainRole;
			if (mainRole != null)
			{
				_delayCheckTime -= Time.deltaTime;
				if (_delayCheckTime < 0)
				{
					_delayCheckTime = DELAY_CHECK_INTERVAL;
					// 4 is 2 squared, so this means within 2 units horizontally. The first check
					// runs on the first frame because _delayCheckTime starts at 0.
					if (Vector3Extension.XZSqrMagnitude(GetPos(), mainRole.GetPos()) < 4f)
					{
						CheckInAreanDo();
					}
				}
			}
		}
	}
}
