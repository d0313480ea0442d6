/*
 * Lets successive sub-tasks share one progression: each reports on its own 0 to MaxValue scale,
 * and InnerValue turns that into a position inside the current slice of the wrapped range.
 */
using System;

namespace Tools
{
    /// <summary>
    /// Découpe la plage d'une progression en tranches égales : chaque Reset passe à la tranche
    /// suivante, et la valeur courante (de 0 à MaxValue) est placée dans la tranche en cours.
    /// Dispose libère la progression découpée.
    /// </summary>
    public class SlicedProgression : IProgression, IDisposable
    {
        private readonly IProgression inner;
        private readonly int slices;
        /// <summary>
        /// The slice stays -1 until the first Reset, which moves to slice 0; before that,
        /// InnerValue treats it as 0.
        /// </summary>
        private int slice = -1;
        private int current;
        private int maxValue = 100;

        public SlicedProgression(IProgression inner, int slices)
        {
            this.inner = inner;
            this.slices = Math.Max(1, slices);
        }

        public int CurrentValue
        {
            get { return current; }
            set
            {
                current = Math.Max(0, Math.Min(value, maxValue));
                inner.CurrentValue = InnerValue;
            }
        }

        public int MaxValue
        {
            get { return maxValue; }
            set { maxValue = Math.Max(1, value); }
        }

        public string StatusMessage
        {
            get { return inner.StatusMessage; }
            set { inner.StatusMessage = value; }
        }

        public void Reset()
        {
            // Resets past the last slice stay on it.
            if (slice < slices - 1)
                slice++;
            CurrentValue = 0;
        }

        public void RefreshProgression(string message, int value)
        {
            if (value != -1)
                current = Math.Max(0, Math.Min(value, maxValue));
            // -1 goes through unchanged, so the wrapped progression keeps its value.
            inner.RefreshProgression(message, value == -1 ? -1 : InnerValue);
        }

        private int InnerValue
        {
            get
            {
                long range = inner.MaxValue;
                // long keeps the products from overflowing; with a wrapped maximum of 100, 4
                // slices, slice 1 and 50 of 100: (100 + 50) / 4 = 37.
                return (int)((Math.Max(slice, 0) * range + current * range / maxValue) / slices);
            }
        }

        public void Dispose()
        {
            IDisposable disposable = inner as IDisposable;
            if (disposable != null)
                disposable.Dispose();
        }
    }
}
