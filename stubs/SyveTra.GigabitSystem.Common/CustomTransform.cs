// Replacement for the maker's conversion helpers: language look-ups, card types, a UI-friendly delay.
using System;
using System.Collections;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 常用转换
    /// </summary>
    public static class CustomTransform
    {
        /// <summary>
        /// 扩展的控制系统型号ID
        /// </summary>
        private const int CONTROLLER_CARD_TYPE_EX = 0x9101;

        /// <summary>
        /// 从语言表中取字符串
        /// </summary>
        /// <returns>表中有该键时返回 true</returns>
        public static bool GetLanguageString(string key, Hashtable langTable, out string text)
        {
            text = null;
            if (langTable == null || key == null || !langTable.ContainsKey(key))
            {
                return false;
            }
            text = langTable[key] as string;
            return text != null;
        }

        /// <summary>
        /// 取芯片类型的显示名
        /// </summary>
        public static string GetChipTypeToString(ChipType chipType, Hashtable langTable)
        {
            string text;
            if (!GetLanguageString(chipType.ToString(), langTable, out text))
            {
                text = chipType.ToString();
            }
            return text;
        }

        /// <summary>
        /// 延时，期间处理界面消息
        /// </summary>
        /// <param name="milliseconds">总时长</param>
        /// <param name="step">每次等待的时长</param>
        public static void Delay(int milliseconds, int step)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(step);
            }
        }

        /// <summary>
        /// 型号ID转为卡类型
        /// </summary>
        public static NSCardType ModelIdToNSCarType(int moduleId)
        {
            if (Enum.IsDefined(typeof(NSCardType), moduleId) || moduleId == CONTROLLER_CARD_TYPE_EX)
            {
                return (NSCardType)moduleId;
            }
            return NSCardType.NS_Unknown;
        }

        /// <summary>
        /// 型号ID是否为控制系统（发送卡）
        /// </summary>
        public static bool IsSystemController(int moduleId)
        {
            return IsSystemController(ModelIdToNSCarType(moduleId));
        }

        /// <summary>
        /// 卡类型是否为控制系统（发送卡）
        /// </summary>
        public static bool IsSystemController(NSCardType cardType)
        {
            switch ((int)cardType)
            {
                case (int)NSCardType.TYPE_COM:
                case (int)NSCardType.TYPE_WIFI:
                case CONTROLLER_CARD_TYPE_EX:
                case (int)NSCardType.NSDVI19M0000:
                case (int)NSCardType.VDC150:
                case (int)NSCardType.NS_Gigabit_DVI_Sender:
                    return true;
                default:
                    return false;
            }
        }
    }
}
