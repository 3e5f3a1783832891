// Stand-in for the life-cycle methods of UnityEngine.EventSystems.UIBehaviour: virtual, so that UI
// components written on top of it override them; the engine loop calls them by name.
namespace UnityEngine.EventSystems
{
    public partial class UIBehaviour
    {
        protected virtual void Awake() { }
        protected virtual void OnEnable() { }
        protected virtual void Start() { }
        protected virtual void OnDisable() { }
        protected virtual void OnDestroy() { }
    }
}
