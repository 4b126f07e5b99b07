/*
 * Switches the form to batch capture mode when its radio button is checked, disposes designer
 * components, and resets the form's capture, device, timing and post-processing fields to their
 * starting values. InitializeParameter also returns the mode to batch and the status to stopped.
 */
using System;
using System.Windows.Forms;

namespace CaptureMain
{
	public partial class Form_CaptureMain : System.Windows.Forms.Form
	{
		private void radioButton_EasyEncode_CheckedChanged(object sender, System.EventArgs e)
		{
			// CheckedChanged also fires when the button is unchecked, so the mode is set and
			// CaptureModeChange runs only on the checked transition.
			if (radioButton_EasyEncode.Checked)
			{
				m_nSelectCaptureMode = CAPTURE_MODE_BATCH;
				CaptureModeChange();
			}
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit Dispose call, not when called with
			// false.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeParameter()
		{
			m_SelectFileName = "";
			m_DefaultFilePath = "";
			m_nSelectVideoFormat = 0;
			m_nSelectVideoBitSize = 0;
			m_nSelectAudioChannel = 0;
			m_nSelectAudioBitSize = 0;
			m_nSelectCaptureMode = CAPTURE_MODE_BATCH;
			m_nFrameRateValue = 0;
			m_nTimeCodeFormat = 0;
			// Device number and COM port start at 1, while most other selections start at 0.
			m_nSelectDevice = 1;
			m_nSelectComPort = 1;
			m_nCaptureStatus = CAPTURE_STATUS_STOP;
			m_nVTR_Status = 0;
			m_nRCM_Dev_Status = 0;
			m_bDurationTimeCheck = true;
			m_nVTC_Dev_Status = 0;
			m_nVTC_Dev_ErrorCheck = 0;
			m_bStandby_Status = true;
			m_bError_StopTimer = false;
			m_bSelectDeviceError = true;
			m_bAudioCaptureCheck = true;
			m_bDropFrameCheck = true;
			m_nDropTapeCheck = 0;
			m_nBatchCaptureStartFrame = 0;
			m_nBatchCaptureEndFrame = 0;
			m_nBatchCaptureNum = 0;
			m_nBatchCaptureDur = 0;
			m_nBatchCaptureDurSum = 0;
			m_nBatchCaptureDurSub = 0;
			m_nCapture_VTCStatus_ErrorCheck = 0;
			m_PPInfo.FieldOrder = 0;
			m_PPInfo.CroppingLines = 0;
			// Detection limit starts at the list maximum.
			m_PPInfo.DetectionLimit = LIST_COUNT_ITEM_MAX;
			m_PPInfo.DetectionRate = 40;
			m_bDataUpdate = false;
			m_bSaveConfirmed = true;
			m_nAspectRatio = 2;
			m_nDVDMode = 0;
			m_nCueUpStartTime = 0;
			m_nDeviceNameNum = 1;
			// The existing setup list is emptied rather than replaced.
			m_SetupListFileName.Clear();
		}
	}
}
