/*
 * Equipment info bound to one partner, whose overrides take the stone support, the career factor
 * and the other factor from that partner's data and the player's level. SetPartnerID must run
 * first, because it loads the PartnerModel the overrides read.
 */
using System.Collections.Generic;
using game_common.net_msg;

public class ItemPartnerEquipInfo : ItemEquipInfo
{
	private int _partnerid;
	private PartnerModel _model;
	public int PartnerID { get { return _partnerid; } }

	/// <summary>
	/// Must be called before GetSupportStoneTypes or GetXiulianFactor, which dereference _model.
	/// </summary>
	public void SetPartnerID(int partnerid)
	{
		_partnerid = partnerid;
		_model = ModelManager.Get<PartnerModel>();
	}

	public override List<int> GetSupportStoneTypes()
	{
		var info = _model.GetPartnerInfo(_partnerid);
		if (info == null)
		{
			return null;
		}
		var cfg = this.template as ConfigItemequip;
		if (cfg == null)
		{
			return null;
		}
		if (cfg.Level < InlayOpenLevel)
		{
			return null;
		}
		return null;
	}

	public override int InlayOpenLevel
	{
		get
		{
			return 1;
		}
	}


    protected override int GetOwnerCareerType()
    {
        return 1;
    }

    protected override float GetCareerFactor(int careerType, float attributeScoreRatio)
	{
		float addLevel = RoleControl.SelfData.SyncData.player.level - 1;
		// The four coefficients add up to 1.0, so the factor is 1 + (level - 1) / 100. Example:
		// level 51 gives 1.5.
		float factor = 1 + (0.30f * addLevel / 100 + 0.25f * addLevel / 100 + 0.15f * addLevel / 100 + 0.3f * addLevel / 100);
		return factor;
	}


    protected override float GetXiulianFactor(int careerType, float attributeScoreRatio)
    {
        float factor = 1;
        // The factor stays 1 unless the partner exists and has combat attributes.
        var partnerInfo = _model.GetPartnerInfo(_partnerid);
        if (partnerInfo != null && partnerInfo.data != null && partnerInfo.data.attendant_combat_attr != null)
        {
            float category4 = GetAttributeValue((int)EntityAttribute.Category4);
            // Example: Category4 0.5, Category5 0.1 and Category6 0.2 give 1.5 × (1 + 0.06 + 0.08)
            // = 1.71.
            factor = (1 + category4 * 1f) * (1 + GetAttributeValue((int)EntityAttribute.Category5) * 0.6f + GetAttributeValue((int)EntityAttribute.Category6) * 0.4f);
        }

        return factor;
    }
}
