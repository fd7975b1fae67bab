using Nova.Control.GammaAdjust;

namespace BrightAdjustTool
{
    /// <summary>
    /// 要调整的亮度数据信息
    /// </summary>
    public struct AdjustBrightData
    {
        #region 低灰模式

        /// <summary>
        /// Each region's bool flag decides whether that region's values are applied; with the flag
        /// false the values are ignored.
        /// </summary>
        public bool IsEnableLowBrightMode; //是否启用低灰模式
         #endregion

        #region Gain

        /// <summary>
        /// Gain bytes cover 0 to 255, the whole range the byte type allows.
        /// </summary>
        public bool IsAdjustGain;  //是否调整或恢复驱动芯片的Gain值
        public byte RedGain;     //驱动芯片的红色Gain值
        public byte GreenGain;   //驱动芯片的绿色Gain值
        public byte BlueGain;    //驱动芯片的蓝色Gain值

        #endregion

        #region RGB亮度

        //调整和恢复屏体RGB三色的亮度
        public bool IsAdjustRGBBrightness;

        /// <summary>
        /// 驱动芯片红色灰阶
        /// </summary>
        public byte RedBright;

        /// <summary>
        /// 驱动芯片绿色灰阶
        /// </summary>
        public byte GreenBright;

        /// <summary>
        /// 驱动芯片蓝色灰阶
        /// </summary>
        public byte BlueBright;

        /// <summary>
        /// 像素亮度百分比，其值范围为[0, 100]，若不调整亮度则填0
        /// </summary>
        public byte BrightPercent;
        #endregion

        #region Gamma
        /// <summary>
        /// GammaValue and CurGammaAdjustMode are read only when IsAdjustGamma is true.
        /// </summary>
        public bool IsAdjustGamma;
        public float GammaValue;
        public Nova.Control.GammaAdjust.GammaMode CurGammaAdjustMode;
        #endregion
    }
}
