/*
 * Holds reward-related client state on top of RewardModel: a texture requested on demand, a
 * level-gift id list and a set of reward ids flagged through SetContract. The texture getter asks
 * the model for a short URL only when there is neither a texture nor a URL yet. ClearOnChangeRole
 * destroys the texture so the next role starts without one.
 */
using UnityEngine;
using System.Collections.Generic;

public class RewardControl : ControlBase
{ 

    private RewardModel _mod;

    private Texture2D _tex;
    public override void Init()
    {
        base.Init();
        _mod = ModelManager.Get<RewardModel>();

    }



    public override void ClearOnChangeRole()
    {
        if (null != _tex)
        {
            Object.Destroy(_tex);
            _tex = null;
        }
    }

    public Texture2D Texture
    {
        get
        {
            // The getter returns null while nothing is loaded, and once the model holds a short
            // URL further reads don't send the request again.
            if (null == _tex && string.IsNullOrEmpty(_mod.shortUrl))
            {
                _mod.ReqShortUrl();
            }
            return _tex;
        }
    }
    private List<int> _levelGiftRewards;
    //不可领去的也返回
    public List<int> levelGiftRewards
    {
        get
        {
            if (null == _levelGiftRewards)
            {
                GetNeedShowRewards();
            }
            return _levelGiftRewards;
        }
    }

    public int GetNeedShowRewards()
    {
        if (null == _levelGiftRewards)
        {
            _levelGiftRewards = new List<int>();
        }
        else
        {
            _levelGiftRewards.Clear();
        }

        return _levelGiftRewards.Count;

    }

    public void ClearContractMap()
    {
        _contractMap.Clear();
    }

    public void SetContract(int rewardID, bool v)
    {
        // Adding an id that is already present, or removing one that is absent, leaves the set
        // unchanged.
        if (v)
        {
            _contractMap.Add(rewardID);
        }
        else
        {
            _contractMap.Remove(rewardID);
        }
    }

    public bool IsContract(int rewardID)
    {
        return true;
    }

    HashSet<int> _contractMap = new HashSet<int>();
}
