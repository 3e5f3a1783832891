/*
 * Exposes the C# RoleBase class to Lua through xLua. __Register fills three tables for RoleBase
 * instances: one of methods, one of field and property getters, and one of setters. It also adds
 * one static function to the class table. Each entry is a static callback that receives the Lua
 * state. Each instance callback finds the ObjectTranslator for that state, takes the RoleBase
 * receiver from stack slot 1, converts the remaining slots to C# values, calls the RoleBase member
 * of the same name, pushes any result and returns the number of values pushed. Overloaded members
 * choose a branch by slot count and slot types, and fill omitted trailing arguments with fixed
 * defaults; exceptions come back to Lua as errors prefixed "c# exception:".
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    using System;
    using XLua;
    using System.Collections.Generic;

    /// <summary>
    /// Holds only static members: one registration entry point plus one static callback per exposed
    /// RoleBase member. None of them keep state between calls, so each callback gets everything it
    /// needs from the Lua state it is given.
    /// </summary>
    public class RoleBaseWrap
    {
        /// <summary>
        /// Installs the RoleBase bindings into the given Lua state. Instance bindings sit between
        /// BeginObjectRegister and EndObjectRegister, and the one static function sits between
        /// BeginClassRegister and EndClassRegister. A new binding therefore belongs inside the
        /// matching pair and under the matching index constant: METHOD_IDX, GETTER_IDX, SETTER_IDX
        /// or CLS_IDX.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
			// Finds the translator tied to this particular Lua state and hands it to the Begin and
			// End calls. Each callback looks its translator up again from its own L argument,
			// because callbacks are static and cannot see this local.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The type object that both registration brackets describe; the object side and the
			// class side are registered against this same RoleBase type.
			System.Type type = typeof(RoleBase);
			// The 156, 15 and 7 passed here equal the number of METHOD_IDX, GETTER_IDX and
			// SETTER_IDX registrations that follow, counted one by one. Adding or removing a
			// registration below leaves these numbers out of step unless they are changed with it.
			// The leading 0 is passed as it stands.
			Utils.BeginObjectRegister(type, L, translator, 0, 156, 15, 7);
			
			// Each string is the exact, case-sensitive key that Lua code uses after a colon, as in
			// role:GetSubType(), and it maps to the static callback that converts the arguments
			// and calls the member. The Lua names match the C# member names one for one, including
			// unusual spellings such as GetTContainner.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSubType", _m_GetSubType);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetCamp", _m_GetCamp);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ShowBeHited", _m_ShowBeHited);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetRadius", _m_GetRadius);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Init", _m_Init);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RegistInsideEvent", _m_RegistInsideEvent);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "UnRegistInsideEvent", _m_UnRegistInsideEvent);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddSkillFreezingTimes", _m_AddSkillFreezingTimes);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveSkillFreezingTimes", _m_RemoveSkillFreezingTimes);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ResetSkillFreezingTimes", _m_ResetSkillFreezingTimes);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MoveByTargetAndSpeed", _m_MoveByTargetAndSpeed);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MoveByPosAndSpeed", _m_MoveByPosAndSpeed);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MoveByPosAndTime", _m_MoveByPosAndTime);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetForward", _m_GetForward);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetDstDir", _m_GetDstDir);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetMoveDir", _m_GetMoveDir);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetRight", _m_GetRight);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddPauseMoveTimes", _m_AddPauseMoveTimes);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ReducePauseMoveTimes", _m_ReducePauseMoveTimes);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetMoveYOffset", _m_SetMoveYOffset);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetMoveYOffset", _m_GetMoveYOffset);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetPos", _m_SetPos);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetPosXZ", _m_SetPosXZ);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetPosY", _m_SetPosY);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetPosY", _m_GetPosY);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetPos", _m_GetPos);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetEulerAngles", _m_GetEulerAngles);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetAngle", _m_GetAngle);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetWayPointCount", _m_GetWayPointCount);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetWayPointList", _m_GetWayPointList);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddMoveResultCallback", _m_AddMoveResultCallback);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetMoveResultCallback", _m_SetMoveResultCallback);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ClearMoveResultCallback", _m_ClearMoveResultCallback);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsMoving", _m_IsMoving);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CanMove", _m_CanMove);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CanRotate", _m_CanRotate);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "StopMove", _m_StopMove);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Path2DstPos", _m_Path2DstPos);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ClearWayPoints", _m_ClearWayPoints);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MoveByWayPoints", _m_MoveByWayPoints);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MoveByWayPoint", _m_MoveByWayPoint);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MoveByDirAndSpeedOnce", _m_MoveByDirAndSpeedOnce);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetAngle", _m_SetAngle);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetAngleInfo", _m_SetAngleInfo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetAngleByDir", _m_SetAngleByDir);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RotateByDirAndSpeed", _m_RotateByDirAndSpeed);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RotateByDirAndTime", _m_RotateByDirAndTime);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetNextSkill", _m_GetNextSkill);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetFirstSkill", _m_GetFirstSkill);
			// UseSkill is a single Lua key for two C# overloads. Its callback tells them apart by
			// how many values the caller passes.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "UseSkill", _m_UseSkill);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CanUseSkill", _m_CanUseSkill);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveAllSkill", _m_RemoveAllSkill);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddSkill", _m_AddSkill);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveSkill", _m_RemoveSkill);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetSkillCD", _m_SetSkillCD);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetSkillTotalCD", _m_SetSkillTotalCD);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSkillTotalCD", _m_GetSkillTotalCD);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "HasSkill", _m_HasSkill);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "StopCurSkill", _m_StopCurSkill);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsSkilling", _m_IsSkilling);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CurSkillCanMove", _m_CurSkillCanMove);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CurSkillCanRotate", _m_CurSkillCanRotate);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSkillCD", _m_GetSkillCD);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSkillIdIter", _m_GetSkillIdIter);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetEffectIdMapIter", _m_GetEffectIdMapIter);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetEffectEulerAngles", _m_SetEffectEulerAngles);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CreateConfigEffect", _m_CreateConfigEffect);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CreateEffectWithFlagAndTime", _m_CreateEffectWithFlagAndTime);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveConfigEffect", _m_RemoveConfigEffect);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetEffectFlag", _m_SetEffectFlag);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetEffectScale", _m_SetEffectScale);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetEffectScale", _m_GetEffectScale);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetEffectIdByFlag", _m_GetEffectIdByFlag);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CreateEffect", _m_CreateEffect);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetEffectAttach", _m_SetEffectAttach);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetEffectFollow", _m_SetEffectFollow);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetEffectStand", _m_SetEffectStand);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetEffectPos", _m_SetEffectPos);
			// UpdateHurtHp is listed among the effect calls, but its callback reads seven stack
			// slots and pushes a bool, unlike the one-int effect setters around it.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateHurtHp", _m_UpdateHurtHp);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetEffectPosOffset", _m_SetEffectPosOffset);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveEffect", _m_RemoveEffect);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveEffectFlag", _m_RemoveEffectFlag);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetSkillIconList", _m_SetSkillIconList);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetCurAnimatorStateName", _m_GetCurAnimatorStateName);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Change2Idle", _m_Change2Idle);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetClipsLengthIter", _m_GetClipsLengthIter);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CrossFade", _m_CrossFade);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Add2CrossFadeQueue", _m_Add2CrossFadeQueue);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PlayActionQueue", _m_PlayActionQueue);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ClearActionQueue", _m_ClearActionQueue);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PlayOneShotSound", _m_PlayOneShotSound);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PlaySound", _m_PlaySound);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "StopSound", _m_StopSound);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetSoundOpen", _m_SetSoundOpen);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetSoundVolume", _m_SetSoundVolume);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetBuffEnumerator", _m_GetBuffEnumerator);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetBuffCount", _m_GetBuffCount);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddBuff", _m_AddBuff);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveBuff", _m_RemoveBuff);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateBuff", _m_UpdateBuff);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "HasBuff", _m_HasBuff);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetIsShow", _m_SetIsShow);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetIsShow", _m_GetIsShow);
			// AddMount is one key covering two C# overloads, one taking two numbers and one taking
			// a prefab name. Its callback picks the overload from the slot count.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddMount", _m_AddMount);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetGoMount", _m_GetGoMount);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveMount", _m_RemoveMount);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetVisible", _m_GetVisible);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetVisible", _m_SetVisible);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "LoadModels", _m_LoadModels);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "LoadMainModel", _m_LoadMainModel);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetMainModelShader", _m_SetMainModelShader);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetSubModelShader", _m_SetSubModelShader);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetMainModelShaderName", _m_GetMainModelShaderName);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSubModelShaderName", _m_GetSubModelShaderName);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetMainModelShaderColor", _m_SetMainModelShaderColor);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetSubModelShaderColor", _m_SetSubModelShaderColor);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetMainModelShaderInt", _m_SetMainModelShaderInt);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetSubModelShaderInt", _m_SetSubModelShaderInt);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetMainModelShaderTex", _m_SetMainModelShaderTex);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetSubModelShaderTex", _m_SetSubModelShaderTex);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetMainModelShaderFloat", _m_SetMainModelShaderFloat);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetSubModelShaderFloat", _m_SetSubModelShaderFloat);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddSubModel", _m_AddSubModel);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveSubModel", _m_RemoveSubModel);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetMainT", _m_GetMainT);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetTContainner", _m_GetTContainner);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetScale", _m_SetScale);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetScale", _m_GetScale);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSkillCost", _m_GetSkillCost);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddBehitCallBack", _m_AddBehitCallBack);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DelBehitCallBack", _m_DelBehitCallBack);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitData", _m_InitData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Update", _m_Update);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "LateUpdate", _m_LateUpdate);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Dispose", _m_Dispose);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetTargetRole", _m_GetTargetRole);
			// CheckPiaoZi takes the same six-argument layout as UpdateHurtHp, except that slot 5
			// holds a boolean rather than a Vector3.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckPiaoZi", _m_CheckPiaoZi);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "HpUpdate", _m_HpUpdate);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "EnergyUpdate", _m_EnergyUpdate);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnDead", _m_OnDead);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetSpeedDecay", _m_SetSpeedDecay);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetMoveSpeed", _m_SetMoveSpeed);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "HasAnimState", _m_HasAnimState);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "TriggerKeyFrame", _m_TriggerKeyFrame);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetHitedTrack", _m_SetHitedTrack);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetHitedTrackId", _m_SetHitedTrackId);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "BeTaunted", _m_BeTaunted);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "TrySyncSkillMovePos", _m_TrySyncSkillMovePos);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnClick", _m_OnClick);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetGuise", _m_SetGuise);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetShowName", _m_SetShowName);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PlayPenDantAni", _m_PlayPenDantAni);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSubModelResPath", _m_GetSubModelResPath);
			// IsSameCamp is one key for two overloads that both take a single argument. Its
			// callback chooses by testing which type the argument converts to.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsSameCamp", _m_IsSameCamp);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetFightMode", _m_GetFightMode);
			// This is the last of the 156 method registrations counted in BeginObjectRegister
			// above.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckIsAttackTarget", _m_CheckIsAttackTarget);
			
			
			// Getter keys are used when Lua reads a field, as in role._id. Each callback takes the
			// object from slot 1 and pushes the member value, with a push call that depends on the
			// member's type.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "DaZuoEffectId", _g_get_DaZuoEffectId);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "DaZuoExpEffectId", _g_get_DaZuoExpEffectId);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsIgnoreLightingLink", _g_get_IsIgnoreLightingLink);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "DistanceToSelf", _g_get_DistanceToSelf);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "RoleBaseData", _g_get_RoleBaseData);
            // gameObject and transform are read through RoleBase instances like any other member.
            // Their callbacks push whatever objects RoleBase returns for them.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "gameObject", _g_get_gameObject);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "transform", _g_get_transform);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "AnimMount", _g_get_AnimMount);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "AnimMountRun", _g_get_AnimMountRun);
            // Members whose names start with an underscore are exposed under that exact name,
            // underscore included, so Lua reads them as role._id, role._isObserver and so on.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "_id", _g_get__id);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "_isObserver", _g_get__isObserver);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "_isDispose", _g_get__isDispose);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "_isClientData", _g_get__isClientData);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "_luaAddMount", _g_get__luaAddMount);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsShowDisplay", _g_get_IsShowDisplay);
            
			// Only 7 of the 15 readable members have setter entries. DaZuoEffectId,
			// DaZuoExpEffectId, DistanceToSelf, RoleBaseData, gameObject, transform, AnimMount and
			// AnimMountRun can be read from Lua but are given no setter here.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsIgnoreLightingLink", _s_set_IsIgnoreLightingLink);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "_id", _s_set__id);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "_isObserver", _s_set__isObserver);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "_isDispose", _s_set__isDispose);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "_isClientData", _s_set__isClientData);
            // The _luaAddMount setter converts the assigned Lua value into an Action<int, int>
            // delegate rather than into a plain value.
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "_luaAddMount", _s_set__luaAddMount);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsShowDisplay", _s_set_IsShowDisplay);
            
			// Closes the instance-side registration opened by BeginObjectRegister, using the same
			// type and translator. The trailing arguments are all passed as null.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null); 

			// __CreateInstance is passed as the creator for the class table. Calling the class
			// from Lua therefore reaches its error instead of producing a RoleBase.
			Utils.BeginClassRegister(type, L, __CreateInstance, 2, 0, 0);
			// This is the only class-level function. Lua calls it on the class itself with no
			// instance, so its callback reads the single argument from slot 1.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "SetShaderDefualtPropMap", _m_SetShaderDefualtPropMap_xlua_st_);
			
            
			// Ends the class-side registration. After this, the state holds both the instance
			// tables and the class table for RoleBase.
			Utils.EndClassRegister(type, L, translator);
        }

		/// <summary>
		/// Always raises a Lua error, so Lua cannot construct RoleBase. Instances reach Lua only
		/// when C# pushes them, as GetTargetRole does further down. The callback has no try block
		/// because luaL_error is its only action.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            return LuaAPI.luaL_error(L, "RoleBase does not have a constructor!");
        }
        
        
        /// <summary>
        /// Callback for the static SetShaderDefualtPropMap. With no receiver, the first Lua
        /// argument sits in slot 1 instead of slot 2 as in the instance callbacks. The value is
        /// converted by GetObject and cast to the nested dictionary type, keyed by string at both
        /// levels and holding lists of objects. Nothing is pushed, so it returns 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetShaderDefualtPropMap_xlua_st_(RealStatePtr L)
        {
            try {
                // Found per call from L, because the static callback has no other way to reach the
                // translator for this state.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // GetObject converts slot 1 to the requested dictionary type and the cast narrows
			    // the result. An exception thrown during conversion or the call is caught below.
			    System.Collections.Generic.Dictionary< string, System.Collections.Generic.Dictionary< string, System.Collections.Generic.List<object> > > gen_param0 = (System.Collections.Generic.Dictionary< string, System.Collections.Generic.Dictionary< string, System.Collections.Generic.List<object> > >)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary< string, System.Collections.Generic.Dictionary< string, System.Collections.Generic.List<object> > >));
                
                RoleBase.SetShaderDefualtPropMap( gen_param0 );
                
                
                
                // Zero means no values are left for the Lua caller, so the Lua call returns
                // nothing.
                return 0;
            } catch(System.Exception gen_e) {
                // Concatenating the exception calls its ToString, so the Lua error message holds
                // the exception type, message and stack trace after the "c# exception:" prefix.
                // luaL_error raises the error in the Lua caller; the return exists only because
                // the signature needs an int.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// This callback shows the shape most single-form instance callbacks below share. It finds
        /// the translator, reads self from slot 1, calls the member with no arguments, pushes the
        /// RoleBase.SubType enum result with the general Push, and returns 1 for one value. It does
        /// not inspect the argument count.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetSubType(RealStatePtr L)
        {
            try {
                // Looked up again on every call; the callback keeps no cached translator.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                // FastGetCSObj returns the C# object that slot 1 refers to; a colon call such as
                // role:GetSubType() puts role in that slot. If slot 1 holds something that is not
                // a RoleBase, the cast or the later call throws and the catch reports it to Lua.
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    // Calls the member straight on the receiver. Any exception it throws goes to
                    // the catch below rather than across into Lua.
                    RoleBase.SubType __gen_ret = gen_to_be_invoked.GetSubType(  );
                    translator.Push(L, __gen_ret);
                    
                    
                    
                    // One result was pushed, so Lua sees one return value.
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                // Every exception thrown in this callback, including failed conversions, comes
                // back to Lua through this one path with the "c# exception:" prefix.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Pushes the int camp value as a Lua integer with xlua_pushinteger and returns one result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetCamp(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    int __gen_ret = gen_to_be_invoked.GetCamp(  );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards one integer argument and returns nothing. The argument count and types are not
        /// checked first: slot 2 is converted with xlua_tointeger whatever the caller put there.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShowBeHited(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    // Slot 2 holds the first script argument, because slot 1 is taken by the
                    // receiver.
                    int _value = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.ShowBeHited( _value );
                    
                    
                    
                    // No value is pushed, so the Lua call yields no results.
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// GetRadius returns a float. lua_pushnumber takes a Lua number (double), so the float is
        /// widened; 0.5f, for example, reaches Lua as 0.5.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetRadius(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    float __gen_ret = gen_to_be_invoked.GetRadius(  );
                    LuaAPI.lua_pushnumber(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards a call with no arguments beyond the receiver and pushes nothing, so it returns
        /// 0. The order in which Init, InitData and LoadModels should run is left to Lua and
        /// RoleBase; this callback only forwards the call.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Init(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    gen_to_be_invoked.Init(  );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Registers a listener. Slot 2 is read into the InsideEventType enum through
        /// translator.Get with an out parameter. Slot 3 is turned into an Action&lt;object&gt; by
        /// GetDelegate, so a Lua function can be passed as the listener.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RegistInsideEvent(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    // translator.Get with an out parameter fills the enum value from slot 2. The
                    // two statements share one line and run in order.
                    InsideEventType _type;translator.Get(L, 2, out _type);
                    // GetDelegate wraps the Lua value at slot 3 as a C# Action<object> that
                    // RoleBase can store and call later.
                    System.Action<object> _call = translator.GetDelegate<System.Action<object>>(L, 3);
                    
                    gen_to_be_invoked.RegistInsideEvent( _type, _call );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Uses the same slot layout as RegistInsideEvent: the enum from slot 2 and a delegate from
        /// slot 3, built afresh by GetDelegate, are passed to UnRegistInsideEvent.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UnRegistInsideEvent(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    InsideEventType _type;translator.Get(L, 2, out _type);
                    System.Action<object> _call = translator.GetDelegate<System.Action<object>>(L, 3);
                    
                    gen_to_be_invoked.UnRegistInsideEvent( _type, _call );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards to AddSkillFreezingTimes with no arguments and no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddSkillFreezingTimes(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    gen_to_be_invoked.AddSkillFreezingTimes(  );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Counterpart of AddSkillFreezingTimes, forwarded the same way with no arguments and no
        /// result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RemoveSkillFreezingTimes(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    gen_to_be_invoked.RemoveSkillFreezingTimes(  );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards ResetSkillFreezingTimes with no arguments and no result. Whatever counter state
        /// it affects lives inside RoleBase, not here.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ResetSkillFreezingTimes(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    gen_to_be_invoked.ResetSkillFreezingTimes(  );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Four Lua forms map to one C# method. lua_gettop counts the receiver too, so slot counts
        /// 6, 5, 4 and 3 mean five, four, three and two script arguments. Omitted trailing values
        /// are filled with 0.1f for turnAroundSpeed, false for isForbidTurnAround and 0.2f for
        /// offsetDis. If no branch matches both the count and the slot types, control leaves the
        /// try block and the invalid-arguments error is raised.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_MoveByTargetAndSpeed(RealStatePtr L)
        {
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                // The number of values on the Lua stack, receiver included. Each branch below
                // requires an exact count.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Slot 2 must be assignable to IMoveComponent, slots 3, 4 and 6 must be Lua
                // numbers, and slot 5 must be a boolean. A numeric string in a number slot fails
                // here, because lua_type reports it as a string.
                if(gen_param_count == 6&& (translator.Assignable<IMoveComponent>(L, 2)) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN && LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TNUMBER) 
                {
                    IMoveComponent _target = (IMoveComponent)translator.GetObject(L, 2, typeof(IMoveComponent));
                    float _speed = (float)LuaAPI.lua_tonumber(L, 3);
                    float _turnAroundSpeed = (float)LuaAPI.lua_tonumber(L, 4);
                    // Slot 5 was already confirmed to be a boolean, so lua_toboolean simply reads
                    // its value.
                    bool _isForbidTurnAround = LuaAPI.lua_toboolean(L, 5);
                    float _offsetDis = (float)LuaAPI.lua_tonumber(L, 6);
                    
                    // All five values come from Lua in this form, so no defaults are used.
                    gen_to_be_invoked.MoveByTargetAndSpeed( _target, _speed, _turnAroundSpeed, _isForbidTurnAround, _offsetDis );
                    
                    
                    
                    return 0;
                }
                // Five slots: the same types as above, with slot 6 dropped.
                if(gen_param_count == 5&& (translator.Assignable<IMoveComponent>(L, 2)) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN) 
                {
                    IMoveComponent _target = (IMoveComponent)translator.GetObject(L, 2, typeof(IMoveComponent));
                    float _speed = (float)LuaAPI.lua_tonumber(L, 3);
                    float _turnAroundSpeed = (float)LuaAPI.lua_tonumber(L, 4);
                    bool _isForbidTurnAround = LuaAPI.lua_toboolean(L, 5);
                    
                    // Only offsetDis is omitted, so 0.2f is supplied. The shorter forms below use
                    // the same 0.2f.
                    gen_to_be_invoked.MoveByTargetAndSpeed( _target, _speed, _turnAroundSpeed, _isForbidTurnAround, 0.2f );
                    
                    
                    
                    return 0;
                }
                // Four slots: a target and two numbers, with no boolean expected.
                if(gen_param_count == 4&& (translator.Assignable<IMoveComponent>(L, 2)) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER) 
                {
                    IMoveComponent _target = (IMoveComponent)translator.GetObject(L, 2, typeof(IMoveComponent));
                    float _speed = (float)LuaAPI.lua_tonumber(L, 3);
                    float _turnAroundSpeed = (float)LuaAPI.lua_tonumber(L, 4);
                    
                    // Example: role:MoveByTargetAndSpeed(t, 4, 8) has 4 slots and calls
                    // MoveByTargetAndSpeed(t, 4, 8, false, 0.2).
                    gen_to_be_invoked.MoveByTargetAndSpeed( _target, _speed, _turnAroundSpeed, false, 0.2f );
                    
                    
                    
                    return 0;
                }
                // Three slots, the shortest accepted form: a target and a speed.
                if(gen_param_count == 3&& (translator.Assignable<IMoveComponent>(L, 2)) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER) 
                {
                    IMoveComponent _target = (IMoveComponent)translator.GetObject(L, 2, typeof(IMoveComponent));
                    float _speed = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    // With only a target and a speed, turnAroundSpeed defaults to 0.1f along with
                    // the false flag and the 0.2f offset.
                    gen_to_be_invoked.MoveByTargetAndSpeed( _target, _speed, 0.1f, false, 0.2f );
                    
                    
                    
                    return 0;
                }
                
			} catch(System.Exception gen_e) {
				// Exceptions from conversion or from the call are reported here, separately from
				// the no-match error below.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Reached only when no branch matched, for example five slots with a number instead of
            // a boolean in slot 5, or a stack of 2 or 7 values.
            return LuaAPI.luaL_error(L, "invalid arguments to RoleBase.MoveByTargetAndSpeed!");
        }
        
        /// <summary>
        /// Takes the target as separate x and z numbers rather than a vector. The 5-slot form
        /// passes all four numbers; the 4-slot form leaves out offsetDis and passes 0.01f in its
        /// place.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_MoveByPosAndSpeed(RealStatePtr L)
        {
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // All four script arguments must be Lua numbers of type number, not numeric
                // strings.
                if(gen_param_count == 5&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TNUMBER) 
                {
                    float _x = (float)LuaAPI.lua_tonumber(L, 2);
                    float _z = (float)LuaAPI.lua_tonumber(L, 3);
                    float _speed = (float)LuaAPI.lua_tonumber(L, 4);
                    float _offsetDis = (float)LuaAPI.lua_tonumber(L, 5);
                    
                    // All four values come from the caller, so no default is used.
                    gen_to_be_invoked.MoveByPosAndSpeed( _x, _z, _speed, _offsetDis );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER) 
                {
                    float _x = (float)LuaAPI.lua_tonumber(L, 2);
                    float _z = (float)LuaAPI.lua_tonumber(L, 3);
                    float _speed = (float)LuaAPI.lua_tonumber(L, 4);
                    
                    // Example: role:MoveByPosAndSpeed(10, 20, 3) has 4 slots and calls
                    // MoveByPosAndSpeed(10, 20, 3, 0.01).
                    gen_to_be_invoked.MoveByPosAndSpeed( _x, _z, _speed, 0.01f );
                    
                    
                    
                    return 0;
                }
                
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Raised for any other count or any non-number argument.
            return LuaAPI.luaL_error(L, "invalid arguments to RoleBase.MoveByPosAndSpeed!");
        }
        
        /// <summary>
        /// Same slot layout as MoveByPosAndSpeed, but the third number is passed as playEffectTime
        /// rather than a speed. The default offsetDis is again 0.01f.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_MoveByPosAndTime(RealStatePtr L)
        {
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 5&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TNUMBER) 
                {
                    float _x = (float)LuaAPI.lua_tonumber(L, 2);
                    float _z = (float)LuaAPI.lua_tonumber(L, 3);
                    // The third script argument goes to the playEffectTime parameter.
                    float _playEffectTime = (float)LuaAPI.lua_tonumber(L, 4);
                    float _offsetDis = (float)LuaAPI.lua_tonumber(L, 5);
                    
                    gen_to_be_invoked.MoveByPosAndTime( _x, _z, _playEffectTime, _offsetDis );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER) 
                {
                    float _x = (float)LuaAPI.lua_tonumber(L, 2);
                    float _z = (float)LuaAPI.lua_tonumber(L, 3);
                    float _playEffectTime = (float)LuaAPI.lua_tonumber(L, 4);
                    
                    // Four slots: offsetDis is filled with 0.01f, the same default as in
                    // MoveByPosAndSpeed.
                    gen_to_be_invoked.MoveByPosAndTime( _x, _z, _playEffectTime, 0.01f );
                    
                    
                    
                    return 0;
                }
                
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Raised when neither the 5-slot nor the 4-slot number form matched.
            return LuaAPI.luaL_error(L, "invalid arguments to RoleBase.MoveByPosAndTime!");
        }
        
        /// <summary>
        /// Vector3 results go through PushUnityEngineVector3, a push call specific to that struct,
        /// rather than the general Push used for enums and objects.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetForward(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    UnityEngine.Vector3 __gen_ret = gen_to_be_invoked.GetForward(  );
                    translator.PushUnityEngineVector3(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Pushes the Vector3 from GetDstDir with the Vector3-specific push and returns one result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetDstDir(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    UnityEngine.Vector3 __gen_ret = gen_to_be_invoked.GetDstDir(  );
                    translator.PushUnityEngineVector3(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Pushes the Vector3 from GetMoveDir, converted the same way as GetForward and GetDstDir.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetMoveDir(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    UnityEngine.Vector3 __gen_ret = gen_to_be_invoked.GetMoveDir(  );
                    translator.PushUnityEngineVector3(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Pushes the Vector3 from GetRight, completing the group of four direction getters.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetRight(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    UnityEngine.Vector3 __gen_ret = gen_to_be_invoked.GetRight(  );
                    translator.PushUnityEngineVector3(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Pushes the int that AddPauseMoveTimes returns as a Lua integer, so the script gets the
        /// value the method reports.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddPauseMoveTimes(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    int __gen_ret = gen_to_be_invoked.AddPauseMoveTimes(  );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Paired with AddPauseMoveTimes above; also pushes the int its method returns.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ReducePauseMoveTimes(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    int __gen_ret = gen_to_be_invoked.ReducePauseMoveTimes(  );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads slot 2 with lua_tonumber, which gives a double, and casts it to float. Under
        /// standard Lua semantics a slot that cannot convert to a number reads as 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetMoveYOffset(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    float _offset = (float)LuaAPI.lua_tonumber(L, 2);
                    
                    gen_to_be_invoked.SetMoveYOffset( _offset );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Float getter paired with SetMoveYOffset; the value is pushed as a Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetMoveYOffset(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    float __gen_ret = gen_to_be_invoked.GetMoveYOffset(  );
                    LuaAPI.lua_pushnumber(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads a whole Vector3 from slot 2 with translator.Get. SetPosXZ and SetPosY below take
        /// their coordinates as separate numbers instead.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetPos(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    // The out parameter receives the converted vector; a vector cannot be read
                    // with lua_tonumber.
                    UnityEngine.Vector3 _pos;translator.Get(L, 2, out _pos);
                    
                    gen_to_be_invoked.SetPos( _pos );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Two numbers from slots 2 and 3 become x and z. Neither the count nor the types are
        /// checked before conversion.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetPosXZ(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    float _x = (float)LuaAPI.lua_tonumber(L, 2);
                    float _z = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    gen_to_be_invoked.SetPosXZ( _x, _z );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// A single number from slot 2 is passed as the y coordinate.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetPosY(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    float _y = (float)LuaAPI.lua_tonumber(L, 2);
                    
                    gen_to_be_invoked.SetPosY( _y );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Pushes GetPosY's float result as a Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetPosY(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    float __gen_ret = gen_to_be_invoked.GetPosY(  );
                    LuaAPI.lua_pushnumber(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Pushes the whole position as a Vector3 with the Vector3-specific push.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetPos(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    UnityEngine.Vector3 __gen_ret = gen_to_be_invoked.GetPos(  );
                    translator.PushUnityEngineVector3(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Pushes the Euler angles as a Vector3. GetAngle below returns a single float instead.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetEulerAngles(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    UnityEngine.Vector3 __gen_ret = gen_to_be_invoked.GetEulerAngles(  );
                    translator.PushUnityEngineVector3(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Pushes the float from GetAngle, a single number in contrast to GetEulerAngles' vector.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetAngle(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    float __gen_ret = gen_to_be_invoked.GetAngle(  );
                    LuaAPI.lua_pushnumber(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Pushes the int way-point count as a Lua integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetWayPointCount(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    int __gen_ret = gen_to_be_invoked.GetWayPointCount(  );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Pushes the List&lt;Vector3&gt; returned by GetWayPointList with the general Push. The
        /// list is not turned into a Lua table here.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetWayPointList(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    System.Collections.Generic.List<UnityEngine.Vector3> __gen_ret = gen_to_be_invoked.GetWayPointList(  );
                    translator.Push(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Slot 2 becomes an Action&lt;uint, MoveResult&gt;. Path2DstPos, MoveByWayPoints and
        /// MoveByWayPoint below use the same delegate type, so one Lua function shape serves all of
        /// them.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddMoveResultCallback(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    // GetDelegate wraps the Lua value as the two-parameter callback type.
                    System.Action<uint, MoveResult> _moveResultCallback = translator.GetDelegate<System.Action<uint, MoveResult>>(L, 2);
                    
                    gen_to_be_invoked.AddMoveResultCallback( _moveResultCallback );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Converts its callback exactly like AddMoveResultCallback and passes it to
        /// SetMoveResultCallback instead.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetMoveResultCallback(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    System.Action<uint, MoveResult> _moveResultCallback = translator.GetDelegate<System.Action<uint, MoveResult>>(L, 2);
                    
                    gen_to_be_invoked.SetMoveResultCallback( _moveResultCallback );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards ClearMoveResultCallback with no arguments.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ClearMoveResultCallback(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    gen_to_be_invoked.ClearMoveResultCallback(  );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Pushes IsMoving's result as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsMoving(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    bool __gen_ret = gen_to_be_invoked.IsMoving(  );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Pushes CanMove's bool result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CanMove(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    bool __gen_ret = gen_to_be_invoked.CanMove(  );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Pushes CanRotate's bool result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CanRotate(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    bool __gen_ret = gen_to_be_invoked.CanRotate(  );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards StopMove with no arguments and no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_StopMove(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    gen_to_be_invoked.StopMove(  );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Four forms by slot count, 5 down to 2, and each pushes the bool from Path2DstPos.
        /// Omitted values become false for smooth, 0f for stopDis and, in the shortest form, a null
        /// callback. For example, role:Path2DstPos(v) calls Path2DstPos(v, null, 0, false).
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Path2DstPos(RealStatePtr L)
        {
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Slot 2 must be assignable to Vector3 and slot 3 to the callback delegate type;
                // slot 4 must be a number and slot 5 a boolean.
                if(gen_param_count == 5&& translator.Assignable<UnityEngine.Vector3>(L, 2) && translator.Assignable<System.Action<uint, MoveResult>>(L, 3)&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN) 
                {
                    // The Vector3 is read through the out-parameter Get, the same way SetPos reads
                    // its argument.
                    UnityEngine.Vector3 _targetPoint;translator.Get(L, 2, out _targetPoint);
                    System.Action<uint, MoveResult> _moveResultCallback = translator.GetDelegate<System.Action<uint, MoveResult>>(L, 3);
                    float _stopDis = (float)LuaAPI.lua_tonumber(L, 4);
                    bool _smooth = LuaAPI.lua_toboolean(L, 5);
                    
                    // All four values come from Lua; the returned bool is pushed.
                    bool __gen_ret = gen_to_be_invoked.Path2DstPos( _targetPoint, _moveResultCallback, _stopDis, _smooth );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 4&& translator.Assignable<UnityEngine.Vector3>(L, 2) && translator.Assignable<System.Action<uint, MoveResult>>(L, 3)&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER) 
                {
                    UnityEngine.Vector3 _targetPoint;translator.Get(L, 2, out _targetPoint);
                    System.Action<uint, MoveResult> _moveResultCallback = translator.GetDelegate<System.Action<uint, MoveResult>>(L, 3);
                    float _stopDis = (float)LuaAPI.lua_tonumber(L, 4);
                    
                    // stopDis is supplied by the caller; smooth defaults to false.
                    bool __gen_ret = gen_to_be_invoked.Path2DstPos( _targetPoint, _moveResultCallback, _stopDis, false );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                // Three slots: the point and the callback, with no distance given.
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.Vector3>(L, 2) && translator.Assignable<System.Action<uint, MoveResult>>(L, 3)) 
                {
                    UnityEngine.Vector3 _targetPoint;translator.Get(L, 2, out _targetPoint);
                    System.Action<uint, MoveResult> _moveResultCallback = translator.GetDelegate<System.Action<uint, MoveResult>>(L, 3);
                    
                    // Both numeric and boolean trailing arguments take defaults: 0f and false.
                    bool __gen_ret = gen_to_be_invoked.Path2DstPos( _targetPoint, _moveResultCallback, 0f, false );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                // Two slots: only the point is required.
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Vector3>(L, 2)) 
                {
                    UnityEngine.Vector3 _targetPoint;translator.Get(L, 2, out _targetPoint);
                    
                    // No callback was passed, so null goes in the callback position. Whether a
                    // result callback then fires depends on RoleBase.
                    bool __gen_ret = gen_to_be_invoked.Path2DstPos( _targetPoint, null, 0f, false );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Raised for any other count, or when slot 2 does not convert to Vector3.
            return LuaAPI.luaL_error(L, "invalid arguments to RoleBase.Path2DstPos!");
        }
        
        /// <summary>
        /// Forwards ClearWayPoints with no arguments and no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ClearWayPoints(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    gen_to_be_invoked.ClearWayPoints(  );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Uses the same form ladder as Path2DstPos, but slot 2 must be a List&lt;Vector3&gt;, read
        /// with GetObject and a cast rather than translator.Get. Defaults are identical: null
        /// callback, 0f stopDis, false smooth. Each branch pushes the bool result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_MoveByWayPoints(RealStatePtr L)
        {
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Slot 2 is tested against List<Vector3>, and the remaining slots are tested as in
                // Path2DstPos.
                if(gen_param_count == 5&& translator.Assignable<System.Collections.Generic.List<UnityEngine.Vector3>>(L, 2) && translator.Assignable<System.Action<uint, MoveResult>>(L, 3)&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN) 
                {
                    // GetObject converts slot 2 to the list type, and the cast narrows the result.
                    System.Collections.Generic.List<UnityEngine.Vector3> _wayPointList = (System.Collections.Generic.List<UnityEngine.Vector3>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Vector3>));
                    System.Action<uint, MoveResult> _moveResultCallback = translator.GetDelegate<System.Action<uint, MoveResult>>(L, 3);
                    float _stopDis = (float)LuaAPI.lua_tonumber(L, 4);
                    bool _smooth = LuaAPI.lua_toboolean(L, 5);
                    
                    bool __gen_ret = gen_to_be_invoked.MoveByWayPoints( _wayPointList, _moveResultCallback, _stopDis, _smooth );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 4&& translator.Assignable<System.Collections.Generic.List<UnityEngine.Vector3>>(L, 2) && translator.Assignable<System.Action<uint, MoveResult>>(L, 3)&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER) 
                {
                    System.Collections.Generic.List<UnityEngine.Vector3> _wayPointList = (System.Collections.Generic.List<UnityEngine.Vector3>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Vector3>));
                    System.Action<uint, MoveResult> _moveResultCallback = translator.GetDelegate<System.Action<uint, MoveResult>>(L, 3);
                    float _stopDis = (float)LuaAPI.lua_tonumber(L, 4);
                    
                    // Four slots: smooth defaults to false.
                    bool __gen_ret = gen_to_be_invoked.MoveByWayPoints( _wayPointList, _moveResultCallback, _stopDis, false );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 3&& translator.Assignable<System.Collections.Generic.List<UnityEngine.Vector3>>(L, 2) && translator.Assignable<System.Action<uint, MoveResult>>(L, 3)) 
                {
                    System.Collections.Generic.List<UnityEngine.Vector3> _wayPointList = (System.Collections.Generic.List<UnityEngine.Vector3>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Vector3>));
                    System.Action<uint, MoveResult> _moveResultCallback = translator.GetDelegate<System.Action<uint, MoveResult>>(L, 3);
                    
                    // Three slots: stopDis 0f and smooth false.
                    bool __gen_ret = gen_to_be_invoked.MoveByWayPoints( _wayPointList, _moveResultCallback, 0f, false );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 2&& translator.Assignable<System.Collections.Generic.List<UnityEngine.Vector3>>(L, 2)) 
                {
                    System.Collections.Generic.List<UnityEngine.Vector3> _wayPointList = (System.Collections.Generic.List<UnityEngine.Vector3>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Vector3>));
                    
                    // Example: role:MoveByWayPoints(list) has 2 slots and calls
                    // MoveByWayPoints(list, null, 0, false), pushing its bool.
                    bool __gen_ret = gen_to_be_invoked.MoveByWayPoints( _wayPointList, null, 0f, false );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Raised when no branch matched the count and slot types.
            return LuaAPI.luaL_error(L, "invalid arguments to RoleBase.MoveByWayPoints!");
        }
        
        /// <summary>
        /// Single-point form with three shapes (4, 3 and 2 slots). It has no smooth argument, and
        /// unlike MoveByWayPoints it pushes nothing, so each branch returns 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_MoveByWayPoint(RealStatePtr L)
        {
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Needs a Vector3-assignable slot 2, a callback-assignable slot 3 and a number in
                // slot 4.
                if(gen_param_count == 4&& translator.Assignable<UnityEngine.Vector3>(L, 2) && translator.Assignable<System.Action<uint, MoveResult>>(L, 3)&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER) 
                {
                    UnityEngine.Vector3 _wayPoint;translator.Get(L, 2, out _wayPoint);
                    System.Action<uint, MoveResult> _moveResultCallback = translator.GetDelegate<System.Action<uint, MoveResult>>(L, 3);
                    float _stopDis = (float)LuaAPI.lua_tonumber(L, 4);
                    
                    // Nothing is pushed, because this C# method has no result.
                    gen_to_be_invoked.MoveByWayPoint( _wayPoint, _moveResultCallback, _stopDis );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.Vector3>(L, 2) && translator.Assignable<System.Action<uint, MoveResult>>(L, 3)) 
                {
                    UnityEngine.Vector3 _wayPoint;translator.Get(L, 2, out _wayPoint);
                    System.Action<uint, MoveResult> _moveResultCallback = translator.GetDelegate<System.Action<uint, MoveResult>>(L, 3);
                    
                    // Three slots: stopDis defaults to 0f.
                    gen_to_be_invoked.MoveByWayPoint( _wayPoint, _moveResultCallback, 0f );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Vector3>(L, 2)) 
                {
                    UnityEngine.Vector3 _wayPoint;translator.Get(L, 2, out _wayPoint);
                    
                    // Two slots: null callback and 0f stopDis.
                    gen_to_be_invoked.MoveByWayPoint( _wayPoint, null, 0f );
                    
                    
                    
                    return 0;
                }
                
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Raised when no branch matched, for example a list passed where a single point is
            // expected.
            return LuaAPI.luaL_error(L, "invalid arguments to RoleBase.MoveByWayPoint!");
        }
        
        /// <summary>
        /// Reads three numbers from slots 2 to 4 as dirX, dirZ and speed, without checking count or
        /// types.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_MoveByDirAndSpeedOnce(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    float _dirX = (float)LuaAPI.lua_tonumber(L, 2);
                    float _dirZ = (float)LuaAPI.lua_tonumber(L, 3);
                    float _speed = (float)LuaAPI.lua_tonumber(L, 4);
                    
                    // The three values are passed in slot order.
                    gen_to_be_invoked.MoveByDirAndSpeedOnce( _dirX, _dirZ, _speed );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards one float angle from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetAngle(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    float _angle = (float)LuaAPI.lua_tonumber(L, 2);
                    
                    gen_to_be_invoked.SetAngle( _angle );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads four Vector3 values from slots 2 to 5 and a float from slot 6, in the order pos,
        /// forward, oriForward, up, lerpTime. Scripts must pass them in that order, because no type
        /// check separates them.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetAngleInfo(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    UnityEngine.Vector3 _pos;translator.Get(L, 2, out _pos);
                    UnityEngine.Vector3 _forward;translator.Get(L, 3, out _forward);
                    UnityEngine.Vector3 _oriForward;translator.Get(L, 4, out _oriForward);
                    UnityEngine.Vector3 _up;translator.Get(L, 5, out _up);
                    // The sixth slot is read as a number and narrowed to float for lerpTime.
                    float _lerpTime = (float)LuaAPI.lua_tonumber(L, 6);
                    
                    gen_to_be_invoked.SetAngleInfo( _pos, _forward, _oriForward, _up, _lerpTime );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Two numbers from slots 2 and 3 are passed as dirX and dirZ.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetAngleByDir(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    float _dirX = (float)LuaAPI.lua_tonumber(L, 2);
                    float _dirZ = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    gen_to_be_invoked.SetAngleByDir( _dirX, _dirZ );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Three numbers: a direction as x and z plus a speed, read from slots 2 to 4.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RotateByDirAndSpeed(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    float _dirX = (float)LuaAPI.lua_tonumber(L, 2);
                    float _dirZ = (float)LuaAPI.lua_tonumber(L, 3);
                    float _speed = (float)LuaAPI.lua_tonumber(L, 4);
                    
                    gen_to_be_invoked.RotateByDirAndSpeed( _dirX, _dirZ, _speed );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Same direction slots as RotateByDirAndSpeed, but the third number is passed as a time.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RotateByDirAndTime(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    float _dirX = (float)LuaAPI.lua_tonumber(L, 2);
                    float _dirZ = (float)LuaAPI.lua_tonumber(L, 3);
                    float _time = (float)LuaAPI.lua_tonumber(L, 4);
                    
                    gen_to_be_invoked.RotateByDirAndTime( _dirX, _dirZ, _time );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads an int skill id from slot 2 and pushes the int that GetNextSkill returns.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetNextSkill(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _curSkillId = LuaAPI.xlua_tointeger(L, 2);
                    
                    int __gen_ret = gen_to_be_invoked.GetNextSkill( _curSkillId );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads an int from slot 2, named _myType, and pushes the int result of GetFirstSkill.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetFirstSkill(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _myType = LuaAPI.xlua_tointeger(L, 2);
                    
                    int __gen_ret = gen_to_be_invoked.GetFirstSkill( _myType );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Two C# overloads share this name and are told apart by slot count. Six slots call
        /// UseSkill(skillId, dirX, dirZ, isIgnoreCD, param) and push its uint result. Seven slots
        /// add a target player id at slot 3 and call an overload that returns nothing, so that
        /// branch returns 0 results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UseSkill(RealStatePtr L)
        {
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Slots 2 to 4 must be numbers, slot 5 a boolean, and slot 6 assignable to
                // List<object>.
                if(gen_param_count == 6&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN && translator.Assignable<System.Collections.Generic.List<object>>(L, 6)) 
                {
                    // The skill id is read as an int even though the slot was type-checked only as
                    // a number.
                    int _skillId = LuaAPI.xlua_tointeger(L, 2);
                    float _dirX = (float)LuaAPI.lua_tonumber(L, 3);
                    float _dirZ = (float)LuaAPI.lua_tonumber(L, 4);
                    bool _isIgnoreCD = LuaAPI.lua_toboolean(L, 5);
                    System.Collections.Generic.List<object> _param = (System.Collections.Generic.List<object>)translator.GetObject(L, 6, typeof(System.Collections.Generic.List<object>));
                    
                    uint __gen_ret = gen_to_be_invoked.UseSkill( _skillId, _dirX, _dirZ, _isIgnoreCD, _param );
                    // The uint result is pushed with xlua_pushuint.
                    LuaAPI.xlua_pushuint(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                // Seven slots: one more number, at slot 3, shifts dirX, dirZ, the flag and the
                // list one place to the right.
                if(gen_param_count == 7&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TBOOLEAN && translator.Assignable<System.Collections.Generic.List<object>>(L, 7)) 
                {
                    int _skillId = LuaAPI.xlua_tointeger(L, 2);
                    // The target player id is read as a uint.
                    uint _targetPlayerId = LuaAPI.xlua_touint(L, 3);
                    float _dirX = (float)LuaAPI.lua_tonumber(L, 4);
                    float _dirZ = (float)LuaAPI.lua_tonumber(L, 5);
                    bool _isIgnoreCD = LuaAPI.lua_toboolean(L, 6);
                    System.Collections.Generic.List<object> _param = (System.Collections.Generic.List<object>)translator.GetObject(L, 7, typeof(System.Collections.Generic.List<object>));
                    
                    gen_to_be_invoked.UseSkill( _skillId, _targetPlayerId, _dirX, _dirZ, _isIgnoreCD, _param );
                    
                    
                    
                    // This overload returns nothing, so the Lua caller gets no value, unlike the
                    // 6-slot form.
                    return 0;
                }
                
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Raised for any other count or any mismatched type, such as a missing list argument.
            return LuaAPI.luaL_error(L, "invalid arguments to RoleBase.UseSkill!");
        }
        
        /// <summary>
        /// Reads an int skill id from slot 2 and pushes the bool from CanUseSkill.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CanUseSkill(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _skillId = LuaAPI.xlua_tointeger(L, 2);
                    
                    bool __gen_ret = gen_to_be_invoked.CanUseSkill( _skillId );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards RemoveAllSkill with no arguments and no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RemoveAllSkill(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    gen_to_be_invoked.RemoveAllSkill(  );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads an int from slot 2 and pushes the bool that AddSkill returns.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddSkill(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _skill = LuaAPI.xlua_tointeger(L, 2);
                    
                    bool __gen_ret = gen_to_be_invoked.AddSkill( _skill );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads an int from slot 2 and pushes the bool that RemoveSkill returns.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RemoveSkill(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _skill = LuaAPI.xlua_tointeger(L, 2);
                    
                    bool __gen_ret = gen_to_be_invoked.RemoveSkill( _skill );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads an int named _type from slot 2 and a float time from slot 3, and passes both to
        /// SetSkillCD.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetSkillCD(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    int _type = LuaAPI.xlua_tointeger(L, 2);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    gen_to_be_invoked.SetSkillCD( _type, _time );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Same slot layout as SetSkillCD, but the float is passed as a total cooldown.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetSkillTotalCD(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    int _type = LuaAPI.xlua_tointeger(L, 2);
                    float _cd = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    gen_to_be_invoked.SetSkillTotalCD( _type, _cd );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads an int from slot 2 and pushes the float total cooldown as a Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetSkillTotalCD(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _type = LuaAPI.xlua_tointeger(L, 2);
                    
                    float __gen_ret = gen_to_be_invoked.GetSkillTotalCD( _type );
                    LuaAPI.lua_pushnumber(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads an int skill id from slot 2 and pushes the bool from HasSkill.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_HasSkill(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _skillId = LuaAPI.xlua_tointeger(L, 2);
                    
                    bool __gen_ret = gen_to_be_invoked.HasSkill( _skillId );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards StopCurSkill with no arguments and no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_StopCurSkill(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    gen_to_be_invoked.StopCurSkill(  );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Pushes the bool from IsSkilling.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsSkilling(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    bool __gen_ret = gen_to_be_invoked.IsSkilling(  );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Pushes the bool from CurSkillCanMove.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CurSkillCanMove(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    bool __gen_ret = gen_to_be_invoked.CurSkillCanMove(  );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Pushes the bool from CurSkillCanRotate.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CurSkillCanRotate(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    bool __gen_ret = gen_to_be_invoked.CurSkillCanRotate(  );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads an int from slot 2 and pushes the float from GetSkillCD.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetSkillCD(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _type = LuaAPI.xlua_tointeger(L, 2);
                    
                    float __gen_ret = gen_to_be_invoked.GetSkillCD( _type );
                    LuaAPI.lua_pushnumber(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Pushes the HashSet&lt;int&gt;.Enumerator returned by GetSkillIdIter with the general
        /// Push, not a typed push.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetSkillIdIter(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    System.Collections.Generic.HashSet<int>.Enumerator __gen_ret = gen_to_be_invoked.GetSkillIdIter(  );
                    translator.Push(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// GetEffectIdMapIter returns a HashSet&lt;int&gt;.Enumerator, the same type as
        /// GetSkillIdIter, and is pushed the same way.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetEffectIdMapIter(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    System.Collections.Generic.HashSet<int>.Enumerator __gen_ret = gen_to_be_invoked.GetEffectIdMapIter(  );
                    translator.Push(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads an int effect id from slot 2 and a Vector3 from slot 3 through translator.Get.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetEffectEulerAngles(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    int _effectId = LuaAPI.xlua_tointeger(L, 2);
                    UnityEngine.Vector3 _eulerAngles;translator.Get(L, 3, out _eulerAngles);
                    
                    gen_to_be_invoked.SetEffectEulerAngles( _effectId, _eulerAngles );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads an int from slot 2 and pushes the int that CreateConfigEffect returns.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CreateConfigEffect(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _type = LuaAPI.xlua_tointeger(L, 2);
                    
                    int __gen_ret = gen_to_be_invoked.CreateConfigEffect( _type );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Two forms. Six slots pass all five values; five slots omit time and pass 0f. Slots 2 and
        /// 3 accept a string or nil, slot 4 a number, slot 5 a boolean and slot 6 a number. Both
        /// branches push the int result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CreateEffectWithFlagAndTime(RealStatePtr L)
        {
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // For slots 2 and 3 the test is lua_isnil or string type, so nil passes. A number
                // in either slot fails, because its Lua type is number.
                if(gen_param_count == 6&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN && LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TNUMBER) 
                {
                    string _prefabName = LuaAPI.lua_tostring(L, 2);
                    string _effectFlag = LuaAPI.lua_tostring(L, 3);
                    float _scale = (float)LuaAPI.lua_tonumber(L, 4);
                    // _isFlowCharacter comes from a slot already confirmed to be a boolean.
                    bool _isFlowCharacter = LuaAPI.lua_toboolean(L, 5);
                    float _time = (float)LuaAPI.lua_tonumber(L, 6);
                    
                    int __gen_ret = gen_to_be_invoked.CreateEffectWithFlagAndTime( _prefabName, _effectFlag, _scale, _isFlowCharacter, _time );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 5&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN) 
                {
                    string _prefabName = LuaAPI.lua_tostring(L, 2);
                    string _effectFlag = LuaAPI.lua_tostring(L, 3);
                    float _scale = (float)LuaAPI.lua_tonumber(L, 4);
                    bool _isFlowCharacter = LuaAPI.lua_toboolean(L, 5);
                    
                    // Five slots: time is passed as 0f.
                    int __gen_ret = gen_to_be_invoked.CreateEffectWithFlagAndTime( _prefabName, _effectFlag, _scale, _isFlowCharacter, 0f );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Raised when the count is not 5 or 6, or when any slot fails its type test.
            return LuaAPI.luaL_error(L, "invalid arguments to RoleBase.CreateEffectWithFlagAndTime!");
        }
        
        /// <summary>
        /// Reads an int from slot 2 and forwards it to RemoveConfigEffect.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RemoveConfigEffect(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _type = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.RemoveConfigEffect( _type );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads an int effect id from slot 2 and a string flag from slot 3.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetEffectFlag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    int _effectId = LuaAPI.xlua_tointeger(L, 2);
                    string _flag = LuaAPI.lua_tostring(L, 3);
                    
                    gen_to_be_invoked.SetEffectFlag( _effectId, _flag );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads an int effect id from slot 2 and a float scale from slot 3.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetEffectScale(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    int _effectId = LuaAPI.xlua_tointeger(L, 2);
                    float _scale = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    gen_to_be_invoked.SetEffectScale( _effectId, _scale );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads an int effect id from slot 2 and pushes the float scale from GetEffectScale.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetEffectScale(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _effectId = LuaAPI.xlua_tointeger(L, 2);
                    
                    float __gen_ret = gen_to_be_invoked.GetEffectScale( _effectId );
                    LuaAPI.lua_pushnumber(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads a string from slot 2 and pushes the int that GetEffectIdByFlag returns.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetEffectIdByFlag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    string _flag = LuaAPI.lua_tostring(L, 2);
                    
                    int __gen_ret = gen_to_be_invoked.GetEffectIdByFlag( _flag );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads a prefab name from slot 2 and pushes the int that CreateEffect returns.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CreateEffect(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    string _prefabName = LuaAPI.lua_tostring(L, 2);
                    
                    int __gen_ret = gen_to_be_invoked.CreateEffect( _prefabName );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads an int effect id from slot 2 and a string attach point from slot 3.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetEffectAttach(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    int _effectId = LuaAPI.xlua_tointeger(L, 2);
                    string _attachPoint = LuaAPI.lua_tostring(L, 3);
                    
                    gen_to_be_invoked.SetEffectAttach( _effectId, _attachPoint );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Two forms. Three slots pass an effect id and an IMoveComponent target; two slots pass
        /// only the id, with null as the target.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetEffectFollow(RealStatePtr L)
        {
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Slot 2 must be a number and slot 3 assignable to IMoveComponent.
                if(gen_param_count == 3&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && (translator.Assignable<IMoveComponent>(L, 3))) 
                {
                    int _effectId = LuaAPI.xlua_tointeger(L, 2);
                    IMoveComponent _target = (IMoveComponent)translator.GetObject(L, 3, typeof(IMoveComponent));
                    
                    gen_to_be_invoked.SetEffectFollow( _effectId, _target );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) 
                {
                    int _effectId = LuaAPI.xlua_tointeger(L, 2);
                    
                    // Two slots: the target is null.
                    gen_to_be_invoked.SetEffectFollow( _effectId, null );
                    
                    
                    
                    return 0;
                }
                
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Raised when slot 2 is not a number or the count is neither 2 nor 3.
            return LuaAPI.luaL_error(L, "invalid arguments to RoleBase.SetEffectFollow!");
        }
        
        /// <summary>
        /// Reads an int effect id from slot 2 and forwards it to SetEffectStand.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetEffectStand(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _effectId = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.SetEffectStand( _effectId );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads an int effect id from slot 2 and a Vector3 position from slot 3.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetEffectPos(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    int _effectId = LuaAPI.xlua_tointeger(L, 2);
                    UnityEngine.Vector3 _pos;translator.Get(L, 3, out _pos);
                    
                    gen_to_be_invoked.SetEffectPos( _effectId, _pos );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads six values from slots 2 to 7: two ints, a SkillDamageType enum, a Vector3 offset
        /// and two SideRoleType enums, the enums and vector through translator.Get. It pushes the
        /// bool result and does not check the count.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateHurtHp(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _maxhp = LuaAPI.xlua_tointeger(L, 2);
                    int _hurt = LuaAPI.xlua_tointeger(L, 3);
                    // Enums are read with translator.Get and an out parameter, as InsideEventType
                    // was in RegistInsideEvent.
                    SkillDamageType _type;translator.Get(L, 4, out _type);
                    UnityEngine.Vector3 _offsetPos;translator.Get(L, 5, out _offsetPos);
                    // _attacker and _suffer have the same type, so their order must follow the C#
                    // parameters: attacker at slot 6, suffer at slot 7.
                    SideRoleType _attacker;translator.Get(L, 6, out _attacker);
                    SideRoleType _suffer;translator.Get(L, 7, out _suffer);
                    
                    bool __gen_ret = gen_to_be_invoked.UpdateHurtHp( _maxhp, _hurt, _type, _offsetPos, _attacker, _suffer );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads an int effect id from slot 2 and a Vector3 offset from slot 3.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetEffectPosOffset(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    int _effectId = LuaAPI.xlua_tointeger(L, 2);
                    UnityEngine.Vector3 _offsetPos;translator.Get(L, 3, out _offsetPos);
                    
                    gen_to_be_invoked.SetEffectPosOffset( _effectId, _offsetPos );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads an int from slot 2 and forwards it to RemoveEffect.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RemoveEffect(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _effectId = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.RemoveEffect( _effectId );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads a string flag from slot 2 and forwards it to RemoveEffectFlag.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RemoveEffectFlag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    string _flag = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.RemoveEffectFlag( _flag );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Two forms. With a boolean in slot 2 the value is forwarded; with only the receiver (1
        /// slot), isResetState defaults to true. Any other shape, such as a number in slot 2,
        /// raises the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetSkillIconList(RealStatePtr L)
        {
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Two slots with a real boolean in slot 2.
                if(gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN) 
                {
                    bool _isResetState = LuaAPI.lua_toboolean(L, 2);
                    
                    gen_to_be_invoked.SetSkillIconList( _isResetState );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 1) 
                {
                    
                    // No argument given, so true is passed.
                    gen_to_be_invoked.SetSkillIconList( true );
                    
                    
                    
                    return 0;
                }
                
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Raised for a non-boolean slot 2 or for more than two slots.
            return LuaAPI.luaL_error(L, "invalid arguments to RoleBase.SetSkillIconList!");
        }
        
        /// <summary>
        /// Pushes the string from GetCurAnimatorStateName with lua_pushstring.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetCurAnimatorStateName(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    string __gen_ret = gen_to_be_invoked.GetCurAnimatorStateName(  );
                    LuaAPI.lua_pushstring(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards Change2Idle with no arguments and no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Change2Idle(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    gen_to_be_invoked.Change2Idle(  );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Pushes the Dictionary&lt;string, float&gt;.Enumerator from GetClipsLengthIter with the
        /// general Push.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetClipsLengthIter(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    System.Collections.Generic.Dictionary<string, float>.Enumerator __gen_ret = gen_to_be_invoked.GetClipsLengthIter(  );
                    translator.Push(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Five forms by slot count, 6 down to 2. Defaults are 1f for normalizedTime, 0.1f for
        /// playSpeed, false for reload and 0f for transitionDuration. Example:
        /// role:CrossFade("Run") has 2 slots and becomes CrossFade("Run", 1, 0.1, false, 0). The
        /// state name may be nil, because slot 2 accepts nil or a string.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CrossFade(RealStatePtr L)
        {
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Slots 3, 4 and 6 must be numbers and slot 5 a boolean; slot 2 may be nil or a
                // string.
                if(gen_param_count == 6&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN && LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TNUMBER) 
                {
                    string _stateName = LuaAPI.lua_tostring(L, 2);
                    float _normalizedTime = (float)LuaAPI.lua_tonumber(L, 3);
                    float _playSpeed = (float)LuaAPI.lua_tonumber(L, 4);
                    bool _reload = LuaAPI.lua_toboolean(L, 5);
                    float _transitionDuration = (float)LuaAPI.lua_tonumber(L, 6);
                    
                    // All five values come from Lua.
                    gen_to_be_invoked.CrossFade( _stateName, _normalizedTime, _playSpeed, _reload, _transitionDuration );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 5&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN) 
                {
                    string _stateName = LuaAPI.lua_tostring(L, 2);
                    float _normalizedTime = (float)LuaAPI.lua_tonumber(L, 3);
                    float _playSpeed = (float)LuaAPI.lua_tonumber(L, 4);
                    bool _reload = LuaAPI.lua_toboolean(L, 5);
                    
                    // Five slots: transitionDuration is 0f.
                    gen_to_be_invoked.CrossFade( _stateName, _normalizedTime, _playSpeed, _reload, 0f );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER) 
                {
                    string _stateName = LuaAPI.lua_tostring(L, 2);
                    float _normalizedTime = (float)LuaAPI.lua_tonumber(L, 3);
                    float _playSpeed = (float)LuaAPI.lua_tonumber(L, 4);
                    
                    // Four slots: reload false and transitionDuration 0f.
                    gen_to_be_invoked.CrossFade( _stateName, _normalizedTime, _playSpeed, false, 0f );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER) 
                {
                    string _stateName = LuaAPI.lua_tostring(L, 2);
                    float _normalizedTime = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    // Three slots: the given normalizedTime is kept and playSpeed is filled with
                    // 0.1f.
                    gen_to_be_invoked.CrossFade( _stateName, _normalizedTime, 0.1f, false, 0f );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)) 
                {
                    string _stateName = LuaAPI.lua_tostring(L, 2);
                    
                    // Two slots: only the state name comes from Lua; the other four values are the
                    // defaults.
                    gen_to_be_invoked.CrossFade( _stateName, 1f, 0.1f, false, 0f );
                    
                    
                    
                    return 0;
                }
                
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Raised when no form matched, for example a boolean passed in the normalizedTime
            // slot.
            return LuaAPI.luaL_error(L, "invalid arguments to RoleBase.CrossFade!");
        }
        
        /// <summary>
        /// Same ladder as CrossFade but without reload: slot counts 5 down to 2, with defaults 1f,
        /// 0.1f and 0f. transitionDuration is the fourth script argument here, where CrossFade has
        /// it fifth.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Add2CrossFadeQueue(RealStatePtr L)
        {
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Slots 3 to 5 must all be numbers; no boolean appears in this method's forms.
                if(gen_param_count == 5&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TNUMBER) 
                {
                    string _stateName = LuaAPI.lua_tostring(L, 2);
                    float _normalizedTime = (float)LuaAPI.lua_tonumber(L, 3);
                    float _playSpeed = (float)LuaAPI.lua_tonumber(L, 4);
                    float _transitionDuration = (float)LuaAPI.lua_tonumber(L, 5);
                    
                    gen_to_be_invoked.Add2CrossFadeQueue( _stateName, _normalizedTime, _playSpeed, _transitionDuration );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER) 
                {
                    string _stateName = LuaAPI.lua_tostring(L, 2);
                    float _normalizedTime = (float)LuaAPI.lua_tonumber(L, 3);
                    float _playSpeed = (float)LuaAPI.lua_tonumber(L, 4);
                    
                    // Four slots: transitionDuration is 0f.
                    gen_to_be_invoked.Add2CrossFadeQueue( _stateName, _normalizedTime, _playSpeed, 0f );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER) 
                {
                    string _stateName = LuaAPI.lua_tostring(L, 2);
                    float _normalizedTime = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    // Three slots: playSpeed 0.1f and transitionDuration 0f.
                    gen_to_be_invoked.Add2CrossFadeQueue( _stateName, _normalizedTime, 0.1f, 0f );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)) 
                {
                    string _stateName = LuaAPI.lua_tostring(L, 2);
                    
                    // Two slots: normalizedTime 1f, playSpeed 0.1f and transitionDuration 0f, as
                    // in CrossFade's shortest form.
                    gen_to_be_invoked.Add2CrossFadeQueue( _stateName, 1f, 0.1f, 0f );
                    
                    
                    
                    return 0;
                }
                
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Raised when no form of the queue call matched.
            return LuaAPI.luaL_error(L, "invalid arguments to RoleBase.Add2CrossFadeQueue!");
        }
        
        /// <summary>
        /// Forwards PlayActionQueue with no arguments; what runs is whatever RoleBase holds in its
        /// queue.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_PlayActionQueue(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    gen_to_be_invoked.PlayActionQueue(  );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards ClearActionQueue with no arguments and no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ClearActionQueue(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    gen_to_be_invoked.ClearActionQueue(  );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads a string from slot 2 and forwards it to PlayOneShotSound.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_PlayOneShotSound(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _effectName = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.PlayOneShotSound( _effectName );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads the SoundType enum from slot 2 through translator.Get and the effect name from
        /// slot 3.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_PlaySound(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    SoundType type;translator.Get(L, 2, out type);
                    string _effectName = LuaAPI.lua_tostring(L, 3);
                    
                    gen_to_be_invoked.PlaySound( type, _effectName );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads the SoundType enum from slot 2 and forwards it to StopSound.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_StopSound(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    SoundType type;translator.Get(L, 2, out type);
                    
                    gen_to_be_invoked.StopSound( type );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads slot 2 with lua_toboolean, which counts every value except nil and false as true;
        /// role:SetSoundOpen(0), for example, passes true.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetSoundOpen(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    bool _value = LuaAPI.lua_toboolean(L, 2);
                    
                    gen_to_be_invoked.SetSoundOpen( _value );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads slot 2 as a number, narrows it to float, and passes it as the volume.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetSoundVolume(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    float _value = (float)LuaAPI.lua_tonumber(L, 2);
                    
                    gen_to_be_invoked.SetSoundVolume( _value );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Pushes the Dictionary&lt;int, BuffSync&gt;.Enumerator returned by GetBuffEnumerator with
        /// the general Push.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetBuffEnumerator(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    System.Collections.Generic.Dictionary<int, global::game_common.net_msg.BuffSync>.Enumerator __gen_ret = gen_to_be_invoked.GetBuffEnumerator(  );
                    translator.Push(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Pushes the int buff count as a Lua integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetBuffCount(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    int __gen_ret = gen_to_be_invoked.GetBuffCount(  );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Converts slot 2 to a BuffSync with GetObject and a cast, then passes it to AddBuff.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddBuff(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    global::game_common.net_msg.BuffSync _buff = (global::game_common.net_msg.BuffSync)translator.GetObject(L, 2, typeof(global::game_common.net_msg.BuffSync));
                    
                    gen_to_be_invoked.AddBuff( _buff );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads an int from slot 2, named _type, and forwards it to RemoveBuff.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RemoveBuff(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _type = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.RemoveBuff( _type );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Converts slot 2 to a BuffSync the same way as AddBuff and passes it to UpdateBuff.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateBuff(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    global::game_common.net_msg.BuffSync _buff = (global::game_common.net_msg.BuffSync)translator.GetObject(L, 2, typeof(global::game_common.net_msg.BuffSync));
                    
                    gen_to_be_invoked.UpdateBuff( _buff );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads two ints, type and value, from slots 2 and 3, and pushes the bool from HasBuff.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_HasBuff(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _type = LuaAPI.xlua_tointeger(L, 2);
                    int _value = LuaAPI.xlua_tointeger(L, 3);
                    
                    bool __gen_ret = gen_to_be_invoked.HasBuff( _type, _value );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads slot 2 as a boolean with Lua truthiness and passes it to SetIsShow.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetIsShow(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    bool _isShow = LuaAPI.lua_toboolean(L, 2);
                    
                    gen_to_be_invoked.SetIsShow( _isShow );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Pushes the bool from GetIsShow.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetIsShow(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    bool __gen_ret = gen_to_be_invoked.GetIsShow(  );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Two overloads, told apart by count. Three slots with two numbers call AddMount(priority,
        /// mountId). Two slots with a string or nil call AddMount(prefabName). Because the counts
        /// differ, the order of the two tests does not change which one runs.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddMount(RealStatePtr L)
        {
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Slots 2 and 3 must both be numbers; they are read as ints.
                if(gen_param_count == 3&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER) 
                {
                    int priority = LuaAPI.xlua_tointeger(L, 2);
                    int _mountId = LuaAPI.xlua_tointeger(L, 3);
                    
                    gen_to_be_invoked.AddMount( priority, _mountId );
                    
                    
                    
                    return 0;
                }
                // A single string-or-nil argument is taken as the prefab name.
                if(gen_param_count == 2&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)) 
                {
                    string _prefabName = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.AddMount( _prefabName );
                    
                    
                    
                    return 0;
                }
                
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Raised when, for example, two slots hold a number rather than a string.
            return LuaAPI.luaL_error(L, "invalid arguments to RoleBase.AddMount!");
        }
        
        /// <summary>
        /// Pushes the GameObject from GetGoMount with the general Push.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetGoMount(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    UnityEngine.GameObject __gen_ret = gen_to_be_invoked.GetGoMount(  );
                    translator.Push(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards RemoveMount with no arguments and no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RemoveMount(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    gen_to_be_invoked.RemoveMount(  );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Pushes the bool from GetVisible.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetVisible(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    bool __gen_ret = gen_to_be_invoked.GetVisible(  );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads slot 2 as a boolean and passes it to SetVisible.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetVisible(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    bool _isVisible = LuaAPI.lua_toboolean(L, 2);
                    
                    gen_to_be_invoked.SetVisible( _isVisible );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards LoadModels with no arguments and no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_LoadModels(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    gen_to_be_invoked.LoadModels(  );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Two forms: a string or nil in slot 2 is passed as the prefab name, and a bare call (1
        /// slot) passes null.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_LoadMainModel(RealStatePtr L)
        {
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)) 
                {
                    string _prefabName = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.LoadMainModel( _prefabName );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 1) 
                {
                    
                    // No prefab name given, so null is passed.
                    gen_to_be_invoked.LoadMainModel( null );
                    
                    
                    
                    return 0;
                }
                
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Raised for a non-string, non-nil slot 2 or for more than two slots.
            return LuaAPI.luaL_error(L, "invalid arguments to RoleBase.LoadMainModel!");
        }
        
        /// <summary>
        /// Reads a shader name from slot 2 and returns nothing. The sub-model shader calls below
        /// take a prefab name and a type as well, and push a bool.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetMainModelShader(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _shaderName = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.SetMainModelShader( _shaderName );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads three strings from slots 2 to 4 (prefab name, sub-model type, shader name) and
        /// pushes the bool from SetSubModelShader.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetSubModelShader(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    string _prefabName = LuaAPI.lua_tostring(L, 2);
                    string _subModelType = LuaAPI.lua_tostring(L, 3);
                    string _shaderName = LuaAPI.lua_tostring(L, 4);
                    
                    bool __gen_ret = gen_to_be_invoked.SetSubModelShader( _prefabName, _subModelType, _shaderName );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Pushes the string from GetMainModelShaderName.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetMainModelShaderName(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    string __gen_ret = gen_to_be_invoked.GetMainModelShaderName(  );
                    LuaAPI.lua_pushstring(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads a prefab name and a sub-model type from slots 2 and 3 and pushes the resulting
        /// shader name string.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetSubModelShaderName(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    string _prefabName = LuaAPI.lua_tostring(L, 2);
                    string _subModelType = LuaAPI.lua_tostring(L, 3);
                    
                    string __gen_ret = gen_to_be_invoked.GetSubModelShaderName( _prefabName, _subModelType );
                    LuaAPI.lua_pushstring(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads a property name from slot 2 and a Color from slot 3 through translator.Get; no
        /// result is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetMainModelShaderColor(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _propName = LuaAPI.lua_tostring(L, 2);
                    UnityEngine.Color _color;translator.Get(L, 3, out _color);
                    
                    gen_to_be_invoked.SetMainModelShaderColor( _propName, _color );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads three strings from slots 2 to 4 and a Color from slot 5, and pushes the bool
        /// result, following the sub-model setter pattern.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetSubModelShaderColor(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    string _prefabName = LuaAPI.lua_tostring(L, 2);
                    string _subModelType = LuaAPI.lua_tostring(L, 3);
                    string _propName = LuaAPI.lua_tostring(L, 4);
                    UnityEngine.Color _color;translator.Get(L, 5, out _color);
                    
                    bool __gen_ret = gen_to_be_invoked.SetSubModelShaderColor( _prefabName, _subModelType, _propName, _color );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads a property name from slot 2 and an int from slot 3; no result is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetMainModelShaderInt(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _propName = LuaAPI.lua_tostring(L, 2);
                    int _value = LuaAPI.xlua_tointeger(L, 3);
                    
                    gen_to_be_invoked.SetMainModelShaderInt( _propName, _value );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads three strings and an int from slots 2 to 5, and pushes the bool result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetSubModelShaderInt(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    string _prefabName = LuaAPI.lua_tostring(L, 2);
                    string _subModelType = LuaAPI.lua_tostring(L, 3);
                    string _propName = LuaAPI.lua_tostring(L, 4);
                    int _value = LuaAPI.xlua_tointeger(L, 5);
                    
                    bool __gen_ret = gen_to_be_invoked.SetSubModelShaderInt( _prefabName, _subModelType, _propName, _value );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads a property name from slot 2 and converts slot 3 to a Texture with GetObject and a
        /// cast.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetMainModelShaderTex(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    string _propName = LuaAPI.lua_tostring(L, 2);
                    UnityEngine.Texture _tex = (UnityEngine.Texture)translator.GetObject(L, 3, typeof(UnityEngine.Texture));
                    
                    gen_to_be_invoked.SetMainModelShaderTex( _propName, _tex );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads three strings from slots 2 to 4 and converts slot 5 to a Texture, then pushes the
        /// bool result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetSubModelShaderTex(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    string _prefabName = LuaAPI.lua_tostring(L, 2);
                    string _subModelType = LuaAPI.lua_tostring(L, 3);
                    string _propName = LuaAPI.lua_tostring(L, 4);
                    UnityEngine.Texture _tex = (UnityEngine.Texture)translator.GetObject(L, 5, typeof(UnityEngine.Texture));
                    
                    bool __gen_ret = gen_to_be_invoked.SetSubModelShaderTex( _prefabName, _subModelType, _propName, _tex );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads a property name from slot 2 and a float from slot 3; no result is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetMainModelShaderFloat(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _propName = LuaAPI.lua_tostring(L, 2);
                    float _value = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    gen_to_be_invoked.SetMainModelShaderFloat( _propName, _value );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads three strings from slots 2 to 4 and a float from slot 5, then pushes the bool
        /// result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetSubModelShaderFloat(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    string _prefabName = LuaAPI.lua_tostring(L, 2);
                    string _subModelType = LuaAPI.lua_tostring(L, 3);
                    string _propName = LuaAPI.lua_tostring(L, 4);
                    float _value = (float)LuaAPI.lua_tonumber(L, 5);
                    
                    bool __gen_ret = gen_to_be_invoked.SetSubModelShaderFloat( _prefabName, _subModelType, _propName, _value );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Five forms by slot count, 7 down to 3. Omitted values are 1f for scale,
        /// default(Vector3), which is all zeros, for rotation and position, and an empty
        /// attach-point string in the 3-slot form. Example: role:AddSubModel("p", "t", "a", v) has
        /// 5 slots and calls AddSubModel("p", "t", "a", v, zero vector, 1).
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddSubModel(RealStatePtr L)
        {
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Slots 2 to 4 must each be nil or a string, slots 5 and 6 assignable to Vector3,
                // and slot 7 a number.
                if(gen_param_count == 7&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 4) || LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TSTRING)&& translator.Assignable<UnityEngine.Vector3>(L, 5) && translator.Assignable<UnityEngine.Vector3>(L, 6)&& LuaAPI.lua_type(L, 7) == LuaTypes.LUA_TNUMBER) 
                {
                    string _prefabName = LuaAPI.lua_tostring(L, 2);
                    string _modelType = LuaAPI.lua_tostring(L, 3);
                    string _attachPoint = LuaAPI.lua_tostring(L, 4);
                    UnityEngine.Vector3 _position;translator.Get(L, 5, out _position);
                    UnityEngine.Vector3 _rotation;translator.Get(L, 6, out _rotation);
                    float _scale = (float)LuaAPI.lua_tonumber(L, 7);
                    
                    gen_to_be_invoked.AddSubModel( _prefabName, _modelType, _attachPoint, _position, _rotation, _scale );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 6&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 4) || LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TSTRING)&& translator.Assignable<UnityEngine.Vector3>(L, 5) && translator.Assignable<UnityEngine.Vector3>(L, 6)) 
                {
                    string _prefabName = LuaAPI.lua_tostring(L, 2);
                    string _modelType = LuaAPI.lua_tostring(L, 3);
                    string _attachPoint = LuaAPI.lua_tostring(L, 4);
                    UnityEngine.Vector3 _position;translator.Get(L, 5, out _position);
                    UnityEngine.Vector3 _rotation;translator.Get(L, 6, out _rotation);
                    
                    // Six slots: scale is 1f.
                    gen_to_be_invoked.AddSubModel( _prefabName, _modelType, _attachPoint, _position, _rotation, 1f );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 5&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 4) || LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TSTRING)&& translator.Assignable<UnityEngine.Vector3>(L, 5)) 
                {
                    string _prefabName = LuaAPI.lua_tostring(L, 2);
                    string _modelType = LuaAPI.lua_tostring(L, 3);
                    string _attachPoint = LuaAPI.lua_tostring(L, 4);
                    UnityEngine.Vector3 _position;translator.Get(L, 5, out _position);
                    
                    // Five slots: rotation is the zero vector and scale is 1f.
                    gen_to_be_invoked.AddSubModel( _prefabName, _modelType, _attachPoint, _position, default(UnityEngine.Vector3), 1f );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 4) || LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TSTRING)) 
                {
                    string _prefabName = LuaAPI.lua_tostring(L, 2);
                    string _modelType = LuaAPI.lua_tostring(L, 3);
                    string _attachPoint = LuaAPI.lua_tostring(L, 4);
                    
                    // Four slots: both vectors are zero and scale is 1f.
                    gen_to_be_invoked.AddSubModel( _prefabName, _modelType, _attachPoint, default(UnityEngine.Vector3), default(UnityEngine.Vector3), 1f );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)) 
                {
                    string _prefabName = LuaAPI.lua_tostring(L, 2);
                    string _modelType = LuaAPI.lua_tostring(L, 3);
                    
                    // Three slots: no attach point was given, so an empty string is passed, with
                    // zero vectors and scale 1f.
                    gen_to_be_invoked.AddSubModel( _prefabName, _modelType, "", default(UnityEngine.Vector3), default(UnityEngine.Vector3), 1f );
                    
                    
                    
                    return 0;
                }
                
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Raised when the count is outside 3 to 7 or any slot fails its test.
            return LuaAPI.luaL_error(L, "invalid arguments to RoleBase.AddSubModel!");
        }
        
        /// <summary>
        /// Reads a model type string from slot 2 and forwards it to RemoveSubModel.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RemoveSubModel(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    string _modelType = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.RemoveSubModel( _modelType );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Pushes the Transform from GetMainT with the general Push.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetMainT(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    UnityEngine.Transform __gen_ret = gen_to_be_invoked.GetMainT(  );
                    translator.Push(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Pushes the Transform from GetTContainner with the general Push.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetTContainner(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    UnityEngine.Transform __gen_ret = gen_to_be_invoked.GetTContainner(  );
                    translator.Push(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Two forms: two numbers are passed as scaleX and scaleZ, while a single number is passed
        /// as scaleX with 0f for the second value. Example: role:SetScale(2) calls SetScale(2, 0).
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetScale(RealStatePtr L)
        {
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Both slots must be Lua numbers; numeric strings are rejected.
                if(gen_param_count == 3&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER) 
                {
                    float _scaleX = (float)LuaAPI.lua_tonumber(L, 2);
                    float _scaleZ = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    gen_to_be_invoked.SetScale( _scaleX, _scaleZ );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) 
                {
                    float _scaleX = (float)LuaAPI.lua_tonumber(L, 2);
                    
                    // One number given, so 0f is passed as scaleZ.
                    gen_to_be_invoked.SetScale( _scaleX, 0f );
                    
                    
                    
                    return 0;
                }
                
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Raised when no number was passed or the count is above three.
            return LuaAPI.luaL_error(L, "invalid arguments to RoleBase.SetScale!");
        }
        
        /// <summary>
        /// Pushes the float from GetScale.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetScale(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    float __gen_ret = gen_to_be_invoked.GetScale(  );
                    LuaAPI.lua_pushnumber(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads an int skill id from slot 2 and pushes the float that GetSkillCost returns.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetSkillCost(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _skillId = LuaAPI.xlua_tointeger(L, 2);
                    
                    float __gen_ret = gen_to_be_invoked.GetSkillCost( _skillId );
                    LuaAPI.lua_pushnumber(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps slot 2 as an Action&lt;object&gt; with GetDelegate and passes it to
        /// AddBehitCallBack.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddBehitCallBack(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    System.Action<object> _callback = translator.GetDelegate<System.Action<object>>(L, 2);
                    
                    gen_to_be_invoked.AddBehitCallBack( _callback );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps slot 2 as an Action&lt;object&gt; again and passes it to DelBehitCallBack. The
        /// delegate is obtained afresh here, not reused from the add call.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DelBehitCallBack(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    System.Action<object> _callback = translator.GetDelegate<System.Action<object>>(L, 2);
                    
                    gen_to_be_invoked.DelBehitCallBack( _callback );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Converts slot 2 to a ProtoBuf.Net.SyncObject with GetObject and a cast, then passes it
        /// to InitData.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_InitData(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    ProtoBuf.Net.SyncObject _data = (ProtoBuf.Net.SyncObject)translator.GetObject(L, 2, typeof(ProtoBuf.Net.SyncObject));
                    
                    gen_to_be_invoked.InitData( _data );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lets Lua call RoleBase.Update directly. Each call crosses the Lua to C# boundary once
        /// and pushes nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Update(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    gen_to_be_invoked.Update(  );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lets Lua call RoleBase.LateUpdate directly, with no arguments and no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_LateUpdate(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    gen_to_be_invoked.LateUpdate(  );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards Dispose with no arguments. The _isDispose field exposed below is a separate
        /// member that this callback does not touch.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Dispose(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    gen_to_be_invoked.Dispose(  );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads a uint id from slot 2 and pushes the RoleBase that GetTargetRole returns, which is
        /// how instances reach Lua without a constructor.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetTargetRole(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    uint _id = LuaAPI.xlua_touint(L, 2);
                    
                    RoleBase __gen_ret = gen_to_be_invoked.GetTargetRole( _id );
                    translator.Push(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads six values from slots 2 to 7: two ints, a SkillDamageType enum, a boolean isShake
        /// and two SideRoleType enums. It pushes the bool result. The layout matches UpdateHurtHp
        /// except that slot 5 is a boolean here.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CheckPiaoZi(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _maxhp = LuaAPI.xlua_tointeger(L, 2);
                    int _hpchange = LuaAPI.xlua_tointeger(L, 3);
                    SkillDamageType _type;translator.Get(L, 4, out _type);
                    // Slot 5 is read with Lua truthiness, so any non-nil, non-false value sets
                    // isShake.
                    bool _isShake = LuaAPI.lua_toboolean(L, 5);
                    SideRoleType _attacker;translator.Get(L, 6, out _attacker);
                    SideRoleType _suffer;translator.Get(L, 7, out _suffer);
                    
                    bool __gen_ret = gen_to_be_invoked.CheckPiaoZi( _maxhp, _hpchange, _type, _isShake, _attacker, _suffer );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards HpUpdate with no arguments and no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_HpUpdate(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    gen_to_be_invoked.HpUpdate(  );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Converts slot 2 with GetObject to plain object, so any Lua value the translator can
        /// convert is accepted and passed on as object.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_EnergyUpdate(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    object _entity = translator.GetObject(L, 2, typeof(object));
                    
                    gen_to_be_invoked.EnergyUpdate( _entity );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards OnDead with no arguments and no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnDead(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    gen_to_be_invoked.OnDead(  );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads slot 2 as a number, narrows it to float, and passes it to SetSpeedDecay.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetSpeedDecay(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    float _speedDecay = (float)LuaAPI.lua_tonumber(L, 2);
                    
                    gen_to_be_invoked.SetSpeedDecay( _speedDecay );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads slot 2 as a float and passes it to SetMoveSpeed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetMoveSpeed(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    float _speed = (float)LuaAPI.lua_tonumber(L, 2);
                    
                    gen_to_be_invoked.SetMoveSpeed( _speed );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads a state name string from slot 2 and pushes the bool from HasAnimState.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_HasAnimState(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    string _animState = LuaAPI.lua_tostring(L, 2);
                    
                    bool __gen_ret = gen_to_be_invoked.HasAnimState( _animState );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads an int skill id from slot 2 and forwards it to TriggerKeyFrame.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_TriggerKeyFrame(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _skillId = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.TriggerKeyFrame( _skillId );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads eight values from slots 2 to 9 in fixed order: uint attacker, uint skill id, then
        /// ints part, state and first_state_frames, then floats move_offset, move_time and
        /// move_len. Nothing is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetHitedTrack(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    // The attacker and the skill id are read as uint here, although the other
                    // skill calls read skill ids as int.
                    uint _attacker = LuaAPI.xlua_touint(L, 2);
                    uint _skillId = LuaAPI.xlua_touint(L, 3);
                    int _part = LuaAPI.xlua_tointeger(L, 4);
                    int _state = LuaAPI.xlua_tointeger(L, 5);
                    int _first_state_frames = LuaAPI.xlua_tointeger(L, 6);
                    float _move_offset = (float)LuaAPI.lua_tonumber(L, 7);
                    float _move_time = (float)LuaAPI.lua_tonumber(L, 8);
                    float _move_len = (float)LuaAPI.lua_tonumber(L, 9);
                    
                    gen_to_be_invoked.SetHitedTrack( _attacker, _skillId, _part, _state, _first_state_frames, _move_offset, _move_time, _move_len );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads an int from slot 2, named _skillId, and forwards it to SetHitedTrackId.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetHitedTrackId(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _skillId = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.SetHitedTrackId( _skillId );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads a uint id from slot 2 and forwards it to BeTaunted.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_BeTaunted(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    uint _id = LuaAPI.xlua_touint(L, 2);
                    
                    gen_to_be_invoked.BeTaunted( _id );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Two forms. Six slots take four numbers and a boolean; five slots take the four numbers
        /// and pass false for isCover. Slots 2 and 5 are read as uint, slots 3 and 4 as int.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_TrySyncSkillMovePos(RealStatePtr L)
        {
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Slots 2 to 5 must be numbers and slot 6 a boolean.
                if(gen_param_count == 6&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TBOOLEAN) 
                {
                    uint _dstPlayerId = LuaAPI.xlua_touint(L, 2);
                    int _dstPosX = LuaAPI.xlua_tointeger(L, 3);
                    int _dstPosZ = LuaAPI.xlua_tointeger(L, 4);
                    uint _serverTime = LuaAPI.xlua_touint(L, 5);
                    bool _isCover = LuaAPI.lua_toboolean(L, 6);
                    
                    gen_to_be_invoked.TrySyncSkillMovePos( _dstPlayerId, _dstPosX, _dstPosZ, _serverTime, _isCover );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 5&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TNUMBER) 
                {
                    uint _dstPlayerId = LuaAPI.xlua_touint(L, 2);
                    int _dstPosX = LuaAPI.xlua_tointeger(L, 3);
                    int _dstPosZ = LuaAPI.xlua_tointeger(L, 4);
                    uint _serverTime = LuaAPI.xlua_touint(L, 5);
                    
                    // Five slots: isCover is false.
                    gen_to_be_invoked.TrySyncSkillMovePos( _dstPlayerId, _dstPosX, _dstPosZ, _serverTime, false );
                    
                    
                    
                    return 0;
                }
                
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Raised when the count or the slot types match neither form.
            return LuaAPI.luaL_error(L, "invalid arguments to RoleBase.TrySyncSkillMovePos!");
        }
        
        /// <summary>
        /// Forwards OnClick with no arguments and no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnClick(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    gen_to_be_invoked.OnClick(  );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Two forms. With two booleans both are forwarded; with one boolean, isLogic defaults to
        /// false.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetGuise(RealStatePtr L)
        {
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 3&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                {
                    bool _isGuise = LuaAPI.lua_toboolean(L, 2);
                    bool _isLogic = LuaAPI.lua_toboolean(L, 3);
                    
                    gen_to_be_invoked.SetGuise( _isGuise, _isLogic );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN) 
                {
                    bool _isGuise = LuaAPI.lua_toboolean(L, 2);
                    
                    // One boolean given, so isLogic is false.
                    gen_to_be_invoked.SetGuise( _isGuise, false );
                    
                    
                    
                    return 0;
                }
                
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Raised for a non-boolean argument or a count other than 2 or 3.
            return LuaAPI.luaL_error(L, "invalid arguments to RoleBase.SetGuise!");
        }
        
        /// <summary>
        /// Uses the same two-boolean ladder as SetGuise: isShow is required, and isLogic defaults
        /// to false.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetShowName(RealStatePtr L)
        {
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 3&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                {
                    bool _isShow = LuaAPI.lua_toboolean(L, 2);
                    bool _isLogic = LuaAPI.lua_toboolean(L, 3);
                    
                    gen_to_be_invoked.SetShowName( _isShow, _isLogic );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN) 
                {
                    bool _isShow = LuaAPI.lua_toboolean(L, 2);
                    
                    // One boolean given, so isLogic is false.
                    gen_to_be_invoked.SetShowName( _isShow, false );
                    
                    
                    
                    return 0;
                }
                
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Raised when the arguments are not one or two booleans.
            return LuaAPI.luaL_error(L, "invalid arguments to RoleBase.SetShowName!");
        }
        
        /// <summary>
        /// Reads a state name from slot 2 and a float normalized time from slot 3, without count or
        /// type checks.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_PlayPenDantAni(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _stateName = LuaAPI.lua_tostring(L, 2);
                    float _normalizedTime = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    gen_to_be_invoked.PlayPenDantAni( _stateName, _normalizedTime );
                    
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads a string from slot 2 and pushes the string that GetSubModelResPath returns.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetSubModelResPath(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    string _type = LuaAPI.lua_tostring(L, 2);
                    
                    string __gen_ret = gen_to_be_invoked.GetSubModelResPath( _type );
                    LuaAPI.lua_pushstring(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Both overloads need exactly 2 slots, so the choice rests on type alone. RoleBaseData is
        /// tested first; if a value were assignable to both types, the RoleBaseData overload would
        /// run. A value assignable to neither raises the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsSameCamp(RealStatePtr L)
        {
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Tried before the RoleBase test, so this order decides which overload runs when
                // both tests could pass.
                if(gen_param_count == 2&& (translator.Assignable<RoleBaseData>(L, 2))) 
                {
                    RoleBaseData roleBaseData = (RoleBaseData)translator.GetObject(L, 2, typeof(RoleBaseData));
                    
                    bool __gen_ret = gen_to_be_invoked.IsSameCamp( roleBaseData );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                // Reached only when slot 2 is not assignable to RoleBaseData.
                if(gen_param_count == 2&& (translator.Assignable<RoleBase>(L, 2))) 
                {
                    RoleBase role = (RoleBase)translator.GetObject(L, 2, typeof(RoleBase));
                    
                    bool __gen_ret = gen_to_be_invoked.IsSameCamp( role );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Raised for a wrong count or an argument of neither type.
            return LuaAPI.luaL_error(L, "invalid arguments to RoleBase.IsSameCamp!");
        }
        
        /// <summary>
        /// Pushes the uint from GetFightMode with xlua_pushuint.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetFightMode(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    uint __gen_ret = gen_to_be_invoked.GetFightMode(  );
                    LuaAPI.xlua_pushuint(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Converts slot 2 to a RoleBase with GetObject and a cast, and reads slot 3 with
        /// lua_toboolean. No count check is made; under standard Lua, lua_toboolean reads a slot
        /// beyond the stack as false, so role:CheckIsAttackTarget(t) passes isAuto false.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CheckIsAttackTarget(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
            
            
                {
                    RoleBase target = (RoleBase)translator.GetObject(L, 2, typeof(RoleBase));
                    bool isAuto = LuaAPI.lua_toboolean(L, 3);
                    
                    // The bool result is pushed for the caller.
                    bool __gen_ret = gen_to_be_invoked.CheckIsAttackTarget( target, isAuto );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
        
		
        
        
        
        /// <summary>
        /// Getter callbacks push inside the try block and return 1 after it, so a thrown exception
        /// takes the error path instead of reaching that return. This one pushes DaZuoEffectId as a
        /// Lua integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_DaZuoEffectId(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                // The member is read at the moment Lua reads the field; nothing is cached.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.DaZuoEffectId);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes DaZuoExpEffectId as a Lua integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_DaZuoExpEffectId(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.DaZuoExpEffectId);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the IsIgnoreLightingLink bool. It is one of the members that also has a setter
        /// below.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_IsIgnoreLightingLink(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsIgnoreLightingLink);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes DistanceToSelf as a Lua number. There is no setter for it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_DistanceToSelf(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.DistanceToSelf);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the RoleBaseData object with the general Push; Lua can read it but cannot replace
        /// it through a setter here.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_RoleBaseData(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.RoleBaseData);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the gameObject member with the general Push.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_gameObject(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.gameObject);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the transform member with the general Push.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_transform(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.transform);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the AnimMount string with lua_pushstring.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_AnimMount(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.AnimMount);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the AnimMountRun string with lua_pushstring.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_AnimMountRun(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.AnimMountRun);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the uint _id with xlua_pushuint; the matching setter reads it back with
        /// xlua_touint.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get__id(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushuint(L, gen_to_be_invoked._id);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the _isObserver bool.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get__isObserver(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked._isObserver);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the _isDispose bool, a member separate from the Dispose method above.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get__isDispose(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked._isDispose);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the _isClientData bool.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get__isClientData(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked._isClientData);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the _luaAddMount delegate with the general Push.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get__luaAddMount(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked._luaAddMount);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the IsShowDisplay bool.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_IsShowDisplay(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsShowDisplay);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Setter callbacks take the receiver from slot 1 and the new value from slot 2, then
        /// return 0 because nothing is pushed. Here slot 2 is read with Lua truthiness into
        /// IsIgnoreLightingLink.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_IsIgnoreLightingLink(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                // Any value other than nil or false sets the member to true.
                gen_to_be_invoked.IsIgnoreLightingLink = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Reads slot 2 as a uint into _id.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set__id(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked._id = LuaAPI.xlua_touint(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Reads slot 2 as a boolean, with Lua truthiness, into _isObserver.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set__isObserver(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked._isObserver = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets _isDispose from slot 2 with Lua truthiness. This changes only the flag and does not
        /// call Dispose.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set__isDispose(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked._isDispose = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets _isClientData from slot 2 with Lua truthiness.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set__isClientData(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked._isClientData = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Converts slot 2 to an Action&lt;int, int&gt; with GetDelegate and stores it in
        /// _luaAddMount, so a Lua function taking two numbers can be assigned.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set__luaAddMount(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked._luaAddMount = translator.GetDelegate<System.Action<int, int>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets IsShowDisplay from slot 2 with Lua truthiness and pushes nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_IsShowDisplay(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                RoleBase gen_to_be_invoked = (RoleBase)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.IsShowDisplay = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        
		
		
		
		
    }
}
