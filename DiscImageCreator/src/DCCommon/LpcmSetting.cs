namespace DiscImageCreator.DCCommon
{
    /// <summary>
    /// LPCM audio parameters. The _nSF codes are 1 for 44.1 kHz and 2 for 48 kHz.
    /// </summary>
    public class LpcmSetting
    {
        /// <summary>
        /// サンプリングレートを増やす場合はここで設定　44.1kHz:1 48kHz:2
        /// </summary>
        public uint _nSF;
        /// <summary>
        /// ビット数
        /// </summary>
        public uint _nBits;
        /// <summary>
        /// チャンネル数をここで指定
        /// </summary>
        public uint _nChannelAssign;
    }
}
