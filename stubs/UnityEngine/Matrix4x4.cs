// Stand-in for the Unity engine (UnityEngine.Matrix4x4): 4x4 transform matrix (Transform.worldToLocalMatrix times a vector).
namespace UnityEngine {
    public struct Matrix4x4 {
        // Row-major storage: m<row><column>.
        public float m00, m01, m02, m03;
        public float m10, m11, m12, m13;
        public float m20, m21, m22, m23;
        public float m30, m31, m32, m33;

        // Translation, rotation, scale: M = T * R * S.
        internal static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) {
            // This method is internal here, while Unity's Matrix4x4.TRS is public, so code outside
            // this assembly cannot build a matrix this way.
            Matrix4x4 m = new Matrix4x4();
            float x = q.x, y = q.y, z = q.z, w = q.w;
            m.m00 = (1f - 2f * (y * y + z * z)) * s.x;
            m.m01 = 2f * (x * y - w * z) * s.y;
            m.m02 = 2f * (x * z + w * y) * s.z;
            m.m10 = 2f * (x * y + w * z) * s.x;
            m.m11 = (1f - 2f * (x * x + z * z)) * s.y;
            m.m12 = 2f * (y * z - w * x) * s.z;
            m.m20 = 2f * (x * z - w * y) * s.x;
            m.m21 = 2f * (y * z + w * x) * s.y;
            m.m22 = (1f - 2f * (x * x + y * y)) * s.z;
            m.m03 = pos.x;
            m.m13 = pos.y;
            m.m23 = pos.z;
            m.m33 = 1f;
            return m;
        }

        // Inverse of T * R * S: S^-1 * R^-1 * T^-1.
        internal static Matrix4x4 InverseTRS(Vector3 pos, Quaternion q, Vector3 s) {
            Vector3 inv = new Vector3(s.x != 0f ? 1f / s.x : 0f, s.y != 0f ? 1f / s.y : 0f, s.z != 0f ? 1f / s.z : 0f);
            Matrix4x4 r = TRS(Vector3.zero, Quaternion.Inverse(q), Vector3.one);
            Matrix4x4 m = new Matrix4x4();
            m.m00 = r.m00 * inv.x; m.m01 = r.m01 * inv.x; m.m02 = r.m02 * inv.x;
            m.m10 = r.m10 * inv.y; m.m11 = r.m11 * inv.y; m.m12 = r.m12 * inv.y;
            m.m20 = r.m20 * inv.z; m.m21 = r.m21 * inv.z; m.m22 = r.m22 * inv.z;
            m.m03 = -(m.m00 * pos.x + m.m01 * pos.y + m.m02 * pos.z);
            m.m13 = -(m.m10 * pos.x + m.m11 * pos.y + m.m12 * pos.z);
            m.m23 = -(m.m20 * pos.x + m.m21 * pos.y + m.m22 * pos.z);
            m.m33 = 1f;
            return m;
        }

        public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b) {
            Matrix4x4 m = new Matrix4x4();
            m.m00 = a.m00 * b.m00 + a.m01 * b.m10 + a.m02 * b.m20 + a.m03 * b.m30;
            m.m01 = a.m00 * b.m01 + a.m01 * b.m11 + a.m02 * b.m21 + a.m03 * b.m31;
            m.m02 = a.m00 * b.m02 + a.m01 * b.m12 + a.m02 * b.m22 + a.m03 * b.m32;
            m.m03 = a.m00 * b.m03 + a.m01 * b.m13 + a.m02 * b.m23 + a.m03 * b.m33;
            m.m10 = a.m10 * b.m00 + a.m11 * b.m10 + a.m12 * b.m20 + a.m13 * b.m30;
            m.m11 = a.m10 * b.m01 + a.m11 * b.m11 + a.m12 * b.m21 + a.m13 * b.m31;
            m.m12 = a.m10 * b.m02 + a.m11 * b.m12 + a.m12 * b.m22 + a.m13 * b.m32;
            m.m13 = a.m10 * b.m03 + a.m11 * b.m13 + a.m12 * b.m23 + a.m13 * b.m33;
            m.m20 = a.m20 * b.m00 + a.m21 * b.m10 + a.m22 * b.m20 + a.m23 * b.m30;
            m.m21 = a.m20 * b.m01 + a.m21 * b.m11 + a.m22 * b.m21 + a.m23 * b.m31;
            m.m22 = a.m20 * b.m02 + a.m21 * b.m12 + a.m22 * b.m22 + a.m23 * b.m32;
            m.m23 = a.m20 * b.m03 + a.m21 * b.m13 + a.m22 * b.m23 + a.m23 * b.m33;
            m.m30 = a.m30 * b.m00 + a.m31 * b.m10 + a.m32 * b.m20 + a.m33 * b.m30;
            m.m31 = a.m30 * b.m01 + a.m31 * b.m11 + a.m32 * b.m21 + a.m33 * b.m31;
            m.m32 = a.m30 * b.m02 + a.m31 * b.m12 + a.m32 * b.m22 + a.m33 * b.m32;
            m.m33 = a.m30 * b.m03 + a.m31 * b.m13 + a.m32 * b.m23 + a.m33 * b.m33;
            return m;
        }

        // As in Unity, a Vector3 passed here becomes a Vector4 with w = 0 (a direction: no translation).
        public static Vector4 operator *(Matrix4x4 m, Vector4 v) {
            return new Vector4(
                m.m00 * v.x + m.m01 * v.y + m.m02 * v.z + m.m03 * v.w,
                m.m10 * v.x + m.m11 * v.y + m.m12 * v.z + m.m13 * v.w,
                m.m20 * v.x + m.m21 * v.y + m.m22 * v.z + m.m23 * v.w,
                m.m30 * v.x + m.m31 * v.y + m.m32 * v.z + m.m33 * v.w);
        }
    }
}
