// Stand-in for Unity's AssetBundle.LoadAllAssets<T>(): every asset of the bundle that is a T
// (the script layer reads its Lua chunks this way).
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class AssetBundle
    {
        public T[] LoadAllAssets<T>() where T : Object
        {
            var r = new List<T>();
            foreach (Object o in LoadAllAssets())
                if (o is T t) r.Add(t);
            return r.ToArray();
        }
    }
}
