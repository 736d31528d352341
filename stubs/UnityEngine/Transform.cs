// Stand-in for Unity's Transform and RectTransform: hierarchy, local and world position/rotation/scale (engine not available here).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform parentField;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 localPositionField;
        Quaternion localRotationField = Quaternion.identity;
        Vector3 localScaleField = Vector3.one;

        internal void CopyLocalFrom(Transform o)
        {
            localPositionField = o.localPositionField;
            localRotationField = o.localRotationField;
            localScaleField = o.localScaleField;
        }

        public Vector3 localPosition { get { return localPositionField; } set { localPositionField = value; } }
        public Vector3 localScale { get { return localScaleField; } set { localScaleField = value; } }

        public Vector3 position
        {
            get { return parentField == null ? localPositionField : parentField.TransformPoint(localPositionField); }
            set { localPositionField = parentField == null ? value : parentField.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return parentField == null ? localRotationField : parentField.rotation * localRotationField; }
            set { localRotationField = parentField == null ? value : Quaternion.Inverse(parentField.rotation) * value; }
        }
        /// <summary>
        /// World scale here is the per-axis product of the local scales up the chain, ignoring
        /// rotation; Unity derives lossyScale from the world matrix, so the two differ under
        /// rotated parents with uneven scale.
        /// </summary>
        public Vector3 lossyScale { get { return parentField == null ? localScaleField : Vector3.Scale(parentField.lossyScale, localScaleField); } }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 local = localPositionField + localRotationField * Vector3.Scale(localScaleField, p);
            return parentField == null ? local : parentField.TransformPoint(local);
        }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 q = parentField == null ? p : parentField.InverseTransformPoint(p);
            Vector3 v = Quaternion.Inverse(localRotationField) * (q - localPositionField);
            return new Vector3(Div(v.x, localScaleField.x), Div(v.y, localScaleField.y), Div(v.z, localScaleField.z));
        }
        static float Div(float a, float b) { return b == 0f ? 0f : a / b; }

        // ---- hierarchy ----
        public Transform parent { get { return parentField; } set { SetParent(value, true); } }
        public Transform root { get { Transform t = this; while (t.parentField != null) t = t.parentField; return t; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        public bool IsChildOf(Transform p) { for (Transform t = this; t != null; t = t.parentField) if (t == p) return true; return false; }

        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == parentField) return;
            if (p != null && p.IsChildOf(this)) { Debug.LogError("SetParent: a transform can't be its own ancestor"); return; }
            GameObject go = gameObject;
            bool wasActive = go.activeInHierarchy;
            Vector3 wp = position, ws = lossyScale;
            Quaternion wr = rotation;
            if (parentField != null) parentField.children.Remove(this);
            parentField = p;
            if (p != null) p.children.Add(this);
            if (worldPositionStays)
            {
                position = wp;
                rotation = wr;
                Vector3 ps = p == null ? Vector3.one : p.lossyScale;
                localScaleField = new Vector3(Div(ws.x, ps.x), Div(ws.y, ps.y), Div(ws.z, ps.z));
            }
            bool nowActive = go.activeInHierarchy;
            if (wasActive != nowActive) PlayerLoop.ActiveChanged(go, nowActive);
        }

        // "A/B/C": a descendant by names (inactive ones too); null when absent.
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = null;
                foreach (Transform c in t.children) if (c.gameObject.name == part) { next = c; break; }
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
    }

    // A Transform for UI objects; anchoredPosition is the local x/y (anchors meeting at the parent's centre).
    public class RectTransform : Transform
    {
        public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
        /// <summary>
        /// sizeDelta is only stored here and affects neither position nor anything else, whereas in
        /// Unity it sets the size of the rect relative to its anchors.
        /// </summary>
        public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);

        public Vector2 anchoredPosition
        {
            get { return localPosition; }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }
    }
}
