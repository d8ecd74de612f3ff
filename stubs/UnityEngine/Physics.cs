// Stand-in for the Unity engine: sphere colliders, trigger messages and raycasts, as the game's
// scripts use them. Written for this project; it is not Unity's code.
using System.Collections.Generic;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;
    }

    /// <summary>A sphere centred on its object.</summary>
    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
    }

    /// <summary>A marker: a pair of colliders sends trigger messages only when one of them has one.</summary>
    public class Rigidbody : Component { }

    public static class Physics
    {
        static HashSet<(SphereCollider, SphereCollider)> touching = new HashSet<(SphereCollider, SphereCollider)>();

        /// <summary>The nearest collider on the ray within maxDistance whose layer bit is in layerMask.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default;
            N.Vector3 direction = N.Vector3.Normalize(ray.direction);
            foreach (var c in Host.InScene<SphereCollider>().Where(c => (layerMask & (1 << c.gameObject.layer)) != 0))
            {
                N.Vector3 toCentre = c.transform.position - ray.origin;
                float along = N.Vector3.Dot(toCentre, direction);
                float offAxis = toCentre.LengthSquared() - along * along;
                if (offAxis > c.radius * c.radius) continue;
                float distance = along - (float)System.Math.Sqrt(c.radius * c.radius - offAxis);
                if (distance < 0 || distance > maxDistance || (hitInfo.collider != null && distance >= hitInfo.distance)) continue;
                hitInfo = new RaycastHit { collider = c, distance = distance };
            }
            return hitInfo.collider != null;
        }

        /// <summary>
        /// Every overlapping pair with a trigger and a Rigidbody gets OnTriggerEnter in the first frame
        /// of the overlap and OnTriggerStay while it lasts, on both objects.
        /// </summary>
        internal static void Step()
        {
            var colliders = Host.InScene<SphereCollider>();
            var hasBody = colliders.Select(c => c.GetComponent<Rigidbody>() != null).ToArray();
            var now = new HashSet<(SphereCollider, SphereCollider)>();
            for (int i = 0; i < colliders.Length; i++)
                for (int j = i + 1; j < colliders.Length; j++)
                {
                    SphereCollider a = colliders[i], b = colliders[j];
                    if (!a.isTrigger && !b.isTrigger) continue;
                    if (!hasBody[i] && !hasBody[j]) continue;
                    float reach = a.radius + b.radius;
                    if (N.Vector3.DistanceSquared(a.transform.position, b.transform.position) > reach * reach) continue;
                    now.Add((a, b));
                    bool entered = !touching.Contains((a, b)) && !touching.Contains((b, a));
                    foreach (var message in entered ? new[] { "OnTriggerEnter", "OnTriggerStay" } : new[] { "OnTriggerStay" })
                    {
                        Host.SendToAll(a.gameObject, message, b);
                        Host.SendToAll(b.gameObject, message, a);
                    }
                }
            touching = now;
        }

        internal static void Reset() => touching.Clear();
    }
}
