// Stand-in for the Unity engine's asynchronous loads (AsyncOperation, AssetBundleCreateRequest,
// AssetBundleRequest): the stand-in's bundles load at once, so the request is done when made and a
// coroutine that yields it goes on at the next frame.
namespace UnityEngine
{
    public partial class AsyncOperation : YieldInstruction
    {
        public float progress => 1f;
    }

    public partial class AssetBundleCreateRequest : AsyncOperation
    {
        public AssetBundle assetBundle { get; internal set; }
    }

    public partial class AssetBundleRequest : AsyncOperation
    {
        public Object[] allAssets { get; internal set; } = new Object[0];
    }

    public partial class AssetBundle
    {
        public static AssetBundleCreateRequest LoadFromFileAsync(string path) => new AssetBundleCreateRequest { assetBundle = LoadFromFile(path) };
        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary) => new AssetBundleCreateRequest { assetBundle = LoadFromMemory(binary) };
        public AssetBundleRequest LoadAllAssetsAsync() => new AssetBundleRequest { allAssets = LoadAllAssets() };
    }
}
