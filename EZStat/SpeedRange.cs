namespace EZStat
{
    /// <summary>
    /// A range of whole speeds, both ends included, such as 25 to 29; its text, "25-29", names the
    /// range's series and columns in GraphForm.
    /// </summary>
    public class SpeedRange
    {
        private readonly int _low;
        private readonly int _high;

        public SpeedRange(int low, int high)
        {
            _low = low;
            _high = high;
        }

        public string GetRangeText()
        {
            return _low + "-" + _high;
        }

        public bool IsSpeedInRange(int speed)
        {
            return speed >= _low && speed <= _high;
        }
    }
}
