// Replacement for the maker's completion arguments of an accessor's read: the result and, on
// success, the object read (ScreenDviInfoObj, RedundancyInfoObject, SenderModulationInfoObject).
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// 读取公共信息完成的参数
    /// </summary>
    public class CommonInfoCompeleteArgs : EventArgs
    {
        public CommonInfoCompeleteArgs(CommonInfoCompeleteResult result, object softwareSpaceObj)
        {
            Result = result;
            SoftwareSpaceObj = softwareSpaceObj;
        }

        public CommonInfoCompeleteResult Result { get; private set; }

        public object SoftwareSpaceObj { get; private set; }
    }
}
