// Replacement for the maker's screen reader: reads the screen-information blob of a port's first
// sending card and decodes it into the port's screens.
using System.Collections.Generic;
using System.IO;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWProgrammedAccessor;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// 读取一个通信口的屏体信息
    /// </summary>
    public class ScreenInfoAccessor
    {
        /// <summary>屏体信息存放在通信口上第一张发送卡的软件空间</summary>
        private const byte SCREENINFO_SENDER_INDEX = 0;

        private readonly ILCTServerBaseProxy _proxy;
        private readonly string _portName;
        private LoadCommonInfoCompeleteCallBack _callBack;

        public ScreenInfoAccessor(ILCTServerBaseProxy proxy, NSCardType cardType, string portName)
        {
            _proxy = proxy;
            _portName = portName;
        }

        /// <summary>
        /// 从硬件读屏体信息，读完后调用 callBack
        /// </summary>
        /// <returns>请求已发出时为 Succeeded；否则不会有回调</returns>
        public HWSoftwareSpaceRes LoadDviScreenInfoFromHW(LoadCommonInfoCompeleteCallBack callBack)
        {
            _callBack = callBack;
            SoftwareSpaceReader reader = new SoftwareSpaceReader(_proxy, BuildRequest, OnBlobRead);
            return reader.Start() ? HWSoftwareSpaceRes.Succeeded : HWSoftwareSpaceRes.Failed;
        }

        /// <summary>
        /// 从保存的屏体信息数据块文件读屏体信息
        /// </summary>
        public bool LoadDviScreenInfoFromFile(string fileName, ref List<ILEDDisplayInfo> ledDisplayList, ref GraphicsDVIPortInfo dviInfo)
        {
            if (!File.Exists(fileName))
            {
                return false;
            }
            ushort graphRealWidth = 0;
            ushort screenCount = 0;
            return SoftWareSpaceAnalyser.ArrayToDviScreenInfo(File.ReadAllBytes(fileName), ref dviInfo, ref graphRealWidth,
                ref ledDisplayList, ref screenCount);
        }

        private PackageRequestReadData BuildRequest(ushort length, CompletePackageRequestEventHandler completeHandler)
        {
            return TGProtocolParser.ReadScreenInfo(_portName, SCREENINFO_SENDER_INDEX, length,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadScreenInfo", null, completeHandler);
        }

        private void OnBlobRead(byte[] blob)
        {
            List<ILEDDisplayInfo> ledDisplayList = null;
            GraphicsDVIPortInfo dviInfo = null;
            ushort graphRealWidth = 0;
            ushort screenCount = 0;
            if (blob != null && SoftWareSpaceAnalyser.ArrayToDviScreenInfo(blob, ref dviInfo, ref graphRealWidth, ref ledDisplayList, ref screenCount))
            {
                ScreenDviInfoObj screenInfo = new ScreenDviInfoObj();
                screenInfo.DisplayInfoList = ledDisplayList;
                _callBack(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Success, screenInfo));
            }
            else
            {
                _callBack(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Failed, null));
            }
        }
    }
}
