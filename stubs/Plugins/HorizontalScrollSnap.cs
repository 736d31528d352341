// Stand-in for Unity UI Extensions' HorizontalScrollSnap: the page positions of a horizontally paged container.
using UnityEngine;

namespace UnityEngine.UI.Extensions
{
    public class HorizontalScrollSnap : MonoBehaviour
    {
        // The container whose children are the pages, side by side.
        public Transform ScreensContainer;
        // Page width used when the pages don't tell it.
        public float pageWidth = 1280f;

        // PositionsLevels[i]: the container localPosition that shows page i (page i sits at i * page width).
        public Vector3[] PositionsLevels
        {
            get
            {
                int pages = ScreensContainer == null ? 0 : ScreensContainer.childCount;
                float width = PageWidth();
                Vector3 at = ScreensContainer == null ? Vector3.zero : ScreensContainer.localPosition;
                Vector3[] positions = new Vector3[pages];
                for (int i = 0; i < pages; i++) positions[i] = new Vector3(-i * width, at.y, at.z);
                return positions;
            }
        }

        // From the spacing of the first two pages, else the first page's width, else pageWidth.
        float PageWidth()
        {
            if (ScreensContainer != null && ScreensContainer.childCount >= 2)
            {
                float d = ScreensContainer.GetChild(1).localPosition.x - ScreensContainer.GetChild(0).localPosition.x;
                if (d > 0f) return d;
            }
            if (ScreensContainer != null && ScreensContainer.childCount >= 1)
            {
                RectTransform page = ScreensContainer.GetChild(0) as RectTransform;
                if (page != null && page.sizeDelta.x > 0f) return page.sizeDelta.x;
            }
            return pageWidth;
        }
    }
}
