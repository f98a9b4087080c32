namespace QUALARO.TagCloud
{
    static class Helper
    {
        public static int GetTagWeight(int Count, int MaxCount)
        {
            // Integer division truncates before the double conversion, so Count 9 of MaxCount 10
            // gives 90, weight 2. MaxCount zero throws DivideByZeroException.
            double No = (Count * 100) / MaxCount;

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
