// Stand-in for the Unity engine's camera, 2D physics and rendering components: Camera,
// Physics2D, RaycastHit2D, Collider2D, BoxCollider2D, Renderer, SpriteRenderer, Material, Sprite
// and Animator. Nothing is drawn: these hold the state the scripts read and set.
using System.Linq;

namespace UnityEngine
{
    /// <summary>Orthographic camera looking along +z onto the fixed Screen.</summary>
    public class Camera : Behaviour
    {
        private float fixedAspect;

        public bool orthographic = true;
        public float orthographicSize = 5f;
        public float fieldOfView = 60f;

        /// <summary>The enabled camera tagged MainCamera on an active object.</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Engine.Objects)
                {
                    if (go.tag != "MainCamera" || !go.activeInHierarchy) continue;
                    Camera camera = go.GetComponent<Camera>();
                    if (camera != null && camera.enabled) return camera;
                }
                return null;
            }
        }

        public float aspect
        {
            get { return fixedAspect > 0 ? fixedAspect : (float)Screen.width / Screen.height; }
            set { fixedAspect = value; }
        }

        /// <summary>Screen pixels to world units; z is the distance in front of the camera.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 point)
        {
            Vector3 eye = transform.position;
            float x = eye.x + (point.x / Screen.width - 0.5f) * 2f * orthographicSize * aspect;
            float y = eye.y + (point.y / Screen.height - 0.5f) * 2f * orthographicSize;
            return new Vector3(x, y, eye.z + point.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 point)
        {
            Vector3 eye = transform.position;
            float x = ((point.x - eye.x) / (2f * orthographicSize * aspect) + 0.5f) * Screen.width;
            float y = ((point.y - eye.y) / (2f * orthographicSize) + 0.5f) * Screen.height;
            return new Vector3(x, y, point.z - eye.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 point)
        {
            return new Vector3(point.x / Screen.width, point.y / Screen.height, point.z);
        }

        public Ray ScreenPointToRay(Vector3 point)
        {
            return new Ray(ScreenToWorldPoint(new Vector3(point.x, point.y, 0)), Vector3.forward);
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal bool Contains(Vector2 point)
        {
            Vector3 centre = transform.position;
            return System.Math.Abs(point.x - centre.x) <= size.x / 2 && System.Math.Abs(point.y - centre.y) <= size.y / 2;
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }

        public static implicit operator bool(RaycastHit2D hit)
        {
            return hit.collider != null;
        }
    }

    public static class Physics2D
    {
        /// <summary>
        /// The ray runs along the camera's view, so it meets the boxes that hold the origin point.
        /// Of those, the one drawn lowest (lowest sorting order) is hit.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
        {
            BoxCollider2D hit = Engine.Objects
                .Where(go => go.activeInHierarchy)
                .Select(go => go.GetComponent<BoxCollider2D>())
                .Where(box => box != null && box.enabled && box.Contains(origin))
                .OrderBy(box => box.GetComponent<Renderer>() == null ? 0 : box.GetComponent<Renderer>().sortingOrder)
                .FirstOrDefault();
            return new RaycastHit2D { collider = hit };
        }
    }

    public class Material
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        private Material ownMaterial;

        public bool enabled = true;
        public int sortingOrder;

        public Material material
        {
            get { return ownMaterial ?? (ownMaterial = new Material()); }
            set { ownMaterial = value; }
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class Sprite : Object
    {
        public Sprite(string name)
        {
            this.name = name;
        }
    }

    public class Animator : Behaviour
    {
        public float playbackTime;
    }
}
