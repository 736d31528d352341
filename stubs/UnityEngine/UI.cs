// Stand-in for Unity's UI (UnityEngine.UI Text, Image, RawImage, Button; Canvas, CanvasGroup, CanvasRenderer) (engine not available here).
using UnityEngine.Events;

namespace UnityEngine
{
    public sealed class CanvasRenderer : Component { }

    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
        public int sortingOrder { get; set; }
    }

    // alpha, interactable and blocksRaycasts; a group that is not interactable makes the buttons under it not interactable.
    public sealed class CanvasGroup : Behaviour
    {
        float alphaField = 1f;
        public float alpha { get { return alphaField; } set { alphaField = Mathf.Clamp01(value); } }
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
        public bool ignoreParentGroups { get; set; }
    }
}

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    [RequireComponent(typeof(CanvasRenderer))]
    public abstract class Graphic : MonoBehaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public sealed class Text : Graphic
    {
        string textField = string.Empty;
        public string text { get { return textField; } set { textField = value ?? string.Empty; } }
        public Font font { get; set; }
        public int fontSize { get; set; } = 14;
        public float lineSpacing { get; set; } = 1f;
        public int resizeTextMaxSize { get; set; } = 40;
        public override string ToString() { return text; }
    }

    public sealed class Image : Graphic
    {
        public enum Type { Simple = 0, Sliced = 1, Tiled = 2, Filled = 3 }

        float fillAmountField = 1f;
        public Sprite sprite { get; set; }
        public Type type { get; set; }
        // Clamped to 0..1 as in Unity.
        public float fillAmount { get { return fillAmountField; } set { fillAmountField = Mathf.Clamp01(value); } }
    }

    public sealed class RawImage : Graphic
    {
        public Texture texture { get; set; }
    }

    public class Selectable : MonoBehaviour
    {
        public bool interactable { get; set; } = true;

        // Interactable itself and not under an enabled CanvasGroup that turns interaction off.
        public bool IsInteractable()
        {
            if (!interactable) return false;
            for (Transform t = transform; t != null; t = t.parent)
                foreach (CanvasGroup g in t.GetComponents<CanvasGroup>())
                {
                    if (!g.enabled) continue;
                    if (!g.interactable) return false;
                    if (g.ignoreParentGroups) return true;
                }
            return true;
        }
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }

        ButtonClickedEvent onClickField = new ButtonClickedEvent();
        public ButtonClickedEvent onClick { get { return onClickField; } set { onClickField = value; } }

        // Harness: a press by the player. Runs onClick only when the button is enabled, active in the hierarchy
        // and interactable; true when it ran. An exception in a listener is logged.
        public bool Press()
        {
            if (!isActiveAndEnabled || !IsInteractable()) return false;
            try { onClickField.Invoke(); }
            catch (System.Exception e) { PlayerLoop.LogException(e); }
            return true;
        }
    }
}
