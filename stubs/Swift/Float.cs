// Stand-in for the Swift framework (Swift.Float, Swift.Float3): deterministic fixed-point numbers for the combat rules.
using System;
using System.Globalization;

namespace Swift
{
    /// <summary>
    /// A fixed-point number: a long counting millionths (6 decimal places), so config fractions
    /// such as 0.15 are exact. Multiplication and division are exact integer arithmetic through a
    /// 128-bit intermediate and cut toward zero, so results repeat on every machine. int_value and
    /// long_value are the integer part (cut toward zero).
    /// </summary>
    public struct Float : IEquatable<Float>
    {
        const long One = 1000000;
        const int Digits = 6;

        readonly long raw;

        Float(long raw)
        {
            this.raw = raw;
        }

        public static Float unit { get { return new Float(One); } }

        /// <summary>One half.</summary>
        public static Float inverse_1_2 { get { return new Float(One / 2); } }

        public static Float maximum { get { return new Float(long.MaxValue); } }

        public int int_value { get { return (int)(raw / One); } }

        public long long_value { get { return raw / One; } }

        public static Float New(int value)
        {
            return new Float(value * One);
        }

        /// <summary>The nearest millionth to value.</summary>
        public static Float New(float value)
        {
            return FromDouble(value);
        }

        /// <summary>Parses decimal text such as "12", "-0.15" or "1.5e2" (invariant culture).</summary>
        public static Float New(string value)
        {
            Float f;
            if (!TryParse(value, out f))
                throw new FormatException("Not a number: " + value);
            return f;
        }

        internal static Float FromDouble(double value)
        {
            return new Float((long)Math.Round(value * One, MidpointRounding.AwayFromZero));
        }

        internal double ToDouble()
        {
            return (double)raw / One;
        }

        // Plain decimal text is read digit by digit (exact); other forms go through double.
        internal static bool TryParse(string text, out Float result)
        {
            result = default(Float);
            if (text == null)
                return false;
            string s = text.Trim();
            int pos = 0;
            bool negative = false;
            if (pos < s.Length && (s[pos] == '-' || s[pos] == '+'))
            {
                negative = s[pos] == '-';
                pos++;
            }
            long whole = 0;
            long fraction = 0;
            int fractionDigits = 0;
            bool anyDigit = false;
            bool plain = true;
            while (pos < s.Length && char.IsDigit(s[pos]))
            {
                if (whole > (long.MaxValue / One - 9) / 10)
                {
                    plain = false;
                    break;
                }
                whole = whole * 10 + (s[pos] - '0');
                anyDigit = true;
                pos++;
            }
            if (plain && pos < s.Length && s[pos] == '.')
            {
                pos++;
                while (pos < s.Length && char.IsDigit(s[pos]))
                {
                    if (fractionDigits < Digits)
                    {
                        fraction = fraction * 10 + (s[pos] - '0');
                        fractionDigits++;
                    }
                    anyDigit = true;
                    pos++;
                }
            }
            if (plain && anyDigit && pos == s.Length)
            {
                while (fractionDigits < Digits)
                {
                    fraction *= 10;
                    fractionDigits++;
                }
                long r = whole * One + fraction;
                result = new Float(negative ? -r : r);
                return true;
            }
            double d;
            if (!double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                return false;
            result = FromDouble(d);
            return true;
        }

        public static Float Abs(Float value)
        {
            return value.raw < 0 ? new Float(-value.raw) : value;
        }

        /// <summary>The smallest whole number not below value.</summary>
        public static Float Ceil(Float value)
        {
            long whole = value.raw / One;
            if (value.raw % One > 0)
                whole++;
            return new Float(whole * One);
        }

        public static implicit operator Float(int value)
        {
            return new Float(value * One);
        }

        public static implicit operator Float(long value)
        {
            return new Float(value * One);
        }

        public static Float operator +(Float a, Float b)
        {
            return new Float(a.raw + b.raw);
        }

        public static Float operator -(Float a, Float b)
        {
            return new Float(a.raw - b.raw);
        }

        public static Float operator -(Float a)
        {
            return new Float(-a.raw);
        }

        public static Float operator *(Float a, Float b)
        {
            return new Float((long)((Int128)a.raw * b.raw / One));
        }

        public static Float operator /(Float a, Float b)
        {
            if (b.raw == 0)
                throw new DivideByZeroException();
            return new Float((long)((Int128)a.raw * One / b.raw));
        }

        public static bool operator ==(Float a, Float b)
        {
            return a.raw == b.raw;
        }

        public static bool operator !=(Float a, Float b)
        {
            return a.raw != b.raw;
        }

        public static bool operator <(Float a, Float b)
        {
            return a.raw < b.raw;
        }

        public static bool operator >(Float a, Float b)
        {
            return a.raw > b.raw;
        }

        public static bool operator <=(Float a, Float b)
        {
            return a.raw <= b.raw;
        }

        public static bool operator >=(Float a, Float b)
        {
            return a.raw >= b.raw;
        }

        // Square root of a sum of raw squares (used by Float3.magnitude), exact to the last millionth.
        internal static Float SqrtOfRawSquares(Int128 sum)
        {
            if (sum <= 0)
                return default(Float);
            Int128 x = (Int128)Math.Sqrt((double)sum);
            while (x * x > sum)
                x--;
            while ((x + 1) * (x + 1) <= sum)
                x++;
            return new Float((long)x);
        }

        internal long Raw { get { return raw; } }

        public bool Equals(Float other)
        {
            return raw == other.raw;
        }

        public override bool Equals(object obj)
        {
            return obj is Float && ((Float)obj).raw == raw;
        }

        public override int GetHashCode()
        {
            return raw.GetHashCode();
        }

        /// <summary>Exact decimal text, e.g. "1.5", "-0.25", "3".</summary>
        public override string ToString()
        {
            Int128 abs = raw < 0 ? -(Int128)raw : (Int128)raw;
            string whole = ((long)(abs / One)).ToString(CultureInfo.InvariantCulture);
            long fraction = (long)(abs % One);
            string text = whole;
            if (fraction != 0)
                text += "." + fraction.ToString("D6", CultureInfo.InvariantCulture).TrimEnd('0');
            return raw < 0 ? "-" + text : text;
        }
    }

    /// <summary>A vector of three fixed-point numbers.</summary>
    public struct Float3 : IEquatable<Float3>
    {
        public Float x;
        public Float y;
        public Float z;

        public static Float3 zero { get { return new Float3(); } }

        public static Float3 New(float x, float y, float z)
        {
            Float3 v;
            v.x = Float.New(x);
            v.y = Float.New(y);
            v.z = Float.New(z);
            return v;
        }

        /// <summary>0 is x, 1 is y, 2 is z.</summary>
        public Float this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return x;
                    case 1: return y;
                    case 2: return z;
                }
                throw new IndexOutOfRangeException("Float3 index " + index);
            }
            set
            {
                switch (index)
                {
                    case 0: x = value; return;
                    case 1: y = value; return;
                    case 2: z = value; return;
                }
                throw new IndexOutOfRangeException("Float3 index " + index);
            }
        }

        /// <summary>The length, sqrt(x*x + y*y + z*z), computed in integers.</summary>
        public Float magnitude
        {
            get
            {
                Int128 sum = (Int128)x.Raw * x.Raw + (Int128)y.Raw * y.Raw + (Int128)z.Raw * z.Raw;
                return Float.SqrtOfRawSquares(sum);
            }
        }

        public static Float3 operator +(Float3 a, Float3 b)
        {
            Float3 v;
            v.x = a.x + b.x;
            v.y = a.y + b.y;
            v.z = a.z + b.z;
            return v;
        }

        public static Float3 operator -(Float3 a, Float3 b)
        {
            Float3 v;
            v.x = a.x - b.x;
            v.y = a.y - b.y;
            v.z = a.z - b.z;
            return v;
        }

        public static Float3 operator *(Float3 a, Float f)
        {
            Float3 v;
            v.x = a.x * f;
            v.y = a.y * f;
            v.z = a.z * f;
            return v;
        }

        public static bool operator ==(Float3 a, Float3 b)
        {
            return a.x == b.x && a.y == b.y && a.z == b.z;
        }

        public static bool operator !=(Float3 a, Float3 b)
        {
            return !(a == b);
        }

        public bool Equals(Float3 other)
        {
            return this == other;
        }

        public override bool Equals(object obj)
        {
            return obj is Float3 && this == (Float3)obj;
        }

        public override int GetHashCode()
        {
            return x.GetHashCode() ^ (y.GetHashCode() * 397) ^ (z.GetHashCode() * 7919);
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ", " + z + ")";
        }
    }
}
