// Replacement for the proxy interface of the maker's libraries: what the windows use of a
// connection to the devices, whichever system (synchronized, asynchronous, demo) serves it.
using System;
using System.Collections.Generic;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 与控制系统通讯的消息代理
    /// </summary>
    public interface ILCTServerBaseProxy
    {
        event EventHandler CompleteConnectAllController;
        event ConnectEquipmentEventHandler CompleteConnectEquipment;
        event EventHandler EquipmentChangeEvent;
        event NotifyRegisterErrEventHandler NotifyRegisterErrEvent;

        /// <summary>通信口名 → 该口上的设备</summary>
        Dictionary<string, EquipmentInfo> EquipmentTable { get; }

        /// <summary>访问 EquipmentTable 时加锁的对象</summary>
        object EquimentObject { get; }

        int HandshakeServerProviderInterval { get; set; }

        bool IsRegisted { get; }

        bool ConnectController();

        void Initalize();

        void Terminate();

        bool SendRequestReadData(PackageRequestReadData pack);

        bool SendRequestWriteData(PackageRequestWriteData pack);

        bool SendStartRequestSpecialPacke(SpecialPackageRequest pack, out int result);

        bool SendEndRequestSpecialPacke(SpecialPackageRequest pack, out int result);
    }
}
