namespace CommonCtrlLib
{
    /// <summary>
    /// Frame-rate index (CommonData.enumFrameRate order) to the frames of one time-code second,
    /// for time-code maths (CommonFunc.TimeToFrame and its family).
    /// </summary>
    public static class Vinf_Frame_TimeCode
    {
        public static int get_data(int idx)
        {
            return ConvertData.GetFrameRateValue(idx);
        }
    }

    /// <summary>
    /// Frame-rate index (CommonData.enumFrameRate order) to the time-code format that goes with
    /// it, as CommonFunc.TimeToFrame takes it: 0 = drop frame for the 29.97 and 59.94 rates,
    /// 1 = non-drop for the others.
    /// </summary>
    public static class VencConv_Time_code_format
    {
        private static readonly int[] TimeCodeFormat = new int[] { 1, 1, 1, 0, 1, 0, 1, 0 };

        public static int get_data(int idx)
        {
            if (idx < 0 || idx >= TimeCodeFormat.Length)
            {
                return 1;
            }
            return TimeCodeFormat[idx];
        }
    }
}
