// A stand-in for the Unity engine: plain 2D physics (gravity, boxes that block, contacts, rays).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode2D { Impulse }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1;
        public Vector2 position { get => transform.position; set => transform.position = value; }

        public void AddForce(Vector2 force, ForceMode2D mode) => velocity += force;
    }

    public class Collider2D : Component { }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal bool Overlaps(Vector2 at, BoxCollider2D other)
        {
            Vector2 o = other.transform.position;
            return Math.Abs(at.x - o.x) < (size.x + other.size.x) / 2 && Math.Abs(at.y - o.y) < (size.y + other.size.y) / 2;
        }
    }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public float distance;
    }

    public static class Physics2D
    {
        internal static HashSet<(BoxCollider2D, BoxCollider2D)> contacts = new HashSet<(BoxCollider2D, BoxCollider2D)>();

        /// <summary>Gravity on every body; a body that would overlap a box stays and stops, and touches it.</summary>
        internal static void Step()
        {
            var boxes = Engine.Shown().SelectMany(o => o.components.OfType<BoxCollider2D>()).ToList();
            var touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            foreach (var body in boxes.Select(b => b.GetComponent<Rigidbody2D>()).Where(b => b != null).Distinct())
            {
                var box = body.GetComponent<BoxCollider2D>();
                body.velocity += new Vector2(0, -9.81f * body.gravityScale * Time.deltaTime);
                var to = body.position + body.velocity * Time.deltaTime;
                var hits = boxes.Where(b => b.gameObject != body.gameObject && box.Overlaps(to, b)).ToList();
                if (hits.Count == 0)
                    body.position = to;
                else
                    body.velocity = Vector2.zero;
                foreach (var hit in hits)
                    touching.Add((box, hit));
            }
            foreach (var (a, b) in touching.Where(p => !contacts.Contains(p)))
            {
                Enter(a, b);
                Enter(b, a);
            }
            contacts = touching;
        }

        static void Enter(Component self, Component other)
        {
            foreach (var b in self.gameObject.components.OfType<MonoBehaviour>().ToList())
                Engine.Send(b, "OnCollisionEnter2D", new Collision2D { gameObject = other.gameObject });
        }

        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            var hit = new RaycastHit2D { distance = distance };
            float length = MathF.Sqrt(direction.x * direction.x + direction.y * direction.y);
            if (length == 0)
                return hit;
            foreach (var box in Engine.Shown().Where(o => (layerMask & 1 << o.layer) != 0).SelectMany(o => o.components.OfType<BoxCollider2D>()))
            {
                // The slab test: the ray's entry into the box along each axis.
                Vector2 c = box.transform.position;
                float enter = 0, exit = distance;
                foreach (var (o, d, lo, hi) in new[] { (origin.x, direction.x / length, c.x - box.size.x / 2, c.x + box.size.x / 2), (origin.y, direction.y / length, c.y - box.size.y / 2, c.y + box.size.y / 2) })
                {
                    if (d == 0)
                    {
                        if (o < lo || o > hi)
                            exit = -1;
                        continue;
                    }
                    float t1 = (lo - o) / d, t2 = (hi - o) / d;
                    enter = Math.Max(enter, Math.Min(t1, t2));
                    exit = Math.Min(exit, Math.Max(t1, t2));
                }
                if (enter <= exit && enter <= hit.distance)
                    hit = new RaycastHit2D { collider = box, distance = enter };
            }
            return hit;
        }
    }
}
