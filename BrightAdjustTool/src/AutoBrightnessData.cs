/*
 * Holds one scanned brightness reading and whether reading it succeeded, each exposed through a
 * plain get/set property over its own field.
 */
namespace BrightAdjustTool
{
    /// <summary>
    /// 自动调节亮度时所需要的参数数据
    /// </summary>
    public class AutoBrightnessData
    {
        private int _scanBrightnessData;
        /// <summary>
        /// Defaults to false, so an instance built without arguments reports an unsuccessful read.
        /// </summary>
        private bool _isReadScanSuccess;

        public int ScanBrightnessData
        {
            get
            {
                return _scanBrightnessData;
            }
            set
            {
                _scanBrightnessData = value;
            }
        }

        public bool IsReadScanSuccess
        {
            get
            {
                return _isReadScanSuccess;
            }
            set
            {
                _isReadScanSuccess = value;
            }
        }

        /// <summary>
        /// Leaves ScanBrightnessData at 0 and IsReadScanSuccess false.
        /// </summary>
        public AutoBrightnessData()
        {
        }
        public AutoBrightnessData(int scanBrightnessData, bool isReadScanSuccess)
        {
            this._scanBrightnessData = scanBrightnessData;
            this._isReadScanSuccess = isReadScanSuccess;
        }
    }
}
