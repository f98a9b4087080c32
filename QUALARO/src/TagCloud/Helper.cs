namespace QUALARO.TagCloud
{
    static class Helper
    {
        public static int GetTagWeight(int Count, int MaxCount)
        {
            // The percentage is taken in double, so Count 91 of MaxCount 100 gives 91, weight 1.
            double No = (Count * 100.0) / MaxCount;

            if (No > 90)
                return 1;
            if (No > 70)
                return 2;
            if (No > 50)
                return 3;
            if (No > 30)
                return 4;
            if (No > 10)
                return 5;

            return 6;

        }
    }
}
