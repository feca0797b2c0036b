// Stand-in for Unity's 2D physics: box colliders, trigger enter and exit messages, and a raycast
// at a point, with only the members TorreVik calls. Not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        internal virtual bool Contains(Vector2 point) => false;

        internal virtual bool Overlaps(Collider2D other) => false;
    }

    /// <summary>An axis-aligned box of the given size around the object's position plus offset.</summary>
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        public Vector2 offset;

        float MinX => transform.position.x + offset.x - size.x / 2;
        float MaxX => transform.position.x + offset.x + size.x / 2;
        float MinY => transform.position.y + offset.y - size.y / 2;
        float MaxY => transform.position.y + offset.y + size.y / 2;

        internal override bool Contains(Vector2 p) => p.x >= MinX && p.x <= MaxX && p.y >= MinY && p.y <= MaxY;

        internal override bool Overlaps(Collider2D other) =>
            other is BoxCollider2D b && MinX < b.MaxX && b.MinX < MaxX && MinY < b.MaxY && b.MinY < MaxY;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
    }

    public static class Physics2D
    {
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        static List<Collider2D> Active()
        {
            var found = new List<Collider2D>();
            foreach (GameObject go in Engine.Live())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components)
                        if (c is Collider2D col && col.enabled && !col.destroyed) found.Add(col);
            return found;
        }

        /// <summary>The first active collider that contains the origin; only a point cast is done.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            foreach (Collider2D col in Active())
                if (col.Contains(origin)) return new RaycastHit2D { collider = col };
            return new RaycastHit2D();
        }

        static void Message(Collider2D to, Collider2D other, string method)
        {
            foreach (Component c in to.gameObject.components.ToArray())
                if (c is MonoBehaviour mb && !mb.destroyed) Engine.Send(mb, method, other);
        }

        /// <summary>Once a frame: exits for pairs that stopped overlapping, then enters for new ones.</summary>
        internal static void Step()
        {
            List<Collider2D> cols = Active();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < cols.Count; i++)
                for (int j = i + 1; j < cols.Count; j++)
                    if (cols[i].Overlaps(cols[j])) now.Add((cols[i], cols[j]));
            var before = touching;
            touching = now;
            foreach (var (a, b) in before)
                if (!now.Contains((a, b)) && !a.destroyed && !b.destroyed)
                {
                    Message(a, b, "OnTriggerExit2D");
                    Message(b, a, "OnTriggerExit2D");
                }
            foreach (var (a, b) in now)
                if (!before.Contains((a, b)))
                {
                    Message(a, b, "OnTriggerEnter2D");
                    Message(b, a, "OnTriggerEnter2D");
                }
        }

        /// <summary>Colliders about to be destroyed leave their pairs first, as Unity does.</summary>
        internal static void Leaving(HashSet<GameObject> objects, List<Object> components)
        {
            foreach (var (a, b) in new List<(Collider2D, Collider2D)>(touching))
            {
                bool goes = objects.Contains(a.gameObject) || objects.Contains(b.gameObject) || components.Contains(a) || components.Contains(b);
                if (!goes) continue;
                touching.Remove((a, b));
                Message(a, b, "OnTriggerExit2D");
                Message(b, a, "OnTriggerExit2D");
            }
        }

        internal static void Reset() => touching.Clear();
    }
}
