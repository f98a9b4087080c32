namespace QUALARO.TagCloud
{
    static class Helper
    {
        public static int GetTagWeight(int Count, int MaxCount)
        {
            // The percentage is taken in double, so Count 91 of MaxCount 100 gives 91, weight 1.
            double percent = (Count * 100.0) / MaxCount;

            if (percent > 90)
                return 1;
            if (percent > 70)
                return 2;
            if (percent > 50)
                return 3;
            if (percent > 30)
                return 4;
            if (percent > 10)
                return 5;

            return 6;

        }
    }
}
