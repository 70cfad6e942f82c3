/*
 * Stand-in for the engine's physics (UnityEngine), plain and no more: rigidbodies of mass 1 with
 * velocity, gravity and AddForce; box colliders as axis-aligned boxes (rotation and scale ignored);
 * solids push a rigidbody back out and stop it along that axis; OnTriggerEnter when two colliders
 * begin to overlap and one is a trigger; raycasts against the boxes on a layer mask.
 */
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;
        internal virtual Vector3 min => transform.position;
        internal virtual Vector3 max => transform.position;

        internal bool Overlaps(Collider other)
        {
            for (int k = 0; k < 3; k++)
                if (min[k] >= other.max[k] || other.min[k] >= max[k]) return false;
            return true;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
        internal override Vector3 min => transform.position + center - size * 0.5f;
        internal override Vector3 max => transform.position + center + size * 0.5f;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        Vector3 force;

        /// <summary>The default force mode: velocity changes by force (over a mass of 1) times the next physics step.</summary>
        public void AddForce(Vector3 force) => this.force += force;

        internal void Move(float step, Collider[] colliders)
        {
            velocity += (force + Physics.gravity) * step;
            force = Vector3.zero;
            transform.position += velocity * step;
            foreach (var own in gameObject.GetComponents<Collider>().Where(c => !c.isTrigger))
                foreach (var solid in colliders)
                    if (!solid.isTrigger && solid.gameObject != gameObject && own.Overlaps(solid)) PushOut(own, solid);
        }

        /// <summary>Back out along the shortest way; the speed along that axis becomes 0.</summary>
        void PushOut(Collider own, Collider solid)
        {
            int axis = 0;
            float best = float.MaxValue;
            for (int k = 0; k < 6; k++)
            {
                float depth = k < 3 ? solid.max[k] - own.min[k] : solid.min[k - 3] - own.max[k - 3];
                if (System.Math.Abs(depth) < System.Math.Abs(best))
                {
                    best = depth;
                    axis = k % 3;
                }
            }
            var position = transform.position;
            position[axis] += best;
            transform.position = position;
            var v = velocity;
            v[axis] = 0;
            velocity = v;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
        public Transform transform => collider?.transform;
    }

    public struct LayerMask
    {
        /// <summary>The project's layer names; a name is given the next free layer when first asked for.</summary>
        static readonly List<string> layers = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };

        public static int NameToLayer(string layerName)
        {
            if (!layers.Contains(layerName)) layers.Add(layerName);
            return layers.IndexOf(layerName);
        }

        public static int GetMask(params string[] layerNames) =>
            layerNames.Aggregate(0, (mask, n) => mask | 1 << NameToLayer(n));
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static void Clear() => touching.Clear();

        internal static void Simulate(float step)
        {
            var colliders = Object.FindObjectsOfType<Collider>();
            foreach (var body in Object.FindObjectsOfType<Rigidbody>()) body.Move(step, colliders);
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Length; i++)
                for (int j = i + 1; j < colliders.Length; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if (a.gameObject != b.gameObject && (a.isTrigger || b.isTrigger) && a.Overlaps(b)) now.Add((a, b));
                }
            var entered = now.Where(p => !touching.Contains(p)).ToList();
            touching = now;
            foreach (var (a, b) in entered)
            {
                Enter(a, b);
                Enter(b, a);
            }
        }

        static void Enter(Collider self, Collider other)
        {
            foreach (var behaviour in self.gameObject.GetComponents<MonoBehaviour>())
                if (behaviour.enabledNow && other.gameObject.activeInHierarchy) behaviour.Send("OnTriggerEnter", other);
        }

        /// <summary>The nearest collider on the mask's layers along the ray; one that holds the origin is not hit.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit { distance = maxDistance };
            direction.Normalize();
            foreach (var c in Object.FindObjectsOfType<Collider>())
            {
                if ((layerMask & 1 << c.gameObject.layer) == 0) continue;
                float near = 0, far = float.MaxValue;
                bool inside = true;
                for (int k = 0; k < 3; k++)
                {
                    inside &= origin[k] > c.min[k] && origin[k] < c.max[k];
                    if (direction[k] == 0)
                    {
                        if (origin[k] < c.min[k] || origin[k] > c.max[k]) far = -1;
                        continue;
                    }
                    float t1 = (c.min[k] - origin[k]) / direction[k], t2 = (c.max[k] - origin[k]) / direction[k];
                    near = System.Math.Max(near, System.Math.Min(t1, t2));
                    far = System.Math.Min(far, System.Math.Max(t1, t2));
                }
                if (!inside && near <= far && near <= hitInfo.distance)
                    hitInfo = new RaycastHit { collider = c, distance = near };
            }
            return hitInfo.collider != null;
        }
    }
}
