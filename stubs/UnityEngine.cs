// Stand-in for the engine (UnityEngine): the vector and colliders that the plug-in uses.
namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public static Vector3 zero => default;
        public static Vector3 down => new Vector3 { y = -1 };

        public static Vector3 operator /(Vector3 v, float d) => new Vector3 { x = v.x / d, y = v.y / d, z = v.z / d };
        public static Vector3 operator *(float d, Vector3 v) => new Vector3 { x = d * v.x, y = d * v.y, z = d * v.z };
    }

    public class Collider { }

    public class CapsuleCollider : Collider
    {
        public Vector3 center;
        public float height;
    }
}
