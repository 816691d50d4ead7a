using System;

namespace NETMouse
{
    /// <summary>
    /// An inclusive stepped range of ints; Count is derived once at construction and is always at
    /// least 1.
    /// </summary>
    public struct SliceSpan : IEquatable<SliceSpan>
    {
        /// <summary>
        /// Gets starting value that is inclusive.
        /// </summary>
        public int From { get; }
        /// <summary>
        /// Gets ending value that is inclusive.
        /// </summary>
        public int To { get; }
        /// <summary>
        /// Gets step of span.
        /// </summary>
        public int Step { get; }
        /// <summary>
        /// Gets positive number of items.
        /// </summary>
        public int Count { get; }

        public SliceSpan(int from, int to, int step = 1)
        {
            if (step == 0)
                throw new ArgumentException("step");

            // The sign of step must point from From toward To, so an ascending range needs a
            // positive step and a descending one a negative step; equal bounds accept only a
            // positive step.
            if (from <= to && step < 0) throw new ArgumentOutOfRangeException("step");
            if (from > to && step > 0) throw new ArgumentOutOfRangeException("step");
            this.From = from;
            this.To = to;
            this.Step = step;
            // For example (0, 10, 3) gives 10 / 3 + 1 = 4 items (0, 3, 6, 9); To need not land on
            // a step. The arithmetic is done in long, and a count past int.MaxValue throws.
            Count = checked((int)(Math.Abs((long)To - From) / Math.Abs((long)Step) + 1));
        }

        public bool Equals(SliceSpan other)
        {
            // Count is left out because it follows from the other three fields.
            return From == other.From && To == other.To && Step == other.Step;
        }

        public override bool Equals(object obj)
        {
            if (obj is SliceSpan)
            {
                SliceSpan other = (SliceSpan)obj;
                return Equals(other);
            }
            return false;
        }

        /// <summary>
        /// Enables deconstructing into <paramref name="from"/> and <paramref name="to"/>.
        /// </summary>
        /// <param name="from">Starting value of slice.</param>
        /// <param name="to">Ending value of slice.</param>
        public void Deconstruct(out int from, out int to)
        {
            from = From;
            to = To;
        }

        /// <summary>
        /// Enables deconstructing into <paramref name="from"/>, <paramref name="to"/>, and
        /// <paramref name="step"/>.
        /// </summary>
        /// <param name="from"><inheritdoc cref="Deconstruct(out int, out int)"
        /// select="param[@name='from']"/></param>
        /// <param name="to"><inheritdoc cref="Deconstruct(out int, out int)"
        /// select="param[@name='to']"/></param>
        /// <param name="step">Step of slice.</param>
        public void Deconstruct(out int from, out int to, out int step)
        {
            from = From;
            to = To;
            step = Step;
        }

        public static bool operator ==(SliceSpan left, SliceSpan right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(SliceSpan left, SliceSpan right)
        {
            return !(left == right);
        }

        public static implicit operator ValueTuple<int, int>(SliceSpan sliceSpan)
        {
            return (sliceSpan.From, sliceSpan.To);
        }

        public static implicit operator ValueTuple<int, int, int>(SliceSpan sliceSpan)
        {
            return (sliceSpan.From, sliceSpan.To, sliceSpan.Step);
        }

        /// <summary>
        /// A bare int n becomes the range 0..n with step 1, so a negative n throws, since the
        /// default step is positive.
        /// </summary>
        public static implicit operator SliceSpan(int to) => new SliceSpan(0, to);

        public static implicit operator SliceSpan(ValueTuple<int, int> tuple)
        {
            return new SliceSpan(tuple.Item1, tuple.Item2);
        }

        public static implicit operator SliceSpan(ValueTuple<int, int, int> tuple)
        {
            return new SliceSpan(tuple.Item1, tuple.Item2, tuple.Item3);
        }
    }
}
