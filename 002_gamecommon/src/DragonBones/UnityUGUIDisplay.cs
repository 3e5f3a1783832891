/*
 * Lets a UGUI Graphic show a mesh built elsewhere. OnPopulateMesh leaves the generated geometry
 * empty, and the mesh in sharedMesh is handed to the CanvasRenderer instead. That hand-off happens
 * in Rebuild at the PreRender stage (skipped while culled) and again in every Update. The texture
 * used is _texture when set, otherwise the material's main texture.
 */
using UnityEngine;
using UnityEngine.UI;

namespace DragonBones
{
    /// <summary>
    /// Support UGUI display with DragonBones by sharing mesh data at runtime.
    /// </summary>
    [RequireComponent(typeof(CanvasRenderer))]
    [RequireComponent(typeof(RectTransform))]
    [ExecuteInEditMode]
    [DisallowMultipleComponent]
    public class UnityUGUIDisplay : MaskableGraphic
    {
        [HideInInspector]
        public Mesh sharedMesh;

        private Texture _texture;

        /// <summary>
        /// 当纹理为空，则使用材质的纹理
        /// </summary>
        /// <value>主纹理</value>
        public override Texture mainTexture
        {
            get
            {
                if (_texture == null)
                {
                    return material.mainTexture;
                }

                return _texture;
            }
        }

        public Texture texture
        {
            get
            {
                return _texture;
            }

            set
            {
                // Only a real change marks the material dirty, so setting the same texture
                // triggers no canvas rebuild.
                if (_texture == value)
                    return;

                _texture = value;
                SetMaterialDirty();
            }
        }

        protected override void OnPopulateMesh(VertexHelper vh)
        {
            // Clearing keeps the Graphic's own quad from being drawn; geometry comes only from
            // sharedMesh.
            vh.Clear();
        }

        public override void Rebuild(CanvasUpdate update)
        {
            base.Rebuild(update);

			if (canvasRenderer.cull)
			{
				return;
			}
			
            if (update == CanvasUpdate.PreRender)
			{
				canvasRenderer.SetMesh(sharedMesh);
			}
        }

        private void Update()
        {
            canvasRenderer.SetMesh(sharedMesh);
        }
    }
}
