// Replacement for the maker's builder of physical displays: every screen of every port is one
// physical display, except the screens that a combined display groups together.
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// 由各通信口的显示屏与组合屏配置生成物理屏
    /// </summary>
    public static class ConstructPhysicalDisplaynInfo
    {
        /// <summary>
        /// 生成物理屏：先是各通信口上不属于任何组合屏的显示屏（名称为“通信口-序号”，序号从1起），
        /// 然后是至少有一个显示屏存在的组合屏
        /// </summary>
        /// <returns>allCommPortLedDisplayDic 为 null 时为 null</returns>
        public static List<PhysicalDisplayInfo> ConstructPhysicalDisplay(Dictionary<string, List<ILEDDisplayInfo>> allCommPortLedDisplayDic,
            List<SupperDisplayInfo> supperDisplayList)
        {
            if (allCommPortLedDisplayDic == null)
            {
                return null;
            }

            List<PhysicalDisplayInfo> physicalList = new List<PhysicalDisplayInfo>();
            List<PhysicalDisplayInfo> combinedList = new List<PhysicalDisplayInfo>();
            HashSet<string> combinedScreens = new HashSet<string>();
            if (supperDisplayList != null)
            {
                foreach (SupperDisplayInfo supperDisplay in supperDisplayList)
                {
                    PhysicalDisplayInfo combined = NewPhysicalDisplay(supperDisplay.DisplayName, supperDisplay);
                    foreach (SupperDisplayScreenInfo member in supperDisplay.ScreenList)
                    {
                        List<ILEDDisplayInfo> portScreens;
                        if (member.PortName != null && allCommPortLedDisplayDic.TryGetValue(member.PortName, out portScreens)
                            && portScreens != null && member.ScreenIndex >= 0 && member.ScreenIndex < portScreens.Count)
                        {
                            AddScreen(combined, member.PortName, portScreens, member.ScreenIndex);
                            combinedScreens.Add(member.PortName + "\n" + member.ScreenIndex);
                        }
                    }
                    if (combined.LedInfoDic.Count > 0)
                    {
                        combinedList.Add(combined);
                    }
                }
            }

            foreach (KeyValuePair<string, List<ILEDDisplayInfo>> port in allCommPortLedDisplayDic)
            {
                if (port.Value == null)
                {
                    continue;
                }
                for (int i = 0; i < port.Value.Count; i++)
                {
                    if (!combinedScreens.Contains(port.Key + "\n" + i))
                    {
                        PhysicalDisplayInfo single = NewPhysicalDisplay(port.Key + "-" + (i + 1), null);
                        AddScreen(single, port.Key, port.Value, i);
                        physicalList.Add(single);
                    }
                }
            }
            physicalList.AddRange(combinedList);
            return physicalList;
        }

        private static PhysicalDisplayInfo NewPhysicalDisplay(string name, SupperDisplayInfo combineInfo)
        {
            PhysicalDisplayInfo display = new PhysicalDisplayInfo();
            display.PhysicalScreenName = name;
            display.ScreenCombineInfo = combineInfo;
            display.LedInfoDic = new Dictionary<string, List<ILEDDisplayInfo>>();
            display.CurConfigLedInfoIndexDic = new Dictionary<string, List<int>>();
            return display;
        }

        private static void AddScreen(PhysicalDisplayInfo display, string portName, List<ILEDDisplayInfo> portScreens, int index)
        {
            if (!display.LedInfoDic.ContainsKey(portName))
            {
                display.LedInfoDic.Add(portName, new List<ILEDDisplayInfo>());
                display.CurConfigLedInfoIndexDic.Add(portName, new List<int>());
            }
            display.LedInfoDic[portName].Add(portScreens[index]);
            display.CurConfigLedInfoIndexDic[portName].Add(index);
        }
    }
}
