// Replacement for the maker's scan-board (receiving card) properties: the module it drives and
// how it drives it. Kept by FormMain in the scan-board page file (XML through XmlSerializer).
using System;
using System.Reflection;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 扫描板属性
    /// </summary>
    public class ScanBoardProperty
    {
        public ScanBoardProperty()
        {
            StandardLedModuleProp = new StandardLedModuleProperty();
            ColorMatrix = new int[16];
            SubFieldPart = new int[8];
            GroupSwapInfo = new byte[32];
        }

        #region Module

        /// <summary>扫描板驱动的标准模组</summary>
        public StandardLedModuleProperty StandardLedModuleProp { get; set; }
        public int ModuleCols { get; set; }
        public int ModuleRows { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public ModuleCascadeDiretion ModCascadeType { get; set; }
        public int PhysicalDataGroupNum { get; set; }
        public int LogicalDataGroupNum { get; set; }
        public int PointNumberPerDriver { get; set; }
        public bool IsIrRegular { get; set; }
        public int DriverFucntion { get; set; }
        public bool TwentyDataGroupEnable { get; set; }
        public bool GroupSwapEnable { get; set; }
        public byte[] GroupSwapInfo { get; set; }
        public int AddrExtend { get; set; }

        #endregion

        #region Brightness and colour

        public int GammaValue { get; set; }
        public int Brightness { get; set; }
        public int RedBright { get; set; }
        public int GreenBright { get; set; }
        public int BlueBright { get; set; }
        public int VRedBright { get; set; }
        /// <summary>4×4 颜色矩阵，按行存放</summary>
        public int[] ColorMatrix { get; set; }

        #endregion

        #region Gray and timing

        public int GrayDepth { get; set; }
        public GrayModeType GrayMode { get; set; }
        public GrayRealizeType GrayRealize { get; set; }
        public int RefNumPerVs { get; set; }
        public bool IsLightFrom1stGray { get; set; }
        public GhostRemoveModeType GhostRemoveType { get; set; }
        public int BlankUnitNumPerScan { get; set; }
        public int RowChangePoint { get; set; }
        public bool ABCDRollOver { get; set; }
        public int GclkNumPerScan { get; set; }
        public int TotalGclkUnitNumPerScan { get; set; }
        public int LightTimeRatio { get; set; }
        public int ShiftUnitNum { get; set; }
        public int TotalUnitNum { get; set; }
        public int LightTime { get; set; }
        public int DclkUnitCycle { get; set; }
        public int DclkPhase { get; set; }
        public int DclkHigh { get; set; }
        public int DclkHighRatio { get; set; }
        public int CtrlEndPoint { get; set; }
        public int GCLKRate { get; set; }
        public int GCLKPhase { get; set; }
        public int GCLKDuty { get; set; }
        public int SubFields { get; set; }
        public int[] SubFieldPart { get; set; }
        public int LowGrayCompensation { get; set; }
        public LowGrayQueryMode LowGrayQuery { get; set; }
        public SmartSetMode SmartSetMode { get; set; }
        public ShowTypeWhenPortDisconnected OfflineFrame { get; set; }

        #endregion

        #region Calibration

        public bool IsEnableCalibration { get; set; }
        public bool IsChromaCorrentionLowGray { get; set; }
        public int CorrectionMode { get; set; }
        public CoefficientSourceType CoefSourceType { get; set; }

        #endregion

        /// <summary>
        /// 把全部属性复制到 target（数组与模组属性复制一份）
        /// </summary>
        /// <returns>target 为 null 时为 false</returns>
        public bool CopyTo(ScanBoardProperty target)
        {
            if (target == null)
            {
                return false;
            }
            foreach (PropertyInfo property in typeof(ScanBoardProperty).GetProperties())
            {
                object value = property.GetValue(this, null);
                ICloneable cloneable = value as ICloneable;
                property.SetValue(target, cloneable == null ? value : cloneable.Clone(), null);
            }
            return true;
        }
    }
}
