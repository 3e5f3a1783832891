/*
 * Picks a skill target and raises floating combat-text events. FindTargetIdByParams scans roles of
 * the requested kinds within a radius and ranks candidates with a configurable chain of comparers,
 * which are looked up by name and read their settings and the current best candidate from static
 * fields. Because the search keeps its state in statics, one search must finish before another
 * starts. CheckPiaoZi turns a hit result into text, a sprite and a draw order, sends it as an
 * event, and reports HP changes of the local player.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Net;
using UnityEngine;
using game_common.net_msg;

public class SkillUtil
{	
	/// <summary>
	/// Maps a comparer name to a function that ranks a candidate against the current best. It
	/// returns 1 if the candidate wins, -1 if it loses, and 0 for a tie that passes to the next
	/// comparer.
	/// </summary>
	private static Dictionary<string, Func<RoleBase, int>> _compareFuncMap = new Dictionary<string, Func<RoleBase, int>>(){
		{"CompareTargetType", CompareTargetType},
		{"CompareTargetHp", CompareTargetHp},
		{"CompareTargetDistance", CompareTargetDistance},
	};

	/// <summary>
	/// Uses the same names as the comparer map; each action stores that comparer's parameter before
	/// the scan.
	/// </summary>
	private static Dictionary<string, Action<object>> _setParamsActionMap = new Dictionary<string, Action<object>>(){
		{"CompareTargetType", SetCompareTargetTypePriority},
		{"CompareTargetHp", SetCompareTargetHpParams},
		{"CompareTargetDistance", SetCompareTargetDistancePriority},
	};

	private static Dictionary<int, int> _compareTargetTypePriorityMap = new Dictionary<int, int>();
	private static int _compareTargetHpPriority = 0;
	private static int _compareTargetDistancePriority = 0;

	/// <summary>
	/// Stores each listed subtype's position as its priority, with a lower index preferred. For
	/// example, [2, 1] gives subtype 2 priority 0 and subtype 1 priority 1. Values arrive as
	/// doubles, and a repeated subtype makes Add throw.
	/// </summary>
	private static void SetCompareTargetTypePriority(object obj){
		_compareTargetTypePriorityMap.Clear();
		List<object> tplist = obj as List<object>;
		for (int i = 0; i < tplist.Count; i++) {
			_compareTargetTypePriorityMap.Add((int)(double)tplist[i], i);
		}
	}
	
	/// <summary>
	/// A value of 1 prefers the higher HP fraction; any other value prefers the lower.
	/// </summary>
	private static void SetCompareTargetHpParams(object obj){
		_compareTargetHpPriority = (int)(double)obj;
	}
	
	private static void SetCompareTargetDistancePriority(object obj){
		/// 0，1 = 近，远距离优先
		_compareTargetDistancePriority = (int)(double)obj;
	}

	/// <summary>
	/// Snapshot of the current best candidate, rewritten whenever one wins. Leftover values from an
	/// earlier search never matter, because every comparer returns 1 while _searchedRole is null,
	/// so the first candidate in range always overwrites them.
	/// </summary>
	private static int _searchedTargetSubTypePriority = 999;
	private static float _searchedTargetHpPercent = 1;
	private static float _searchedTargetDistanceSqrtMagnitude = 0;
	/// <summary>
	/// Search type codes from the parameters: 1 scans RolePlayer, 2 RoleMonster and 3 RoleSelf.
	/// </summary>
	private static Dictionary<int, Type> _typeMap = new Dictionary<int, Type>(){
		{1,typeof(RolePlayer)},
		{2,typeof(RoleMonster)},
		{3,typeof(RoleSelf)},	
	};
	private static RoleBase _searchedRole = null;

	private static List<Func<RoleBase, int>> _compareFuncList = new List<Func<RoleBase, int>>();
	private static float _searcherPosX;
	private static float _searcherPosZ;
	/// <summary>
	/// Subtypes missing from the priority map get 999, ranking below every listed one. For example,
	/// a best at priority 0 against a candidate at 1 returns -1.
	/// </summary>
	private static int CompareTargetType(RoleBase role){		
		if (_searchedRole == null) {
			return 1;
		}
		int searchCharType = 999;
		int roleSubType = (int)(role.GetSubType());
		if (_compareTargetTypePriorityMap.ContainsKey(roleSubType)) {
			searchCharType = _compareTargetTypePriorityMap[roleSubType];
		}
		if (_searchedTargetSubTypePriority < searchCharType) {
			return -1;	
		}
		else if (_searchedTargetSubTypePriority > searchCharType) {
			return 1;
		}
		return 0;
	}

	/// 同优先级目标的血量，作为次优先级的比较
	private static int CompareTargetHp(RoleBase role){
		if (_searchedRole == null) {
			return 1;
		}
		RoleBaseData data = role.RoleBaseData;
		// Fraction of max HP: Life 30 of MaxLife 120 gives 0.25, and with priority 0 a candidate
		// at 0.25 beats a best at 0.5.
		float hpPercent = (float)data.Life / (float)data.MaxLife;
		if (1 == _compareTargetHpPriority){
			if (hpPercent > _searchedTargetHpPercent) {
				return 1;	
			}
			else if (hpPercent < _searchedTargetHpPercent) {
				return -1;
			}
		}
		else {
			if (hpPercent < _searchedTargetHpPercent) {
				return 1;	
			}
			else if (hpPercent > _searchedTargetHpPercent) {
				return -1;
			}
		}
		return 0;
	}

	private static int CompareTargetDistance(RoleBase role){
		if (_searchedRole == null) {
			return 1;
		}
		Vector3 rolePos = role.GetPos();
		// Squared distance on the XZ plane from the searcher, compared against the squared
		// distance saved for the best candidate.
		float distance = Vector3Extension.XZSqrMagnitude(_searcherPosX, _searcherPosZ, rolePos.x, rolePos.z);
		if (1 == _compareTargetDistancePriority){
			if (distance > _searchedTargetDistanceSqrtMagnitude) {
				return 1;	
			}
			else if (distance < _searchedTargetDistanceSqrtMagnitude) {
				return -1;
			}
		}
		else {
			if (_searchedTargetDistanceSqrtMagnitude > distance) {
				return 1;	
			}
			else if (_searchedTargetDistanceSqrtMagnitude < distance) {
				return -1;
			}
		}
		return 0;
	}
	/// <summary>
	/// Returns the id of the best attackable role in range, or 0 when none qualifies or the
	/// parameters are incomplete. searchTypeList holds type codes, and compareList holds [name,
	/// parameter] pairs whose order is the tie-break order. A sameCampType of 1 is passed to
	/// CheckIsAttackTarget as true, and ids in filterMap are skipped.
	/// </summary>
	public static uint FindTargetIdByParams(RoleBase role, List<object> searchTypeList, int sameCampType, float r, List<object> compareList, HashSet<uint> filterMap = null)
	{
		Vector3 pos = role.GetPos();
		float x = pos.x;
		float z = pos.z;
		if (null == searchTypeList || searchTypeList.Count == 0 || null == compareList || compareList.Count == 0)
		{
			Log.LogError("目标搜索参数不完整!");
			return 0;
		}
		RoleControl rollControl = ControlManager.Get<RoleControl>();
		_searcherPosX = x;
		_searcherPosZ = z;

		// Rebuilds the comparer chain and sets each comparer's parameter; an unknown name throws
		// KeyNotFoundException from the dictionary lookup.
		_compareFuncList.Clear();
		for (int i = 0; i < compareList.Count; i++){
			List<object> paramList = compareList[i] as List<object>;
			string compareFuncName = paramList[0] as string;
			_compareFuncList.Add(_compareFuncMap[compareFuncName]);
			var parameterSetter = _setParamsActionMap[compareFuncName];
			parameterSetter(paramList[1]);			
		}		
		for (int a = 0; a < searchTypeList.Count; a++)
		{
			int iType = (int)(double)searchTypeList[a];
			// Unknown codes are logged and skipped, and the remaining types are still scanned.
			if (!_typeMap.ContainsKey(iType))
			{
				Log.LogError("未知的搜索类型,iType", iType);
				continue;
			}
			Type type = _typeMap[iType];
			Dictionary<uint, RoleBase> roleMap = rollControl.GetRoleMapByType(type);
			if (roleMap != null)
			{
				Dictionary<uint, RoleBase>.Enumerator enumerator = roleMap.GetEnumerator();
				while (enumerator.MoveNext())
				{
					RoleBase otherRole = enumerator.Current.Value;
					if(filterMap != null){
						if (filterMap.Contains(otherRole._id)){
							continue;
						}
					}
					bool isAttackTarget =  role.CheckIsAttackTarget(otherRole, (1 == sameCampType));
					// Dead, observer and unselectable roles are never candidates.
					if(otherRole.RoleBaseData.IsDead || otherRole.RoleBaseData.IsObserver || otherRole.RoleBaseData.IsUnSelect){
						continue;
					}
					if (isAttackTarget)
					{
						Vector3 otherPos = otherRole.GetPos();
						float distSqrt = Vector3Extension.XZSqrMagnitude(x, z, otherPos.x, otherPos.z);
						// The target's radius extends the range, and comparing squares avoids a
						// square root. For example, r 5 and radius 1 accept a squared distance
						// below 36.
						float resultr = r + otherRole.GetRadius();
						float realR = resultr * resultr;
						if(distSqrt < realR)
						{
							int comp = 0;
							// Walks the comparers in order until one decides; if all tie, comp
							// stays 0 and the earlier best is kept.
							for (int i = 0; i < _compareFuncList.Count; i++){
								comp = _compareFuncList[i](otherRole);
								if (comp == 1) {
									_searchedRole = otherRole;
									break;
								}
								else if (comp == -1) {
									break;
								}
							}
							// The winner's type priority, HP fraction and distance are saved so
							// later candidates are compared against it.
							if (comp == 1){
								_searchedTargetSubTypePriority = 999;
								int roleSubSubType = (int)(otherRole.GetSubType());
								if (_compareTargetTypePriorityMap.ContainsKey(roleSubSubType)) {
									_searchedTargetSubTypePriority = _compareTargetTypePriorityMap[roleSubSubType];
								}
								_searchedTargetHpPercent = (float)otherRole.RoleBaseData.Life / (float)otherRole.RoleBaseData.MaxLife;
								_searchedTargetDistanceSqrtMagnitude = distSqrt;
							}
						}
					}
				}
			}
		}
		uint searchedId = 0;
		// Clears _searchedRole so the next search starts with no best candidate.
		if (_searchedRole != null){
			searchedId = _searchedRole._id;
			_searchedRole = null;
		}
		return searchedId;
	}

	//飘字显示时  
	private static string[] paramsObjs = new string[2];
	/// <summary>
	/// Reused for every event: each call overwrites the same arrays that were sent to listeners.
	/// </summary>
	private static object[] objs = new object[3];
	/// <summary>
	/// Returns true when no damage number follows. SkillHit, SkillHit_Cri, SkillHit_SeKill and
	/// SkillDodge_CONTROL return true early without an event when the amount is zero or noShoHit is
	/// set, and return false after sending it. The other listed types send their event and return
	/// true. Damage reports a negative HP change and the types that add a plus sign report a
	/// positive one, but only when the target is the local player.
	/// </summary>
	public static bool CheckPiaoZi(RoleBase roleBase, double divHpNum, int hit_type, SkillDamageType damageType, bool noShoHit = false, SideRoleType attSide = SideRoleType.Side_Role_Enemy, SideRoleType tarSide = SideRoleType.Side_Role_Enemy)
	{        
        // Whole-number part of the change; 0 shows no number.
        string divStr = divHpNum == 0 ? "" : ((long)divHpNum).ToString();
        string jiahao = "";
        // Base layer is 100 when the local player is hit, 300 when the local player attacks, and
        // 400 otherwise. The hit type adds an offset, so a magic crit by the local player gives
        // 300 + 16 = 316.
        int zOrder = 100;
        bool targetIsSelf = tarSide == SideRoleType.Side_Role_Self;
        if (tarSide == SideRoleType.Side_Role_Self)
        {
            zOrder = 100;
        }
        else if (attSide == SideRoleType.Side_Role_Self)
        {
            zOrder = 300;
        }
        else
        {
            zOrder = 400;
        }
        string spritName = "";
        int offsetOrder = 1;
        switch (hit_type)
        {
           case (int)SkillHitType.SkillHit:
       		   offsetOrder = 3;
               if (divHpNum == 0 || noShoHit)
                   return true;
               noShoHit = false;
               CheckNoticeHpChange(-divHpNum, targetIsSelf);
               break;
           case (int)SkillHitType.SkillHit_Cri:
               offsetOrder = 4;
               if (damageType == SkillDamageType.Magic){
				   offsetOrder = 16;
               }
               spritName = ResUrlDefine.PIAO_ZI_BAOJI;

               if (divHpNum == 0 || noShoHit)
                   return true;
               noShoHit = false;
               CheckNoticeHpChange(-divHpNum, targetIsSelf);
               break;
           case (int)SkillHitType.SkillHit_Wu_Miss:
               offsetOrder = 8;
               spritName = ResUrlDefine.PIAO_ZI_WMZ;
               divStr = "";
               noShoHit = true;
               break;
           case (int)SkillHitType.SkillHit_Mo_Mian:
               offsetOrder = 7;
               spritName = "momian";
               divStr = "";
               noShoHit = true;
               break;
           case (int)SkillHitType.SkillHit_Wu_Mian:
               offsetOrder = 6;
               spritName = "wumian";
               divStr = "";
               noShoHit = true;
               break;
           case (int)SkillHitType.SkillDodge_Dis:
               offsetOrder = 13;
               spritName = "wudi";
               divStr = "";
               noShoHit = true;
               break;
           case (int)SkillHitType.SkillDodge_Absorb:
               offsetOrder = 5;
               spritName = "xishou";
               if (divHpNum == 0)
               {
                   divStr = "";
               }
               else
               {
                   jiahao = "+";
               }
               noShoHit = true;
               CheckNoticeHpChange(divHpNum, targetIsSelf);
               break;
           // A zero amount for this type is dropped entirely, with no event.
           case (int)SkillHitType.SkillContrlLife_Num:
               {
                   offsetOrder = 9;
                   spritName = "";
                   if (divHpNum == 0)
                   {
                       divStr = "";
                       return true;
                   }
                   jiahao = "+";
                   noShoHit = true;
                   CheckNoticeHpChange(divHpNum, targetIsSelf);
                   break;
               }
           case (int)SkillHitType.SkillDodge_XiXue:
               {
                   offsetOrder = 10;
                   spritName = ResUrlDefine.PIAO_ZI_HUIXUE;
                   if (divHpNum == 0)
                   {
                       divStr = "";
                   }
                   else
                   {
                       jiahao = "+";
                   }
                   noShoHit = true;
                   CheckNoticeHpChange(divHpNum, targetIsSelf);
                   break;
               }
           case (int)SkillHitType.SkillHit_SeKill:
               {
                   offsetOrder = 27;
                   if (divHpNum == 0 || noShoHit)
                       return true;
                   noShoHit = false;
                   CheckNoticeHpChange(-divHpNum, targetIsSelf);
                   break;
               }
                case (int)SkillHitType.SkillDodge_CONTROL:
               {
                    offsetOrder = 17;
                    spritName = ResUrlDefine.PIAO_ZI_HUIXIN;
                    if (divHpNum == 0 || noShoHit)
                        return true;
                    noShoHit = false;
                    CheckNoticeHpChange(-divHpNum, targetIsSelf);
                   break;
               }
        }
        int tzOrder = zOrder + offsetOrder;
        string hpStr = jiahao + divStr;
        // For PIAO_ZI_WMZ the sprite slot is left empty and that name is sent in the text slot
        // instead.
        paramsObjs[0] = (spritName == ResUrlDefine.PIAO_ZI_WMZ) ? "" : spritName;
        paramsObjs[1] = (spritName == ResUrlDefine.PIAO_ZI_WMZ) ? ResUrlDefine.PIAO_ZI_WMZ : hpStr;
        objs[0] = roleBase;
        objs[1] = paramsObjs;
        objs[2] = tzOrder;
        EventManager.Send(EventEnum.onCharDivHp, objs);
        return noShoHit;
	}

	private static void CheckNoticeHpChange(double divCunt, bool targetIsSelf){
		if (targetIsSelf) {
			EventManager.Send(EventEnum.OnChangeMyLife, divCunt);
		}
	}

	/// <summary>
	/// Classifies a role relative to the local player. Its own id gives Self, a role in the main
	/// role's camp gives SameSize, and anything else, including null data, gives Enemy.
	/// </summary>
	public static SideRoleType GetSideValue(uint _id, RoleBaseData roleBaseData)
	{
		if (_id == RoleModel.PlayerId)
		{
			return SideRoleType.Side_Role_Self;
		}
        if (roleBaseData != null && RoleControl.MainRole.IsSameCamp(roleBaseData) )
		{
			return SideRoleType.Side_Role_SameSize;
		}
        
		return SideRoleType.Side_Role_Enemy;
	}
}
