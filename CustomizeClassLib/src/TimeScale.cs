using System;

namespace CustomizeClassLib
{
    /// <summary>
    /// The time scales of the customize graphs: the names shown in the scale combo and the span of
    /// one scale division. Indexes 0 to 3 are spans in frames; the higher ones are in seconds, and
    /// the callers multiply them by the frame rate value. Table 1 is for the frame rates coded
    /// below 3 (23.976p, 24p, 50i), table 2 for the others.
    /// </summary>
    public static class TimeScale
    {
        private static readonly int[] m_Scale1 = { 1, 2, 4, 12, 1, 2, 5, 10, 30, 60 };
        private static readonly int[] m_Scale2 = { 1, 3, 6, 15, 1, 2, 5, 10, 30, 60 };

        /// <summary>The combo items for frame rate code iFrameRate.</summary>
        public static object[] CustomizeInfo_GetScaleObject(int iFrameRate)
        {
            int[] table = (iFrameRate < 3) ? m_Scale1 : m_Scale2;
            object[] items = new object[table.Length];
            for (int i = 0; i < table.Length; i++)
            {
                if (i <= 3)
                {
                    items[i] = table[i] + ((table[i] == 1) ? "frame" : "frames");
                }
                else if (table[i] < 60)
                {
                    items[i] = table[i] + "sec";
                }
                else
                {
                    items[i] = (table[i] / 60) + "min";
                }
            }
            return items;
        }

        public static int TimeScale1_DBF_data(int iIndex)
        {
            return m_Scale1[Clamp(iIndex)];
        }

        public static int TimeScale2_DBF_data(int iIndex)
        {
            return m_Scale2[Clamp(iIndex)];
        }

        private static int Clamp(int iIndex)
        {
            return Math.Max(0, Math.Min(m_Scale1.Length - 1, iIndex));
        }
    }
}
