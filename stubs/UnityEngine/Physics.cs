// A plain stand-in for the Unity engine, written from what src/ calls: camera, plain physics, rendering.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    // Orthographic along its own axes: orthographicSize world units from the screen's centre to its top.
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera main
        {
            get { return Engine.objects.Where(o => o && o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c && c.enabled); }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unit = 2 * orthographicSize / Screen.height;
            return transform.position + transform.right * ((position.x - Screen.width / 2f) * unit)
                + transform.up * ((position.y - Screen.height / 2f) * unit) + transform.forward * position.z;
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, 0)), transform.forward);
        }
    }

    public enum ForceMode
    {
        VelocityChange
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;

        // Only VelocityChange is asked for: the force is added to the velocity.
        public void AddForce(Vector3 force, ForceMode mode)
        {
            velocity = velocity + force;
        }
    }

    // A box at its transform, sized by localScale.
    public class Collider : Component
    {
        public bool enabled = true;

        /// <summary>
        /// The box keeps to the world axes whatever the rotation, unlike Unity, where a collider's
        /// shape turns with its transform.
        /// </summary>
        internal bool Hit(Ray ray)
        {
            Vector3 c = transform.position;
            Vector3 h = transform.localScale * 0.5f;
            float near = float.MinValue;
            float far = float.MaxValue;
            float[] o = { ray.origin.x, ray.origin.y, ray.origin.z };
            float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] lo = { c.x - Math.Abs(h.x), c.y - Math.Abs(h.y), c.z - Math.Abs(h.z) };
            float[] hi = { c.x + Math.Abs(h.x), c.y + Math.Abs(h.y), c.z + Math.Abs(h.z) };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-6f)
                {
                    if (o[i] < lo[i] || o[i] > hi[i])
                    {
                        return false;
                    }
                    continue;
                }
                float t1 = (lo[i] - o[i]) / d[i];
                float t2 = (hi[i] - o[i]) / d[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            return near <= far && far >= 0;
        }
    }

    public class CharacterController : Collider
    {
        // No ground here: a value the driver may set.
        public bool isGrounded;

        /// <summary>
        /// Moves straight through everything and leaves isGrounded untouched, unlike Unity, which
        /// stops and slides at colliders and sets isGrounded from the move.
        /// </summary>
        public void Move(Vector3 motion)
        {
            transform.position = transform.position + motion;
        }
    }

    public class Collision
    {
    }

    public class ControllerColliderHit
    {
    }

    public static class Physics
    {
        /// <summary>
        /// Does nothing, as no collisions are simulated here.
        /// </summary>
        public static void IgnoreCollision(Collider collider1, Collider collider2)
        {
        }

        public static bool Raycast(Ray ray)
        {
            return Engine.objects.Where(o => o).SelectMany(o => o.components.OfType<Collider>()).Any(c => c && c.enabled && c.Hit(ray));
        }
    }

    public class Material : Object
    {
        Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();

        public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
        public Vector2 mainTextureScale { get { Vector2 v; return scales.TryGetValue("_MainTex", out v) ? v : new Vector2(1, 1); } }

        Vector2 GetTextureOffset(string propertyName)
        {
            Vector2 v;
            return offsets.TryGetValue(propertyName, out v) ? v : new Vector2(0, 0);
        }

        public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }

        public void SetTextureScale(string propertyName, Vector2 scale) { scales[propertyName] = scale; }
    }

    public class Renderer : Component
    {
        public Material material = new Material { name = "material" };
    }
}
