// Stand-in for the Unity engine's asset loading: TextAsset, Resources.Load and AssetBundle over one plain
// JSON format (what a built package would hold in binary form).
//
// The plain format:
//   Prefab (a GameObject asset):
//     {"name":"WndX", "active":true, "layer":0,
//      "components":[{"type":"UnityEngine.UI.Text", "fields":{"text":"hi"}}, ...],
//      "children":[ {prefab}, ... ]}
//     "type" is a full type name looked up in every loaded assembly (the game's MonoBehaviours too);
//     "fields" are set by reflection on public or [SerializeField] fields/properties (strings, numbers,
//     bools, enums by name or number, a Vector3 as [x, y, z]; an array as a JSON array, an object a field refers to as a JSON object
//     of its own fields). Every object gets a RectTransform; don't list it. "active"
//     defaults to true, "layer" to 0.
//   Asset bundle file (*.ab, and extensionless bundles such as "filelist"):
//     {"assets":{"<name>":{"text":"..."} | {"bytes":"<base64>"} | {"prefab":{...}} | {"clip":{"samples":n}}, ...}}
//     Asset names match case-insensitively (also by the last path part without extension).
//     "text" and "bytes" give a TextAsset, "prefab" a GameObject, "clip" a silent AudioClip of n samples.
//   Resources.Load(path) looks in each EngineSettings.ResourcesRoots folder for <path>.txt / .bytes /
//     .json (a TextAsset of the file's content) or <path>.prefab (prefab JSON).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public partial class TextAsset : Object
    {
        readonly byte[] _bytes;
        public TextAsset() : this("") { }
        public TextAsset(string text) { _bytes = Encoding.UTF8.GetBytes(text ?? ""); }
        internal TextAsset(byte[] bytes, string name) { _bytes = bytes; this.name = name; }
        public string text => PlainAssets.DecodeText(_bytes);
        public byte[] bytes => _bytes;
        public override string ToString() => text;
    }

    public static partial class Resources
    {
        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
        public static Object Load(string path, Type systemTypeInstance)
        {
            foreach (var root in EngineSettings.ResourcesRoots)
            {
                string basePath = Path.Combine(root, path);
                string prefab = basePath + ".prefab";
                if (File.Exists(prefab) && systemTypeInstance.IsAssignableFrom(typeof(GameObject)))
                    return PlainAssets.ReadPrefab(JsonDocument.Parse(File.ReadAllBytes(prefab)).RootElement);
                if (systemTypeInstance.IsAssignableFrom(typeof(TextAsset)))
                    foreach (var ext in new[] { ".txt", ".bytes", ".json" })
                        if (File.Exists(basePath + ext)) return new TextAsset(File.ReadAllBytes(basePath + ext), Path.GetFileName(path));
            }
            return null;
        }
        public static void UnloadUnusedAssets() { }
        public static void UnloadAsset(Object assetToUnload) { }
    }

    public partial class AssetBundle : Object
    {
        readonly Dictionary<string, JsonElement> _assets = new Dictionary<string, JsonElement>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Object> _loaded = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Reads a bundle file; null (with an error logged) when it is missing or not a bundle.</summary>
        public static AssetBundle LoadFromFile(string path)
        {
            if (!File.Exists(path))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            return LoadFromMemory(File.ReadAllBytes(path), path);
        }
        public static AssetBundle LoadFromMemory(byte[] binary) => LoadFromMemory(binary, "memory");

        internal static AssetBundle LoadFromMemory(byte[] binary, string source)
        {
            try
            {
                var doc = JsonDocument.Parse(binary);
                var ab = new AssetBundle { name = Path.GetFileName(source) };
                foreach (var p in doc.RootElement.GetProperty("assets").EnumerateObject()) ab._assets[p.Name] = p.Value;
                return ab;
            }
            catch (Exception e) when (e is JsonException || e is KeyNotFoundException || e is InvalidOperationException)
            {
                Debug.LogError("Failed to read data for the AssetBundle '" + source + "': " + e.Message);
                return null;
            }
        }

        public Object LoadAsset(string name) => LoadAsset(name, typeof(Object));
        public T LoadAsset<T>(string name) where T : Object => LoadAsset(name, typeof(T)) as T;
        public Object LoadAsset(string name, Type type)
        {
            string key = FindKey(name);
            if (key == null) return null;
            if (!_loaded.TryGetValue(key, out var o)) _loaded[key] = o = PlainAssets.ReadAsset(key, _assets[key]);
            return type.IsInstanceOfType(o) ? o : null;
        }
        public Object[] LoadAllAssets()
        {
            var r = new List<Object>();
            foreach (var k in _assets.Keys) r.Add(LoadAsset(k));
            return r.ToArray();
        }
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects) foreach (var o in _loaded.Values) o._destroyed = true;
            _loaded.Clear();
            _destroyed = true;
        }

        string FindKey(string name)
        {
            if (_assets.ContainsKey(name)) return name;
            foreach (var k in _assets.Keys)
                if (string.Equals(Path.GetFileNameWithoutExtension(k), name, StringComparison.OrdinalIgnoreCase)) return k;
            return null;
        }
    }

    /// <summary>Reads the plain asset format described at the top of this file.</summary>
    public static partial class PlainAssets
    {
        internal static string DecodeText(byte[] b)
        {
            int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
            return Encoding.UTF8.GetString(b, skip, b.Length - skip);
        }

        internal static Object ReadAsset(string name, JsonElement e)
        {
            if (e.TryGetProperty("prefab", out var p)) return ReadPrefab(p);
            if (e.TryGetProperty("text", out var t)) return new TextAsset(Encoding.UTF8.GetBytes(t.GetString()), name);
            if (e.TryGetProperty("bytes", out var b)) return new TextAsset(System.Convert.FromBase64String(b.GetString()), name);
            if (e.TryGetProperty("clip", out var c)) return AudioClip.Create(name, c.GetProperty("samples").GetInt32(), 1, 44100, false);
            throw new InvalidDataException("asset '" + name + "' has no text, bytes or prefab");
        }

        /// <summary>Builds a GameObject asset (outside the scene) from prefab JSON.</summary>
        public static GameObject ReadPrefab(JsonElement e) => ReadObject(e, null);

        static GameObject ReadObject(JsonElement e, Transform parent)
        {
            var go = new GameObject(e.TryGetProperty("name", out var n) ? n.GetString() : "GameObject", true, inScene: false);
            if (e.TryGetProperty("active", out var a)) go._activeSelf = a.GetBoolean();
            if (e.TryGetProperty("layer", out var l)) go.layer = l.GetInt32();
            if (parent != null) go.transform.AttachTo(parent);
            if (e.TryGetProperty("components", out var comps))
                foreach (var c in comps.EnumerateArray())
                {
                    string typeName = c.GetProperty("type").GetString();
                    var type = FindType(typeName) ?? throw new TypeLoadException("prefab component type not found: " + typeName);
                    var comp = typeof(Transform).IsAssignableFrom(type) ? go.transform : (Component)Activator.CreateInstance(type, true);
                    if (!(comp is Transform)) go.AttachComponent(comp);
                    if (c.TryGetProperty("fields", out var fields)) SetFields(comp, fields);
                }
            if (e.TryGetProperty("children", out var children))
                foreach (var ch in children.EnumerateArray()) ReadObject(ch, go.transform);
            return go;
        }

        /// <summary>The type in the latest loaded assembly that holds it: the game's assembly the plugins layer loaded
        /// comes after any earlier copy of it.</summary>
        public static Type FindType(string fullName)
        {
            var assemblies = AppDomain.CurrentDomain.GetAssemblies();
            for (int i = assemblies.Length - 1; i >= 0; i--)
                if (assemblies[i].GetType(fullName, false) is Type t) return t;
            return null;
        }

        static void SetFields(object target, JsonElement fields)
        {
            var type = target.GetType();
            foreach (var p in fields.EnumerateObject())
            {
                const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
                var prop = type.GetProperty(p.Name, all);
                if (prop != null && prop.CanWrite && (prop.SetMethod.IsPublic || prop.GetCustomAttribute<SerializeField>() != null))
                {
                    prop.SetValue(target, Convert(p.Value, prop.PropertyType));
                    continue;
                }
                FieldInfo field = null;
                for (var t = type; t != null && field == null; t = t.BaseType)
                    field = t.GetField(p.Name, all | BindingFlags.DeclaredOnly);
                if (field == null || !(field.IsPublic || field.GetCustomAttribute<SerializeField>() != null))
                    throw new MissingMemberException(type.FullName, p.Name);
                field.SetValue(target, Convert(p.Value, field.FieldType));
            }
        }

        static object Convert(JsonElement v, Type t)
        {
            if (t == typeof(string)) return v.ValueKind == JsonValueKind.Null ? null : v.ToString();
            if (t == typeof(bool)) return v.GetBoolean();
            if (t.IsEnum) return v.ValueKind == JsonValueKind.String ? Enum.Parse(t, v.GetString(), true) : Enum.ToObject(t, v.GetInt64());
            if (t.IsPrimitive) return System.Convert.ChangeType(v.GetDouble(), t, CultureInfo.InvariantCulture);
            if (t == typeof(Vector3)) return new Vector3(v[0].GetSingle(), v[1].GetSingle(), v[2].GetSingle());
            if (t.IsArray && v.ValueKind == JsonValueKind.Array)
            {
                var items = new List<JsonElement>(v.EnumerateArray());
                var array = Array.CreateInstance(t.GetElementType(), items.Count);
                for (int i = 0; i < items.Count; i++) array.SetValue(Convert(items[i], t.GetElementType()), i);
                return array;
            }
            // An object the field refers to (an Animator's controller with its clips …), described in place.
            if (t.IsClass && v.ValueKind == JsonValueKind.Object)
            {
                object o = Activator.CreateInstance(t, true);
                SetFields(o, v);
                return o;
            }
            throw new NotSupportedException("prefab field of type " + t.FullName);
        }
    }
}
