/*
 * Event data reporting that one display's adjustment has finished: the display name, whether
 * adjustment data was sent, and that display's last-adjustment record. All three values are set by
 * the single constructor and exposed only through getters.
 */
using System;

namespace BrightAdjustTool
{
    /// <summary>
    /// 完成调节的事件参数
    /// </summary>
    public class CompleteAdjustArgs : EventArgs
    {
        /// <summary>
        /// The default instance here is always replaced by the constructor argument, so AdjustInfo
        /// is whatever the caller passed, including null.
        /// </summary>
        private OneDisplayLastAdjustInfo _adjustInfo=new OneDisplayLastAdjustInfo();
        /// <summary>
        /// 一个调节对象的最后一次调节信息
        /// </summary>
        public OneDisplayLastAdjustInfo AdjustInfo
        {
            get
            {
                return _adjustInfo;
            }
        }

        private string _displayName = "";
        /// <summary>
        /// 显示屏名字
        /// </summary>
        public string DisplayName
        {
            get
            {
                return _displayName;
            }
        }

        private bool _isSendAdjustData=false ;
        /// <summary>
        /// 是否已经发送数据
        /// </summary>
        public bool IsSendAdjustData
        {
            get
            {
                return _isSendAdjustData;
            }
        }

        public CompleteAdjustArgs(bool isSendAdjustData,string displayName, OneDisplayLastAdjustInfo adjustInfo)
        {
            this._isSendAdjustData = isSendAdjustData;
            _displayName = displayName;
            _adjustInfo = adjustInfo;
        }
    }
}
