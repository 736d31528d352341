// Stand-in for Unity's orthographic Camera and the fixed Screen (1280 x 720) (engine not available here).
using System.Linq;

namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
    }

    // An orthographic camera looking down +z, unrotated: the screen's centre is the camera's x/y,
    // and half the screen's height is orthographicSize world units.
    public sealed class Camera : Behaviour
    {
        public bool orthographic { get; set; } = true;
        public float orthographicSize { get; set; } = 5f;
        public float nearClipPlane { get; set; } = 0.3f;

        // The first enabled camera tagged "MainCamera" on an active object.
        public static Camera main
        {
            get
            {
                return PlayerLoop.Objects.Where(g => g.tag == "MainCamera" && g.activeInHierarchy)
                    .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
            }
        }

        float UnitsPerPixel { get { return orthographicSize * 2f / Screen.height; } }

        // z of the result: the camera's z plus the given distance (as Unity's orthographic camera).
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * UnitsPerPixel, c.y + (p.y - Screen.height / 2f) * UnitsPerPixel, c.z + p.z);
        }
        // Harness (the host's "tap NAME"): the screen point of a world point; z is the distance in front of the camera.
        public Vector3 WorldToScreenPoint(Vector3 w)
        {
            Vector3 c = transform.position;
            return new Vector3((w.x - c.x) / UnitsPerPixel + Screen.width / 2f, (w.y - c.y) / UnitsPerPixel + Screen.height / 2f, w.z - c.z);
        }
        public Vector3 WorldToViewportPoint(Vector3 w)
        {
            Vector3 s = WorldToScreenPoint(w);
            return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z);
        }
        public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, nearClipPlane)), Vector3.forward); }
    }
}
