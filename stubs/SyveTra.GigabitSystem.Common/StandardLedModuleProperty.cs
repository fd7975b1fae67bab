// Replacement for the maker's description of the standard LED module that a scan board drives.
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 标准模组属性
    /// </summary>
    public class StandardLedModuleProperty : ICloneable
    {
        public StandardLedModuleProperty()
        {
            DataGroupSequence = new byte[32];
            RowsCtrlByDataGroup = new byte[32];
            PointTableData = new byte[256];
            ScanABCDCode = new byte[32];
            RGBCode = new byte[4];
        }

        public DataDirectionType DataDirectType { get; set; }
        public int ModulePixelCols { get; set; }
        public int ModulePixelRows { get; set; }
        public ChipType DriverChipType { get; set; }
        public ScanType ScanType { get; set; }
        public OEPolarityType OEPolarity { get; set; }
        public DecodeType DecType { get; set; }
        public int DataGroup { get; set; }
        /// <summary>数据组顺序</summary>
        public byte[] DataGroupSequence { get; set; }
        /// <summary>每个数据组控制的行数</summary>
        public byte[] RowsCtrlByDataGroup { get; set; }
        public int TotalPointInTable { get; set; }
        /// <summary>点表</summary>
        public byte[] PointTableData { get; set; }
        /// <summary>行译码（ABCD）码表</summary>
        public byte[] ScanABCDCode { get; set; }
        /// <summary>红绿蓝数据顺序</summary>
        public byte[] RGBCode { get; set; }

        public object Clone()
        {
            StandardLedModuleProperty copy = (StandardLedModuleProperty)MemberwiseClone();
            copy.DataGroupSequence = (byte[])DataGroupSequence.Clone();
            copy.RowsCtrlByDataGroup = (byte[])RowsCtrlByDataGroup.Clone();
            copy.PointTableData = (byte[])PointTableData.Clone();
            copy.ScanABCDCode = (byte[])ScanABCDCode.Clone();
            copy.RGBCode = (byte[])RGBCode.Clone();
            return copy;
        }
    }
}
