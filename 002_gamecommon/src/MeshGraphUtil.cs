/*
 * Builds Unity meshes in the XZ plane: a sector fanned around +Z, rectangles and a widened
 * polyline, plus helpers that wrap a mesh in a new GameObject with MeshFilter, MeshRenderer and
 * the given material. Create methods name the mesh and pass it to the matching Update method. The
 * Update method replaces vertices, UVs and triangles, so an existing mesh can be reshaped in
 * place. The GameObject helpers hand MeshFilter.mesh to these builders.
 */
using System.Collections.Generic;
using UnityEngine;

public class MeshGraphUtil {
    /// <summary>
    /// 创建一个扇形的GameObject
    /// </summary>
    public static GameObject CreateSectorGameObject(float radius, float angle, float stepAngle, Material material) {
        GameObject go = new GameObject("fan");
        var mf = go.AddComponent<MeshFilter>();
        var mr = go.AddComponent<MeshRenderer>();
        // CreateSectorMesh takes (angle, radius).
        CreateSectorMesh(mf.mesh, angle, radius, stepAngle);
        go.GetComponent<Renderer>().material = material;
        return go;
    }

    /// <summary>
    /// 创建扇形mesh
    /// </summary>
    public static Mesh CreateSectorMesh(Mesh mesh, float angle, float radius, float stepAngle = 5f, float uvr = 1f) {
        if (mesh == null) {
            mesh = new Mesh();
        }
        mesh.name = "FanMesh";
        UpdateSectorMesh(mesh, angle, radius, stepAngle, uvr);
        return mesh;
    }

    public static void UpdateSectorMesh(Mesh mesh, float angle, float radius, float stepAngle = 5f, float uvr = 1f) {
        // The sign of angle is dropped and the angle is capped at 360, and a step larger than the
        // angle is shrunk to it. stepAngle must be above zero for a nonzero angle, or current
        // never reaches the end and the loop does not finish.
        angle = Mathf.Abs(angle);
        angle = Mathf.Clamp(angle, -360, 360);

        if (angle < stepAngle) {
            stepAngle = angle;
        }

        var vertices = new List<Vector3>();
        var uvs = new List<Vector2>();
        Quaternion quaternion = new Quaternion();

        vertices.Add(Vector3.zero);
        uvs.Add(RegetUV(Vector2.zero));
        // Rotating (0,0,radius) by a Y angle c gives (radius·sin c, 0, radius·cos c), so positive
        // angles lean toward +X. The UV vector of length 0.5·uvr is rotated the same way, so uvr 1
        // keeps the arc inside the unit UV square around the apex UV (0.5,0.5).
        Vector3 vertextDir = new Vector3(0.0f, 0f, radius);
        Vector3 uvDir = new Vector3(0f, 0f, 0.5f * uvr);

        float a = angle / 2.0f;
        //防止出现拖尾
        float current = a;
        //从右往左开始，先增加顶点
        bool isFinish = false;
        // The last step is clamped to exactly -angle/2 so the far edge lands on the sector
        // boundary. Example: angle 100 and step 30 give 50, 20, -10, -40, then -70 clamped to -50,
        // which makes 5 arc vertices plus the apex.
        do {
            if (current <= -angle / 2f) {
                current = -angle / 2f;
                isFinish = true;
            }
            quaternion.eulerAngles = new Vector3(0.0f, current, 0.0f);
            var tempV = quaternion * vertextDir;
            var tempUV = quaternion * uvDir;
            var uv = new Vector2(tempUV.x, tempUV.z);
            vertices.Add(tempV);
            uvs.Add(RegetUV(uv));

            current -= stepAngle;
        } while (!isFinish);

        mesh.vertices = vertices.ToArray();

        mesh.uv = uvs.ToArray(); //如果没有这一行贴图是没有的

        mesh.triangles = GetSectorTriangles(uvs.Count);
    }

    private static Vector2 RegetUV(Vector2 uv) {
        uv += new Vector2(0.5f, 0.5f);
        return uv;
    }

    /// <param name="vNum">扇形点的总数</param>
    private static int[] GetSectorTriangles(int vNum) {
        // Builds a fan of vNum-2 triangles (0, i+2, i+1), clockwise seen from +Y, which is the
        // side Unity renders as the front. A zero angle gives two vertices and no triangles.
        int triangleNum = vNum - 2;
        int[] triangles = new int[3 * triangleNum];
        int index = 0;
        for (int i = 0; i < triangleNum; i++) {
            triangles[3 * i] = 0;
            triangles[3 * i + 1] = i + 2;
            triangles[3 * i + 2] = i + 1;
            index += 3;
        }
        return triangles;
    }

    /// <summary>
    /// 创建一个矩形的GameObject
    /// </summary>
    public static GameObject CreateRectangleGameObject(float width, float height, Material material) {
        GameObject go = new GameObject("rectangle");
        var mf = go.AddComponent<MeshFilter>();
        var mr = go.AddComponent<MeshRenderer>();
        CreateRectangleMesh(mf.mesh, width, height);
        go.GetComponent<Renderer>().material = material;
        return go;
    }

    /// <summary>
    /// 创建矩形Mesh
    /// </summary>
    public static Mesh CreateRectangleMesh(Mesh mesh, float width, float height) {
        if (mesh == null) {
            mesh = new Mesh();
        }
        mesh.name = "rectangleMesh";

        UpdateRectMesh(mesh, width, height);
        return mesh;
    }

    public static void UpdateRectMesh(Mesh mesh, float width, float height) {
        var vertices = new Vector3[4];
        // The rectangle runs from z=0 to z=height, centred on x, with UV corners matching its
        // vertex corners; both triangles are clockwise seen from +Y.
        vertices[0] = new Vector3(-width / 2, 0, 0);
        vertices[1] = new Vector3(width / 2, 0, 0);
        vertices[2] = new Vector3(-width / 2, 0, height);
        vertices[3] = new Vector3(width / 2, 0, height);
        mesh.vertices = vertices;
        var uv = new Vector2[4];
        uv[0] = new Vector2(0, 0);
        uv[1] = new Vector2(1, 0);
        uv[2] = new Vector2(0, 1);
        uv[3] = new Vector2(1, 1);
        mesh.uv = uv;
        mesh.triangles = new int[] { 0, 3, 1, 0, 2, 3 };
    }

    public static Mesh CreateRectangleMesh(float width, float height, float offsetW, float offsetH) {
        // Always creates a new mesh: a width by height rectangle centred on (offsetW, 0, offsetH).
        var mesh = new Mesh();
        mesh.name = "rectangleMesh";

        var vertices = new Vector3[4];
        vertices[0] = new Vector3(-width / 2 + offsetW, 0, -height / 2 + offsetH);
        vertices[1] = new Vector3(width / 2 + offsetW, 0, -height / 2 + offsetH);
        vertices[2] = new Vector3(-width / 2 + offsetW, 0, height / 2 + offsetH);
        vertices[3] = new Vector3(width / 2 + offsetW, 0, height / 2 + offsetH);
        mesh.vertices = vertices;
        var uv = new Vector2[4];
        uv[0] = new Vector2(0, 0);
        uv[1] = new Vector2(1, 0);
        uv[2] = new Vector2(0, 1);
        uv[3] = new Vector2(1, 1);
        mesh.uv = uv;
        mesh.triangles = new int[] { 0, 1, 3, 0, 3, 2 };
        return mesh;
    }

    /// <summary>
    /// 创建带宽度的线GameObject
    /// </summary>
    public static GameObject CreateLineGameObject(Vector3 startPos, Vector3 endPos, float width, Material material) {
        GameObject go = new GameObject("line");
        // The object sits at startPos looking toward endPos, and the rectangle runs from local z=0
        // to the segment length, so it spans exactly start to end with width as its full width.
        Vector3 forword = endPos - startPos;
        Quaternion qua = new Quaternion();
        qua.SetLookRotation(forword.normalized, Vector3.up);
        go.transform.rotation = qua;
        go.transform.position = startPos;
        var mf = go.AddComponent<MeshFilter>();
        var mr = go.AddComponent<MeshRenderer>();
        CreateRectangleMesh(mf.mesh, width, forword.magnitude);
        go.GetComponent<Renderer>().material = material;
        return go;
    }

    /// <summary>
    /// 带宽度的线Mesh
    /// </summary>
    public static Mesh CreateLineMesh(Mesh mesh, float width, List<Vector3> list) {
        if (mesh == null) {
            mesh = new Mesh();
        }
        mesh.name = "LineMesh";
        UpdateLineMesh(mesh, width, list);
        return mesh;
    }

    /// <summary>
    /// 带宽的线Mesh
    /// </summary>
    public static void UpdateLineMesh(Mesh mesh, float width, List<Vector3> list) {
        // Each point gets a left and a right vertex offset by width along its outgoing segment
        // direction rotated 90 degrees about Y, so the strip is 2·width wide. The last point
        // reuses the final segment's direction. UV v alternates between 0 and 1 per point, so the
        // texture repeats once per segment. At least two points are needed: with one the loop
        // never runs, and with none the triangle array length is negative and the allocation
        // throws.
        var vertices = new Vector3[list.Count * 2];
        var uv = new Vector2[list.Count * 2];
        var triangles = new int[(list.Count - 1) * 6];

        for (int i = 0, length = list.Count - 1; i < length; ++i) {
            var p1 = list[i];
            var p2 = list[i + 1];

            Vector3 forward = (p2 - p1).normalized;
            Vector3 right = Quaternion.Euler(0, 90, 0) * forward;

            Vector3 p1_0 = p1 + right * width * -1;
            Vector3 p1_1 = p1 + right * width;
            vertices[i * 2] = p1_0;
            vertices[i * 2 + 1] = p1_1;
            uv[i * 2] = i % 2 == 0 ? new Vector2(0, 0) : new Vector2(0, 1);
            uv[i * 2 + 1] = i % 2 == 0 ? new Vector2(1, 0) : new Vector2(1, 1);

            if (i == list.Count - 2)//如果是0-1后个点要生成新的点不然交点方向不对
            {
                Vector3 p2_0 = p2 + right * width * -1;
                Vector3 p2_1 = p2 + right * width;
                vertices[i * 2 + 2] = p2_0;
                vertices[i * 2 + 3] = p2_1;
                uv[i * 2 + 2] = i % 2 != 0 ? new Vector2(0, 0) : new Vector2(0, 1);
                uv[i * 2 + 3] = i % 2 != 0 ? new Vector2(1, 0) : new Vector2(1, 1);
            }

            // Segment i turns vertex pairs i and i+1 into two triangles, (2i, 2i+3, 2i+1) and (2i,
            // 2i+2, 2i+3).
            triangles[i * 6] = i * 2;
            triangles[i * 6 + 1] = 3 + i * 2;
            triangles[i * 6 + 2] = 1 + i * 2;
            triangles[i * 6 + 3] = i * 2;
            triangles[i * 6 + 4] = 2 + i * 2;
            triangles[i * 6 + 5] = 3 + i * 2;
        }
        mesh.vertices = vertices;
        mesh.uv = uv;
        mesh.triangles = triangles;
    }
}
