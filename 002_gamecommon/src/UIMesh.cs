/*
 * Builds a filled polygon mesh as its own GameObject on layer 5, with its own Canvas, MeshRenderer
 * and a UI/Default material, and loads its texture asynchronously by bundle name. Each entry of
 * values becomes one spoke whose length is value times size, spread evenly around the centre
 * starting at offsetAngle. Build can run again to reshape the polygon: it keeps the GameObject and
 * material but replaces the mesh. After Dispose, SetPos and SetScale do nothing until Build runs
 * again.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 自定义多边形UI
/// </summary>
public class UIMesh
{
    private GameObject go;
    private RectTransform rt;
    private Material mat;
    private Mesh mesh;

    public static UIMesh CreateUIMesh(string goName, float[] values, float size, string bundleName, float offsetAngle = 0,Transform root = null)
    {
        UIMesh uiMesh = new UIMesh();
        uiMesh.Build(goName, values, size, bundleName, offsetAngle,root);
        return uiMesh;
    }

    /// <summary>
    /// 获取贴图
    /// </summary>
    /// <param name="mr"></param>
    /// <param name="bundleName"></param>
    private static void GetTexture(MeshRenderer mr, string bundleName)
    {
        System.Action<Object, string> funciton = null;


        // The texture arrives later in this callback, so the captured renderer is checked again in
        // case it was destroyed while loading.
        funciton = (obj, path) =>
        {
            Texture texture = obj as Texture;

            if (texture == null)
            {
                Log.LogError("不存在路径为" + bundleName + "的资源");
                return;
            }

            if (mr != null)
            {
                mr.material.SetTexture("_MainTex", texture);
            }
            else
            {
                Log.LogError("路径为" + bundleName + "的图片要复制的UI资源为空");
            }

        };
        ResourceManager.LoadAsset(bundleName, funciton, "");
    }

    /// <summary>
    /// 构建多边形UI
    /// </summary>
    /// <param name="goName">go名称</param>
    /// <param name="values">0-1的float数组</param>
    /// <param name="size">最大值</param>
    /// <param name="bundleName">assetbundle名称</param>
    public void Build(string goName, float[] values, float size, string bundleName, float offsetAngle = 0,Transform root = null)
    {
        
        if (go == null)
        {
            go = new GameObject(goName);
            Util.ChangeLayer(go, 5, true);
            go.AddComponent<Canvas>();
            rt = go.transform as RectTransform;
        }
        SortingOrderRenderer sortingOrderRenderer = UGUITools.AddMissingComponent<SortingOrderRenderer>(go);
        sortingOrderRenderer._forceRebuildAll = true;
        MeshRenderer rend = UGUITools.AddMissingComponent<MeshRenderer>(go);
        MeshFilter filter = UGUITools.AddMissingComponent<MeshFilter>(go);

        // The material is created once and reused by later Build calls; only its name is
        // refreshed.
        if (mat == null)
        {
            mat = new Material(Shader.Find("UI/Default"));
            rend.material = mat;
        }
        mat.name = goName;

        if (mesh == null)
        {
            mesh = new Mesh();
            filter.mesh = mesh;
        }
        else
        {
            // The previous mesh is destroyed before a new one is assigned, so repeated Build calls
            // do not pile up mesh objects.
            Object.DestroyObject(mesh);
            mesh = new Mesh();
            filter.mesh = mesh;
        }
        mesh.name = goName;

        GetTexture(rend, bundleName);
        rt.SetParent(root);
        go.transform.localPosition = Vector3.zero;

        // This fixed double scale is applied on every Build and overrides any earlier SetScale.
        go.transform.localScale = Vector3.one * 2;
        List<Vector3> vectices = new List<Vector3>();
        List<Vector2> uvs = new List<Vector2>();
        Vector3 v3;
        Vector2 v2;
        int cnt = values.Length;
        Quaternion q = new Quaternion();
        q.eulerAngles = new Vector3(0, 0, offsetAngle);

        v3 = Vector3.zero;
        // Vertex 0 is the centre, and getUv maps it to (0.5, 0.5), the middle of the texture.
        v2 = getUv(Vector3.zero);

        vectices.Add(v3);
        uvs.Add(v2);
        // Example: 5 values give 72 degrees between spokes; with offsetAngle 0, value 0.8 and size
        // 100, spoke 1 is (0, 80, 0) rotated 72 degrees about Z.
        float angle = 360f/cnt;
        for (int i = 0, len = cnt; i < len; ++i)
        {
            q.eulerAngles = new Vector3(0, 0, offsetAngle + angle * i);
            Vector3 tmp = new Vector3(0, values[i] * size, 0);
            // UVs use a fixed radius of 0.5 whatever the value, so each spoke's full texture
            // sector is squeezed into the shorter spoke rather than cropped.
            Vector3 uvTmp = new Vector3(0, 0.5f * 1, 0);
            

            v3 = q * tmp + Vector3.zero;
            v2 = getUv(q * uvTmp);

            vectices.Add(v3);
            uvs.Add(v2);
        }

        mesh.vertices = vectices.ToArray();
        mesh.uv = uvs.ToArray();

        // Triangle fan with one triangle per spoke, wound as (0, i+2, i+1); the last one wraps
        // back to rim vertex 1. Example for 3 values: (0,2,1), (0,3,2), (0,1,3).
        int[] triangles = new int[3 * cnt];

        for (int i = 0; i < cnt; i++)
        {
            if (i != cnt - 1)
            {
                triangles[3 * i] = 0;
                triangles[3 * i + 1] = i + 2;           
                triangles[3 * i + 2] = i + 1;              
            }
            else
            {

                triangles[3 * i] = 0;
                triangles[3 * i + 1] = 1;
                triangles[3 * i + 2] = i + 1;
                

            }
        }
        mesh.triangles = triangles;


    }

    /// <summary>
    /// 设置位置
    /// </summary>
    /// <param name="posX"></param>
    /// <param name="posY"></param>
    public void SetPos(float posX, float posY)
    {
        if (rt != null)
        {
            rt.anchoredPosition = new Vector2(posX, posY);
        }
    }

    /// <summary>
    /// 设置缩放
    /// </summary>
    /// <param name="scale"></param>
    public void SetScale(Vector3 scale)
    {
        if (rt != null)
        {
            rt.localScale = scale;
        }
    }

    private Vector2 getUv(Vector3 v3)
    {
        // Maps a point in the -0.5..0.5 range to 0..1 UV space; z is dropped.
        return new Vector2(v3.x + 0.5f, v3.y + 0.5f);
    }


    /// <summary>
    /// Needs a prior Build, since go is used directly; all references are nulled afterwards.
    /// </summary>
    public void Dispose()
    {
        go.SetActive(false);
        Object.DestroyObject(mat);
        Object.DestroyObject(mesh);

        GameObject.Destroy(go);
        mat = null;
        mesh = null;
        go = null;
        rt = null;
    }


}
