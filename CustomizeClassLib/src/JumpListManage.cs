using System;

namespace CustomizeClassLib
{
    /// <summary>
    /// Names and values of the jump list classifications. The classification number is the
    /// position of its flag in the jump list setting string (see JumpListSetting).
    /// </summary>
    public class JumpListManage
    {
        /// <summary>One row of the merged jump list: the item, its file (0 system, 1 user) and its index there.</summary>
        public class SortData
        {
            public CommonCtrlLib.ParseJumpList.VideoBlockData.AngleUnitData.JumpItemData m_JumpListData;
            public int m_iDataClass;
            public int m_iDataIndex;
        }

        public static readonly string[] ClassificationName = new string[]
        {
            "Access Point", "Weight Adjust", "CS Disable", "Deblocking Filter", "DCT Size",
            "Scaling List", "Gradation Improvement", "QMatrix", "Picture Type", "Auto Customize",
            "User(Preview)", "User(Customize)", "Macro Block Rate Control", "Refreshing Suppress", "Trailing Suppress",
            "Flag", "Key Frame", "Reserved", "Reserved", "Progressive"
        };

        public JumpListManage()
        {
        }

        public string GetClassificationString(int iClassification, string Value)
        {
            if (iClassification < 0 || iClassification >= ClassificationName.Length)
            {
                return iClassification.ToString();
            }
            return ClassificationName[iClassification];
        }

        /// <summary>
        /// The value as shown: a signed step for Weight Adjust, ON/OFF for the switch items, the
        /// text itself for the rest ("" when there is none).
        /// </summary>
        public string GetCustomizeValue(int iClassification, string Value)
        {
            if (Value == null || Value.Trim().Length == 0)
            {
                return "";
            }
            int iValue;
            switch (iClassification)
            {
                case 1:
                    if (int.TryParse(Value, out iValue))
                    {
                        return (iValue > 0) ? "+" + iValue.ToString() : iValue.ToString();
                    }
                    break;
                case 2:
                case 12:
                case 13:
                case 14:
                case 19:
                    if (int.TryParse(Value, out iValue))
                    {
                        return (iValue != 0) ? "ON" : "OFF";
                    }
                    break;
            }
            return Value;
        }
    }
}
