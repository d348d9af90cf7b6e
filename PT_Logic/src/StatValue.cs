/*
 * Keeps a running sum, minimum, maximum and count of decimal values passed to Update, and exposes
 * them and their mean through getters. Reset zeroes everything so the next Update starts afresh.
 */
using PT_Serialization;

namespace PT_Logic
{
    public class StatValue
    {
        #region Accumulators

        public decimal _sum = 0.0M;
        public decimal _min = 0.0M;
        public decimal _max = 0.0M;
        public int _count = 0;
        public void Update(decimal value) { Update(value, 1); }
        public void Update(decimal value, uint quantity) { Update(value, (int)quantity); }
        public void Update(decimal value, int quantity)
        {
            // The first value after construction or Reset seeds min and max, so their starting
            // zeros never skew the range.
            if (_count == 0) { _sum = value; _min = value; _max = value; }
            else
            {
                _sum += value;
                if (value < _min) { _min = value; }
                if (value > _max) { _max = value; }
            }
            _count += quantity;
        }

        #endregion

        #region "Getters"

        /// <summary>
        /// Returns zero when there have been no updates, instead of dividing by zero. After
        /// Update(4) and Update(6) it gives 10 / 2 = 5.
        /// </summary>
        public decimal mean { get { return _count == 0 ? 0.0M : _sum / _count; } }
        public decimal sum { get { return _sum; } }
        public decimal min { get { return _min; } }
        public decimal max { get { return _max; } }
        public decimal count { get { return _count; } }

        #endregion

        #region Housekeeping

        public void Reset() { _sum = 0.0M; _min = 0.0M; _max = 0.0M; _count = 0; }

        #endregion
    }
}
