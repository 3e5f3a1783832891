/*
 * Carries a skill cast's caster id and locked target position.
 */
using UnityEngine;

public class SkillParam {

    public uint _roleId;			//释放者
    public Vector3 _lockedPos;		//锁定位置（鼠标等

}
