// Stands in for the engine's managed API: rotation quaternion. Euler angles are (roll about X,
// pitch about Y, yaw about Z) in degrees, X forward and Z up, as the native side uses them.
using System;

namespace ZalbeRia
{
    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

        public static Quaternion Euler(float x, float y, float z)
        {
            float h = Mathf.Deg2Rad * 0.5f;
            float sr = (float)Math.Sin(x * h), cr = (float)Math.Cos(x * h);
            float sp = (float)Math.Sin(y * h), cp = (float)Math.Cos(y * h);
            float sy = (float)Math.Sin(z * h), cy = (float)Math.Cos(z * h);
            return new Quaternion(
                cr * sp * sy - sr * cp * cy,
                -cr * sp * cy - sr * cp * sy,
                cr * cp * sy - sr * sp * cy,
                cr * cp * cy + sr * sp * sy);
        }

        public static Quaternion Euler(Vector3 euler)
        {
            return Euler(euler.x, euler.y, euler.z);
        }

        public Vector3 eulerAngles
        {
            set { this = Euler(value); }
            get
            {
                float test = z * x - w * y;
                float yawY = 2f * (w * z + x * y);
                float yawX = 1f - 2f * (y * y + z * z);
                float yaw = (float)Math.Atan2(yawY, yawX) * Mathf.Rad2Deg;
                if (test < -0.4999995f)
                    return new Vector3(NormalizeAxis(-yaw - 2f * (float)Math.Atan2(x, w) * Mathf.Rad2Deg), -90f, yaw);
                if (test > 0.4999995f)
                    return new Vector3(NormalizeAxis(yaw - 2f * (float)Math.Atan2(x, w) * Mathf.Rad2Deg), 90f, yaw);
                float pitch = (float)Math.Asin(2f * test) * Mathf.Rad2Deg;
                float roll = (float)Math.Atan2(-2f * (w * x + y * z), 1f - 2f * (x * x + y * y)) * Mathf.Rad2Deg;
                return new Vector3(roll, pitch, yaw);
            }
        }

        private static float NormalizeAxis(float angle)
        {
            angle %= 360f;
            if (angle > 180f)
                angle -= 360f;
            else if (angle < -180f)
                angle += 360f;
            return angle;
        }

        public static void AngleAxis(ref Quaternion result, float angle, Vector3 axis)
        {
            axis = axis.normalized;
            float half = angle * Mathf.Deg2Rad * 0.5f;
            float s = (float)Math.Sin(half);
            result = new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(half));
        }

        public static Quaternion Inverse(Quaternion q)
        {
            return Inverse(ref q);
        }

        public static Quaternion Inverse(ref Quaternion q)
        {
            float n = q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w;
            if (n <= 0f)
                return identity;
            return new Quaternion(-q.x / n, -q.y / n, -q.z / n, q.w / n);
        }

        public static Quaternion Slerp(ref Quaternion a, ref Quaternion b, float t)
        {
            t = Mathf.Clamp01(t);
            float cos = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
            float sign = cos < 0f ? -1f : 1f;
            cos *= sign;
            float s0, s1;
            if (cos > 0.9999f)
            {
                s0 = 1f - t;
                s1 = t;
            }
            else
            {
                float omega = (float)Math.Acos(cos);
                float inv = 1f / (float)Math.Sin(omega);
                s0 = (float)Math.Sin((1f - t) * omega) * inv;
                s1 = (float)Math.Sin(t * omega) * inv;
            }
            s1 *= sign;
            Quaternion r = new Quaternion(s0 * a.x + s1 * b.x, s0 * a.y + s1 * b.y, s0 * a.z + s1 * b.z, s0 * a.w + s1 * b.w);
            float n = (float)Math.Sqrt(r.x * r.x + r.y * r.y + r.z * r.z + r.w * r.w);
            return n > 0f ? new Quaternion(r.x / n, r.y / n, r.z / n, r.w / n) : identity;
        }

        public static Quaternion LookRotation(Vector3 forward)
        {
            return LookRotation(forward, Vector3.up);
        }

        /// <summary>
        /// Turns X onto forward and keeps Z as close to up as forward allows.
        /// </summary>
        public static Quaternion LookRotation(Vector3 forward, Vector3 up)
        {
            Vector3 fx = forward.normalized;
            if (fx.sqrMagnitude < 1E-10f)
                return identity;
            Vector3 nz = up.normalized;
            if (Math.Abs(Vector3.Dot(fx, nz)) > 0.9999f)
                nz = Math.Abs(fx.z) < 0.9999f ? Vector3.up : Vector3.forward;
            Vector3 ny = Vector3.Cross(nz, fx).normalized;
            nz = Vector3.Cross(fx, ny);
            return FromAxes(fx, ny, nz);
        }

        /// <summary>
        /// The rotation that turns the Y axis onto right, keeping Z as close to up as it allows.
        /// </summary>
        public static Quaternion RightRotation(Vector3 right)
        {
            Vector3 ry = right.normalized;
            if (ry.sqrMagnitude < 1E-10f)
                return identity;
            Vector3 nz = Math.Abs(ry.z) < 0.9999f ? Vector3.up : Vector3.forward;
            Vector3 fx = Vector3.Cross(ry, nz).normalized;
            nz = Vector3.Cross(fx, ry);
            return FromAxes(fx, ry, nz);
        }

        private static Quaternion FromAxes(Vector3 ax, Vector3 ay, Vector3 az)
        {
            float trace = ax.x + ay.y + az.z;
            Quaternion q;
            if (trace > 0f)
            {
                float s = (float)Math.Sqrt(trace + 1f) * 2f;
                q = new Quaternion((ay.z - az.y) / s, (az.x - ax.z) / s, (ax.y - ay.x) / s, 0.25f * s);
            }
            else if (ax.x > ay.y && ax.x > az.z)
            {
                float s = (float)Math.Sqrt(1f + ax.x - ay.y - az.z) * 2f;
                q = new Quaternion(0.25f * s, (ay.x + ax.y) / s, (az.x + ax.z) / s, (ay.z - az.y) / s);
            }
            else if (ay.y > az.z)
            {
                float s = (float)Math.Sqrt(1f + ay.y - ax.x - az.z) * 2f;
                q = new Quaternion((ay.x + ax.y) / s, 0.25f * s, (az.y + ay.z) / s, (az.x - ax.z) / s);
            }
            else
            {
                float s = (float)Math.Sqrt(1f + az.z - ax.x - ay.y) * 2f;
                q = new Quaternion((az.x + ax.z) / s, (az.y + ay.z) / s, 0.25f * s, (ax.y - ay.x) / s);
            }
            return q;
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
                a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Vector3 u = new Vector3(q.x, q.y, q.z);
            Vector3 t = 2f * Vector3.Cross(u, v);
            return v + q.w * t + Vector3.Cross(u, t);
        }

        public static bool operator ==(Quaternion a, Quaternion b)
        {
            return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w > 0.999999f;
        }

        public static bool operator !=(Quaternion a, Quaternion b) { return !(a == b); }

        public override bool Equals(object other)
        {
            if (!(other is Quaternion))
                return false;
            Quaternion q = (Quaternion)other;
            return x.Equals(q.x) && y.Equals(q.y) && z.Equals(q.z) && w.Equals(q.w);
        }

        public override int GetHashCode() { return x.GetHashCode() ^ (y.GetHashCode() << 2) ^ (z.GetHashCode() >> 2) ^ (w.GetHashCode() >> 1); }

        public override string ToString() { return String.Format("({0:F1}, {1:F1}, {2:F1}, {3:F1})", x, y, z, w); }
    }
}
