using System.Runtime.InteropServices;

namespace MUI
{
	/// <summary>
	/// LibWrap : MUIGenerator.dll load required !
	/// </summary>
	internal class	LibWrap
	{		
		/// <summary>
		/// Holds only static P/Invoke entry points into MUIGenerator.dll, so the DLL must be
		/// loadable from the process search path before any member is called.
		/// </summary>
		public LibWrap()
		{
		}

		/// <summary>
		/// Sets up the engine's global state; callers pair it with Terminate, and each generate or
		/// range run calls it again before use.
		/// </summary>
		[DllImport("MUIGenerator.dll")]
		public static extern void Init();
		[DllImport("MUIGenerator.dll")]
		public static extern void Terminate();
		/// <summary>
		/// The delegate passed here must stay referenced on the managed side for as long as the
		/// engine may call back, or the collector can reclaim it.
		/// </summary>
		[DllImport("MUIGenerator.dll")]
		public static extern void SetCallBack(MUIDLLCallBack pf, int reserved);
		[DllImport("MUIGenerator.dll")]
		public static extern void SetVESParam(string path, long startPTS, bool outText, int ChannelAssign);
        [DllImport("MUIGenerator.dll")]
        public static extern bool AddESItem(StMUIESItem esItem, string subStream);
        [DllImport("MUIGenerator.dll")]
		public static extern bool DoGenerate();
		[DllImport("MUIGenerator.dll")]
		public static extern bool GetWAVInfo(string path, ref int sf, ref int ss, ref int ch);
		[DllImport("MUIGenerator.dll")]
		public static extern bool HaveCC(string path, MUIESType type);
		[DllImport("MUIGenerator.dll")]
		public static extern int GetErrorCode();
		/// <summary>
		/// The returned native string is marshalled into a managed string by the default
		/// marshaller.
		/// </summary>
		[DllImport("MUIGenerator.dll")]
		public static extern string GetErrorString();
		/// <summary>
		/// Its result is reported as the file name when a generate run fails.
		/// </summary>
		[DllImport("MUIGenerator.dll")]
		public static extern string GetExecutingPath();

		/// <summary>
		/// VES情報作成
		/// </summary>
		/// <param name="vesPath">VESPath</param>
		/// <returns>セッションハンドル（-1：引数エラー）</returns>
		[DllImport("MUIGenerator.dll")]
		public static extern int CreateVesInfo(string vesPath);

		/// <summary>
		/// VES情報取得
		/// </summary>
		/// <param name="handle">セッションハンドル</param>
		/// <param name="info">VES情報格納先</param>
		/// <returns>取得成功？（true or false）</returns>
		[DllImport("MUIGenerator.dll")]
		public static extern bool GetVesInfo(int handle, ref StVesInfo info);

		/// <summary>
		/// 情報取得対象ES数取得
		/// </summary>
		/// <param name="handle">セッションハンドル</param>
		/// <returns>対象ES数（-1：失敗）</returns>
		[DllImport("MUIGenerator.dll")]
		public static extern int GetVesEsCount(int handle);

		/// <summary>
		/// ES名称取得
		/// </summary>
		/// <param name="handle">セッションハンドル</param>
		/// <param name="no">ESNo（0～）</param>
		/// <returns>ES名称（NULL：失敗）</returns>
		[DllImport("MUIGenerator.dll")]
		public static extern string GetVesEsName(int handle, int no);

		/// <summary>
		/// VESパラメータ取得
		/// </summary>
		/// <param name="handle">セッションハンドル</param>
		/// <param name="tag">タグ名</param>
		/// <returns>データ（NULL：取得失敗 or 無）</returns>
		[DllImport("MUIGenerator.dll")]
		public static extern string GetVesParamString(int handle, string tag);

		/// <summary>
		/// VESパラメータ設定
		/// </summary>
		/// <param name="handle">セッションハンドル</param>
		/// <param name="tag">タグ名</param>
		/// <param name="data">設定データ</param>
		/// <returns>設定成功？（true or false）</returns>
		[DllImport("MUIGenerator.dll")]
		public static extern bool SetVesParamString(int handle, string tag, string data);

		/// <summary>
		/// VES情報のPTSからユニット検索
		/// </summary>
		/// <param name="handle">セッションハンドル</param>
		/// <param name="pts">検索PTS</param>
		/// <param name="frameType">フレームタイプ</param>
		/// <param name="UI_Search_Flag">かつかみ検索フラグ</param>
		/// <param name="effectiveRange">対象Unit範囲（0：バラバラ、n：PTS±n）</param>
		/// <returns>該当ユニット番号（-1：失敗）</returns>
		[DllImport("MUIGenerator.dll")]
		public static extern int FindUnit(int handle, long pts, MUIFrameType frameType, uint UI_Search_Flag, long effectiveRange);

		/// <summary>
		/// 指定ユニットの次の位置にあるユニットの番号取得
		/// </summary>
		/// <param name="handle">セッションハンドル</param>
		/// <param name="start">指定開始番号</param>
		/// <param name="frameType">フレームタイプ</param>
		/// <param name="UI_Search_Flag">かつかみ検索フラグ</param>
		/// <returns>存在するなら新ユニット番号（-1：失敗、-2：指定開始番号がRange外)</returns>
		[DllImport("MUIGenerator.dll")]
		public static extern int GetNextUnit(int handle, int start, MUIFrameType frameType, uint UI_Search_Flag);

		/// <summary>
		/// 指定ユニットの前の位置にあるユニットの番号取得
		/// </summary>
		/// <param name="handle">セッションハンドル</param>
		/// <param name="start">指定開始番号</param>
		/// <param name="frameType">フレームタイプ</param>
		/// <param name="UI_Search_Flag">かつかみ検索フラグ</param>
		/// <returns>存在するなら新ユニット番号（-1：失敗、-2：指定開始番号がRange外)</returns>
		[DllImport("MUIGenerator.dll")]
		public static extern int GetPrevUnit(int handle, int start, MUIFrameType frameType, uint UI_Search_Flag);

		/// <summary>
		/// 特定ユニットの情報取得
		/// </summary>
		/// <param name="handle">セッションハンドル</param>
		/// <param name="no">特定ユニット番号</param>
		/// <param name="info">ユニット情報格納</param>
		/// <returns>取得成功？（true：成功、false：失敗（ユニット番号不正））</returns>
		[DllImport("MUIGenerator.dll")]
		public static extern bool GetUnitInfo(int handle, int no, int ChNo, ref StUnitInfo info);

		/// <summary>
		/// 仮想的ユニット情報取得
		/// </summary>
		/// <param name="handle">セッションハンドル</param>
		/// <param name="no">StartRange()によって指定された範囲を0とした番号</param>
		/// <param name="info">ユニット情報格納先</param>
		/// <param name="mode">[0] 切り覚えないようにＧＯＰ単位でチェックする、[1] 切り覚えないようにユニット単位でチェックする（ビットフラグ）</param>
		/// <returns>取得成功？（true：成功、false：失敗（ユニット番号不正））</returns>
		[DllImport("MUIGenerator.dll")]
		public static extern bool GetVirtualUnitInfo(int handle, int no, ref StUnitInfo info, int mode);

		/// <summary>
		/// 開放
		/// </summary>
		/// <param name="handle">セッションハンドル</param>
		[DllImport("MUIGenerator.dll")]
		public static extern void DeleteVesInfo(int handle);

		/// <summary>
		/// 指定部分時刻シフト実行前パラメータチェック
		/// </summary>
		/// <param name="srcVes">入力VESファイル名</param>
		/// <param name="startUnitNo">開始フレーム番号</param>
		/// <param name="frames">シフトフレーム数</param>
		/// <returns>実行可能？（true：可能、false：不可）</returns>
		[DllImport("MUIGenerator.dll")]
		public static extern bool IsValidShiftTime(string srcVes, int startUnitNo, int frames);

		/// <summary>
		/// 指定部分時刻シフト実行
		/// </summary>
		/// <param name="srcVes">入力VESファイル名</param>
		/// <param name="dstVes">出力VESファイル名</param>
		/// <param name="startUnitNo">開始フレーム番号</param>
		/// <param name="frames">シフトフレーム数</param>
		/// <param name="outText">テキスト出力する？（true or false）</param>
		/// <returns>実行成功？（true or false）</returns>
		[DllImport("MUIGenerator.dll")]
		public static extern bool ShiftTime(string srcVes, string dstVes, int startUnitNo, int frames, bool outText);

		/// <summary>
		/// Range抜き出しチェック
		/// </summary>
		/// <param name="srcVes">入力VESファイル名</param>
		/// <param name="unitOffset">抜き出し開始位置（オフセット）</param>
		/// <param name="unitCount">抜き出しユニット数</param>
		/// <returns>実行可能？（true：可能、false：不可）</returns>
		[DllImport("MUIGenerator.dll")]
		public static extern bool IsValidSetRange(string srcVes, int unitOffset, int unitCount);

        /// <summary>
        /// Range抜き出し
        /// </summary>
        /// <param name="srcVes">入力VESファイル名</param>
        /// <param name="dstVes">出力VESファイル名</param>
        /// <param name="unitOffset">抜き出し開始位置（オフセット）</param>
        /// <param name="unitCount">抜き出しユニット数</param>
        /// <param name="outText">テキスト出力する？（true or false）</param>
        /// <returns>実行成功？（true or false）</returns>
        [DllImport("MUIGenerator.dll")]
		public static extern bool StartRange(string srcVes, string dstVes, int unitOffset, int unitCount, bool outText);

        /// <summary>
        /// スムースティング
        /// </summary>
        /// <param name="srcVes">入力ESファイル名</param>
        /// <param name="esPath">出力ESファイル名</param>
        /// <param name="unitOffset">スムースティング開始位置（オフセット）</param>
        /// <param name="unitCount">スムースティングユニット数</param>
        /// <returns>実行成功？（true or false）</returns>
        [DllImport("MUIGenerator.dll")]
        public static extern bool StartSmoothing(string srcVes, string esPath, int unitOffset, int unitCount);


		/// <summary>
		/// マルチチャンネルWavファイル作成指示
		/// </summary>
		/// <param name="BasewavPath">作成元となるWaveファイル名</param>
		/// <param name="wavPath">作成したWaveファイル名</param>
		/// <param name="nChannelAssign">Waveファイルのチャンネル数</param>
		/// <param name="nMultiChannelNum">作成するWaveファイルのチャンネル数</param>
		/// <returns>実行成功？（true or false）</returns>
		[DllImport("MUIGenerator.dll")]
		public static extern bool SetInpLPCMMultiChannelAssign(string BasewavPath, string wavPath, int nChannelAssign, int nMultiChannelNum);

		/// <summary>
		/// 作成するマルチチャンネルWaveファイルのチャンネル数を設定
		/// </summary>
		/// <param name="nMultiChannelNum">作成するWaveファイルのチャンネル数</param>
		/// <returns>実行成功？（true or false）</returns>
		[DllImport("MUIGenerator.dll")]
		public static extern bool SetLPCMMultiChannelAssignVal(int nMultiChannelNum);

		/// <summary>
		/// VESにマルチチャンネルWaveファイルを設定する
		/// </summary>
		/// <param name="cInpWavPath">作成したWaveファイル名</param>
		/// <param name="nInpWavChAssgn">Waveファイルのチャンネル数</param>
		/// <param name="nMltWavChNum">作成するWaveファイルのチャンネル数</param>
		/// <returns>なし</returns>
		[DllImport("MUIGenerator.dll")]
		public static extern void AddMltWavESItem(string cInpWavPath, int nInpWavChAssgn, int nMltWavChNum);

		/// <summary>
		/// チャンネル統合用サンプル
		/// </summary>
		/// <param name="esPath">作成したESファイル名</param>
		/// <param name="nInpWavChAssgn">チャンネル数</param>
		/// <param name="nItem">処理を行ったアイテム数</param>
		/// <returns>なし</returns>
		[DllImport("MUIGenerator.dll")]
		public static extern void nTestWrap(string esPath, int nInpWavChAssgn, int nItem);

		/// <summary>
		/// MuiMultiWavESItem情報クリア
		/// </summary>
		/// <returns>なし</returns>
		[DllImport("MUIGenerator.dll")]
		public static extern void ClearLPCMMultiInfo();

		/// <summary>
		/// チャンネル統合用サンプル
		/// </summary>
		/// <param name="esPath">作成したESファイル名</param>
		/// <param name="nInpWavChAssgn">Waveファイルのチャンネル数</param>
		/// <param name="nItem">AddMltWavESItemで設定したアイテム数</param>
		/// <returns>なし</returns>
		[DllImport("MUIGenerator.dll")]
		public static extern void nTestAdd(string esPath, int nInpWavChAssgn, int nItem);

		/// <summary>
		/// エラーチェックON/OFF制御
		/// </summary>
		/// <param name="ErrAttNo">0:MtoGFile_ErrorCheckAttribute_BDROM、1:MtoGFile_ErrorCheckAttribute_ETC</param>
		/// <param name="onoff">true:エラーチェックON、false:エラーチェックOFF</param>
		/// <returns>成功？（true or false）</returns>
		[DllImport("MUIGenerator.dll")]
		public static extern bool SetErrChkOption(int ErrAttNo, bool onoff);

		/// <summary>
		/// エラーチェックON/OFF情報取得
		/// </summary>
		/// <param name="ErrAttNo">0:MtoGFile_ErrorCheckAttribute_BDROM、1:MtoGFile_ErrorCheckAttribute_ETC</param>
		/// <returns>true:エラーチェックON、false:エラーチェックOFF</returns>
		[DllImport("MUIGenerator.dll")]
		public static extern bool GetErrChkOption(int ErrAttNo);
	}
}
