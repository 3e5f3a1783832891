/*
 * Registers, once per app domain, an initializer with xLua's LuaEnv that tells each Lua
 * environment's ObjectTranslator how to build Lua bindings for a fixed set of engine, collection,
 * network-message and game types. The work sits in the static constructor, so nothing is
 * registered until this class is first touched. Inside the initializer, each type is paired with
 * the static __Register method of its generated wrap class, and registration is delayed: the wrap
 * is built only when Lua first reaches that type. One interface bridge is added at the end, so Lua
 * tables can stand in for a C# enumerator.
 */
using System;
using System.Collections.Generic;
using XLua;
namespace XLua.CSObjectWrap
{
	public class XLua_Gen_Initer_Register__
	{
		

		
		
		
		static Action<LuaEnv, ObjectTranslator> initer;
		
		/// <summary>
		/// C# runs a static constructor at most once, before the first use of the class, so
		/// AddIniter is called once no matter how many Lua environments are made later. The lambda
		/// is stored, not run here; it receives each environment's translator so every environment
		/// gets its own set of loaders.
		/// </summary>
		static XLua_Gen_Initer_Register__()
		{
			// The luaenv argument is not read; every step below works only through the translator,
			// which owns the type-to-loader table that DelayWrapLoader fills.
			XLua.LuaEnv.AddIniter((luaenv, translator) => 
			{
			    
				// DelayWrapLoader stores the __Register method against the exact Type given,
				// rather than calling it now, so the startup cost stays low even with this many
				// types. The wrap for System.Object covers members shared by all objects, such as
				// ToString and Equals.
				translator.DelayWrapLoader(typeof(System.Object), XLua.CSObjectWrap.SystemObjectWrap.__Register);
				translator.DelayWrapLoader(typeof(UnityEngine.Object), XLua.CSObjectWrap.UnityEngineObjectWrap.__Register);
				// The Unity value types from Vector2 through Ray2D get generated wraps so Lua can
				// read fields and call operators on them directly; a type with no entry here is
				// left to whatever default binding the translator applies.
				translator.DelayWrapLoader(typeof(UnityEngine.Vector2), XLua.CSObjectWrap.UnityEngineVector2Wrap.__Register);
				translator.DelayWrapLoader(typeof(UnityEngine.Vector3), XLua.CSObjectWrap.UnityEngineVector3Wrap.__Register);
				translator.DelayWrapLoader(typeof(UnityEngine.Vector4), XLua.CSObjectWrap.UnityEngineVector4Wrap.__Register);
				translator.DelayWrapLoader(typeof(UnityEngine.Quaternion), XLua.CSObjectWrap.UnityEngineQuaternionWrap.__Register);
				translator.DelayWrapLoader(typeof(UnityEngine.Color), XLua.CSObjectWrap.UnityEngineColorWrap.__Register);
				translator.DelayWrapLoader(typeof(UnityEngine.Ray), XLua.CSObjectWrap.UnityEngineRayWrap.__Register);
				translator.DelayWrapLoader(typeof(UnityEngine.Bounds), XLua.CSObjectWrap.UnityEngineBoundsWrap.__Register);
				translator.DelayWrapLoader(typeof(UnityEngine.Ray2D), XLua.CSObjectWrap.UnityEngineRay2DWrap.__Register);
				// Static-only Unity classes such as Time, Resources, Debug and Input are
				// registered the same way as instance types; their wraps expose static members
				// through the type's Lua table.
				translator.DelayWrapLoader(typeof(UnityEngine.Time), XLua.CSObjectWrap.UnityEngineTimeWrap.__Register);
				// GameObject, Component, Behaviour, Transform and MonoBehaviour each need their
				// own entry, because the lookup is by exact type: a wrap for a base class does not
				// register members declared only on a derived class.
				translator.DelayWrapLoader(typeof(UnityEngine.GameObject), XLua.CSObjectWrap.UnityEngineGameObjectWrap.__Register);
				translator.DelayWrapLoader(typeof(UnityEngine.Component), XLua.CSObjectWrap.UnityEngineComponentWrap.__Register);
				translator.DelayWrapLoader(typeof(UnityEngine.Behaviour), XLua.CSObjectWrap.UnityEngineBehaviourWrap.__Register);
				translator.DelayWrapLoader(typeof(UnityEngine.Transform), XLua.CSObjectWrap.UnityEngineTransformWrap.__Register);
				translator.DelayWrapLoader(typeof(UnityEngine.Resources), XLua.CSObjectWrap.UnityEngineResourcesWrap.__Register);
				translator.DelayWrapLoader(typeof(UnityEngine.TextAsset), XLua.CSObjectWrap.UnityEngineTextAssetWrap.__Register);
				translator.DelayWrapLoader(typeof(UnityEngine.Keyframe), XLua.CSObjectWrap.UnityEngineKeyframeWrap.__Register);
				translator.DelayWrapLoader(typeof(UnityEngine.AnimationCurve), XLua.CSObjectWrap.UnityEngineAnimationCurveWrap.__Register);
				translator.DelayWrapLoader(typeof(UnityEngine.AnimationClip), XLua.CSObjectWrap.UnityEngineAnimationClipWrap.__Register);
				translator.DelayWrapLoader(typeof(UnityEngine.MonoBehaviour), XLua.CSObjectWrap.UnityEngineMonoBehaviourWrap.__Register);
				translator.DelayWrapLoader(typeof(UnityEngine.ParticleSystem), XLua.CSObjectWrap.UnityEngineParticleSystemWrap.__Register);
				translator.DelayWrapLoader(typeof(UnityEngine.SkinnedMeshRenderer), XLua.CSObjectWrap.UnityEngineSkinnedMeshRendererWrap.__Register);
				translator.DelayWrapLoader(typeof(UnityEngine.Renderer), XLua.CSObjectWrap.UnityEngineRendererWrap.__Register);
				translator.DelayWrapLoader(typeof(UnityEngine.WWW), XLua.CSObjectWrap.UnityEngineWWWWrap.__Register);
				// Only the closed type List<int> is covered; a List<string> or any other element
				// type shares none of this wrap and gets no entry from this line. The wrap class
				// name encodes the element type as SystemInt32.
				translator.DelayWrapLoader(typeof(System.Collections.Generic.List<int>), XLua.CSObjectWrap.SystemCollectionsGenericList_1_SystemInt32_Wrap.__Register);
				translator.DelayWrapLoader(typeof(UnityEngine.Debug), XLua.CSObjectWrap.UnityEngineDebugWrap.__Register);
				translator.DelayWrapLoader(typeof(UnityEngine.Input), XLua.CSObjectWrap.UnityEngineInputWrap.__Register);
				translator.DelayWrapLoader(typeof(UnityEngine.RectTransform), XLua.CSObjectWrap.UnityEngineRectTransformWrap.__Register);
				translator.DelayWrapLoader(typeof(UnityEngine.RectTransformUtility), XLua.CSObjectWrap.UnityEngineRectTransformUtilityWrap.__Register);
				// The UnityEngine.UI controls and layout groups below let Lua scripts build and
				// lay out interface elements without C# glue for each screen.
				translator.DelayWrapLoader(typeof(UnityEngine.UI.ScrollRect), XLua.CSObjectWrap.UnityEngineUIScrollRectWrap.__Register);
				translator.DelayWrapLoader(typeof(UnityEngine.UI.Button), XLua.CSObjectWrap.UnityEngineUIButtonWrap.__Register);
				translator.DelayWrapLoader(typeof(UnityEngine.UI.Image), XLua.CSObjectWrap.UnityEngineUIImageWrap.__Register);
				translator.DelayWrapLoader(typeof(UnityEngine.UI.Text), XLua.CSObjectWrap.UnityEngineUITextWrap.__Register);
				translator.DelayWrapLoader(typeof(UnityEngine.UI.GridLayoutGroup), XLua.CSObjectWrap.UnityEngineUIGridLayoutGroupWrap.__Register);
				translator.DelayWrapLoader(typeof(UnityEngine.UI.HorizontalLayoutGroup), XLua.CSObjectWrap.UnityEngineUIHorizontalLayoutGroupWrap.__Register);
				translator.DelayWrapLoader(typeof(UnityEngine.UI.VerticalLayoutGroup), XLua.CSObjectWrap.UnityEngineUIVerticalLayoutGroupWrap.__Register);
				// From here on the types are the game's own helpers and managers, in the global
				// namespace; their wrap classes share the type name plus the Wrap suffix.
				translator.DelayWrapLoader(typeof(LuaHelper), XLua.CSObjectWrap.LuaHelperWrap.__Register);
				translator.DelayWrapLoader(typeof(EventManager), XLua.CSObjectWrap.EventManagerWrap.__Register);
				translator.DelayWrapLoader(typeof(EventEnum), XLua.CSObjectWrap.EventEnumWrap.__Register);
				translator.DelayWrapLoader(typeof(ResourceManager), XLua.CSObjectWrap.ResourceManagerWrap.__Register);
				translator.DelayWrapLoader(typeof(Debugger), XLua.CSObjectWrap.DebuggerWrap.__Register);
				translator.DelayWrapLoader(typeof(UnityEngine.AssetBundle), XLua.CSObjectWrap.UnityEngineAssetBundleWrap.__Register);
				translator.DelayWrapLoader(typeof(SortingOrderRenderer), XLua.CSObjectWrap.SortingOrderRendererWrap.__Register);
				translator.DelayWrapLoader(typeof(UIEventListener), XLua.CSObjectWrap.UIEventListenerWrap.__Register);
				translator.DelayWrapLoader(typeof(UIButton), XLua.CSObjectWrap.UIButtonWrap.__Register);
				translator.DelayWrapLoader(typeof(ViewManager), XLua.CSObjectWrap.ViewManagerWrap.__Register);
				translator.DelayWrapLoader(typeof(ControlManager), XLua.CSObjectWrap.ControlManagerWrap.__Register);
				translator.DelayWrapLoader(typeof(ModelManager), XLua.CSObjectWrap.ModelManagerWrap.__Register);
				translator.DelayWrapLoader(typeof(ItemInfo), XLua.CSObjectWrap.ItemInfoWrap.__Register);
				translator.DelayWrapLoader(typeof(ItemDeploy), XLua.CSObjectWrap.ItemDeployWrap.__Register);
				translator.DelayWrapLoader(typeof(UIScrollItem), XLua.CSObjectWrap.UIScrollItemWrap.__Register);
				translator.DelayWrapLoader(typeof(UIScrollView), XLua.CSObjectWrap.UIScrollViewWrap.__Register);
				translator.DelayWrapLoader(typeof(UISimpleScrollView), XLua.CSObjectWrap.UISimpleScrollViewWrap.__Register);
				translator.DelayWrapLoader(typeof(UIManager), XLua.CSObjectWrap.UIManagerWrap.__Register);
				translator.DelayWrapLoader(typeof(GotoDoSomethingUtil), XLua.CSObjectWrap.GotoDoSomethingUtilWrap.__Register);
				// As with List<int>, only Dictionary<object, object> is wrapped, so a dictionary
				// with other key or value types cannot use this entry even if its contents are
				// objects.
				translator.DelayWrapLoader(typeof(System.Collections.Generic.Dictionary<object, object>), XLua.CSObjectWrap.SystemCollectionsGenericDictionary_2_SystemObjectSystemObject_Wrap.__Register);
				translator.DelayWrapLoader(typeof(Define), XLua.CSObjectWrap.DefineWrap.__Register);
				// The ProtoBuf.Net and game_common.net_msg types are network message classes;
				// their wrap class names join the namespace parts without dots, so
				// game_common.net_msg.Player maps to game_commonnet_msgPlayerWrap.
				translator.DelayWrapLoader(typeof(ProtoBuf.Net.Msg), XLua.CSObjectWrap.ProtoBufNetMsgWrap.__Register);
				translator.DelayWrapLoader(typeof(ProtoBuf.Net.SyncObject), XLua.CSObjectWrap.ProtoBufNetSyncObjectWrap.__Register);
				translator.DelayWrapLoader(typeof(game_common.net_msg.SyncMap), XLua.CSObjectWrap.game_commonnet_msgSyncMapWrap.__Register);
				translator.DelayWrapLoader(typeof(game_common.net_msg.Player), XLua.CSObjectWrap.game_commonnet_msgPlayerWrap.__Register);
				translator.DelayWrapLoader(typeof(game_common.net_msg.ScenePlayer), XLua.CSObjectWrap.game_commonnet_msgScenePlayerWrap.__Register);
				translator.DelayWrapLoader(typeof(game_common.net_msg.PlayerData), XLua.CSObjectWrap.game_commonnet_msgPlayerDataWrap.__Register);
				translator.DelayWrapLoader(typeof(game_common.net_msg.OtherPlayerInfo), XLua.CSObjectWrap.game_commonnet_msgOtherPlayerInfoWrap.__Register);
				translator.DelayWrapLoader(typeof(game_common.net_msg.SyncSelfPlayerData), XLua.CSObjectWrap.game_commonnet_msgSyncSelfPlayerDataWrap.__Register);
				translator.DelayWrapLoader(typeof(game_common.net_msg.ScenePlayerTeamData), XLua.CSObjectWrap.game_commonnet_msgScenePlayerTeamDataWrap.__Register);
				// Each model type below is registered on its own; sharing a base class or naming
				// pattern gives no extra registration, so a new model must be added here with its
				// own generated wrap.
				translator.DelayWrapLoader(typeof(BagModel), XLua.CSObjectWrap.BagModelWrap.__Register);
				translator.DelayWrapLoader(typeof(SkillLearnModel), XLua.CSObjectWrap.SkillLearnModelWrap.__Register);
				translator.DelayWrapLoader(typeof(GodBookModel), XLua.CSObjectWrap.GodBookModelWrap.__Register);
				translator.DelayWrapLoader(typeof(ShanHaiZhiModel), XLua.CSObjectWrap.ShanHaiZhiModelWrap.__Register);
				translator.DelayWrapLoader(typeof(RuneModel), XLua.CSObjectWrap.RuneModelWrap.__Register);
				translator.DelayWrapLoader(typeof(WingModel), XLua.CSObjectWrap.WingModelWrap.__Register);
				translator.DelayWrapLoader(typeof(MagicWeaponModel), XLua.CSObjectWrap.MagicWeaponModelWrap.__Register);
				translator.DelayWrapLoader(typeof(ArtifactModel), XLua.CSObjectWrap.ArtifactModelWrap.__Register);
				translator.DelayWrapLoader(typeof(MatrixModel), XLua.CSObjectWrap.MatrixModelWrap.__Register);
				translator.DelayWrapLoader(typeof(AbilityStateModel), XLua.CSObjectWrap.AbilityStateModelWrap.__Register);
				translator.DelayWrapLoader(typeof(TransferModel), XLua.CSObjectWrap.TransferModelWrap.__Register);
				translator.DelayWrapLoader(typeof(VeinsModel), XLua.CSObjectWrap.VeinsModelWrap.__Register);
				translator.DelayWrapLoader(typeof(FashionModel), XLua.CSObjectWrap.FashionModelWrap.__Register);
				translator.DelayWrapLoader(typeof(BigDipperModel), XLua.CSObjectWrap.BigDipperModelWrap.__Register);
				translator.DelayWrapLoader(typeof(HolyEquipModel), XLua.CSObjectWrap.HolyEquipModelWrap.__Register);
				translator.DelayWrapLoader(typeof(MarryMainModel), XLua.CSObjectWrap.MarryMainModelWrap.__Register);
				translator.DelayWrapLoader(typeof(WndBase), XLua.CSObjectWrap.WndBaseWrap.__Register);
				translator.DelayWrapLoader(typeof(BaseSubView), XLua.CSObjectWrap.BaseSubViewWrap.__Register);
				// Here the wrap class name does not follow the type's namespace, so when this
				// entry changes, the type argument decides which type is bound, and the wrap name
				// must match the generated class exactly or the code will not compile.
				translator.DelayWrapLoader(typeof(BRIBETEC.UI.PanelBase), XLua.CSObjectWrap.XXXUIPanelBaseWrap.__Register);
				translator.DelayWrapLoader(typeof(MsgRouter), XLua.CSObjectWrap.MsgRouterWrap.__Register);
				// MsgPack.BoxingPacker is exposed so Lua can pack and unpack values through the
				// same packer the C# side uses.
				translator.DelayWrapLoader(typeof(MsgPack.BoxingPacker), XLua.CSObjectWrap.MsgPackBoxingPackerWrap.__Register);
				translator.DelayWrapLoader(typeof(RoleBase), XLua.CSObjectWrap.RoleBaseWrap.__Register);
				translator.DelayWrapLoader(typeof(CommonActivityVo), XLua.CSObjectWrap.CommonActivityVoWrap.__Register);
				// SDK, PluginSDK and the two plugin definition types sit next to each other so Lua
				// can call into platform plugins and read their constants.
				translator.DelayWrapLoader(typeof(SDK), XLua.CSObjectWrap.SDKWrap.__Register);
				translator.DelayWrapLoader(typeof(PluginSDK), XLua.CSObjectWrap.PluginSDKWrap.__Register);
				translator.DelayWrapLoader(typeof(PluginsDefine), XLua.CSObjectWrap.PluginsDefineWrap.__Register);
				translator.DelayWrapLoader(typeof(PluginsDefineExt), XLua.CSObjectWrap.PluginsDefineExtWrap.__Register);
				translator.DelayWrapLoader(typeof(Game.Common.CRC), XLua.CSObjectWrap.GameCommonCRCWrap.__Register);
				
				
				// An interface bridge works in the opposite direction from the loaders: when Lua
				// passes a table where C# expects System.Collections.IEnumerator, the translator
				// calls __Create to wrap the table in a generated class that forwards the
				// interface calls back to Lua. Without it, such a table could not be handed to C#
				// code that takes an enumerator.
				translator.AddInterfaceBridgeCreator(typeof(System.Collections.IEnumerator), XLua.CSObjectWrap.SystemCollectionsIEnumeratorBridge.__Create);
				
				
				
            });
		}
		
		
	}
	
}
