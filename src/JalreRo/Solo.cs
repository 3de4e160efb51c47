namespace GarsaRex
{
    public static class Solo
    {
        /// <summary>
        /// Refrigeration mode of manual mode and of a program interval, in the order of the
        /// refrigeration list: no cooling, single stage (cascade on SPD chambers), power save.
        /// </summary>
        public static class RfgMode
        {
            public const int CASCADE = 0;
            public const int SINGLE = 1;
            public const int PSM = 2;
        }
    }
}
