namespace CaptureMain
{
    /// <summary>
    /// デバイス情報
    /// </summary>
    public struct Device_Data
    {
        /// <summary>
        /// 接続デバイス番号
        /// </summary>
        public int m_nDeviceNum;
        /// <summary>
        /// 映像Filter名
        /// </summary>
        public string m_stVideoFilter;
        /// <summary>
        /// 音声Filter名
        /// </summary>
        public string m_stAudioFilter;
    }

    /// <summary>
    /// One Device_Data per card family. Both are structs, so changing a copy of a field leaves the
    /// stored one as it was; write it back. A default instance has null filter names and zero
    /// device numbers.
    /// </summary>
    public struct Device_Info
    {
        public Device_Data m_BlackMagic_Info;                        // BlackMagic Info
        public Device_Data m_BlueFish_Info;                          // BlueFish Info
        public Device_Data m_AJA_Info;                               // AJA Info
        public Device_Data m_Intensity_Info;                         // Intensity Info
    }

    /// <summary>
    /// A default instance has all four values at zero.
    /// </summary>
    public struct Preprocess_Info
    {
        public int FieldOrder;                                      // フィールド情報(ProgressiveCapture専用)
        public int CroppingLines;                                   // クロッピング値(ProgressiveCapture専用)
        public int DetectionLimit;                                  // 検出リミット値(ProgressiveCapture専用)
        public int DetectionRate;                                   // 検出レート値(ProgressiveCapture専用)
    }
}
