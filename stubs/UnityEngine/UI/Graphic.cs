// Stand-in for the Unity engine (UnityEngine.UI.Graphic): the base of the drawn UI elements; holds colour, material and raycast flag, builds no mesh.
using UnityEngine.EventSystems;

namespace UnityEngine.UI {
    public abstract class Graphic : UIBehaviour {
        // What material returns while none is assigned, shared by every graphic as Unity's default UI
        // material is.
        private static Material s_DefaultGraphicMaterial;

        [SerializeField]
        private Material m_Material;

        [SerializeField]
        private Color m_Color = Color.white;

        [SerializeField]
        private bool m_RaycastTarget = true;

        public virtual Color color {
            get { return m_Color; }
            set {
                if (m_Color == value) {
                    return;
                }
                m_Color = value;
                SetVerticesDirty();
            }
        }

        public virtual Material material {
            get {
                if (m_Material != null) {
                    return m_Material;
                }
                if (s_DefaultGraphicMaterial == null) {
                    s_DefaultGraphicMaterial = new Material();
                    s_DefaultGraphicMaterial.name = "Default UI Material";
                }
                return s_DefaultGraphicMaterial;
            }
            set { m_Material = value; }
        }

        public virtual bool raycastTarget {
            get { return m_RaycastTarget; }
            set { m_RaycastTarget = value; }
        }

        // Unity rebuilds the mesh when a graphic is enabled.
        protected override void OnEnable() {
            base.OnEnable();
            SetVerticesDirty();
        }

        // Marks the mesh for a rebuild. No mesh is built here; subclasses that override it still run at
        // every change of what the mesh would show, as in Unity.
        public virtual void SetVerticesDirty() {
        }
    }
}
