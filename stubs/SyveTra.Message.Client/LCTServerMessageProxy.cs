// Replacement for the maker's client of the local server (the synchronized system).
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.Message.Client
{
    /// <summary>
    /// 与本地服务（同步系统）通讯的消息代理
    /// </summary>
    public class LCTServerMessageProxy : ILCTServerBaseProxy
    {
        #region Fields

        private readonly Dictionary<string, EquipmentInfo> _equipmentTable = new Dictionary<string, EquipmentInfo>();
        private readonly object _equimentObject = new object();

        #endregion

        #region Events

        public event EventHandler CompleteConnectAllController;
        public event ConnectEquipmentEventHandler CompleteConnectEquipment;
        public event EventHandler EquipmentChangeEvent;
        public event NotifyRegisterErrEventHandler NotifyRegisterErrEvent;
        public event CompletePackageRequestEventHandler BroadcastRecvedReplyEvent;
        public event EventHandler ServerProcessChanged;

        #endregion

        #region Properties

        public Dictionary<string, EquipmentInfo> EquipmentTable
        {
            get { return _equipmentTable; }
        }

        public object EquimentObject
        {
            get { return _equimentObject; }
        }

        public int HandshakeServerProviderInterval { get; set; }

        public virtual bool IsRegisted
        {
            get { throw new NotImplementedException(); }
        }

        #endregion

        #region Methods

        public virtual bool ConnectController()
        {
            throw new NotImplementedException();
        }

        public virtual void Initalize()
        {
            throw new NotImplementedException();
        }

        public virtual void Terminate()
        {
            throw new NotImplementedException();
        }

        public virtual bool Register(string serverWndName, out string serverVer)
        {
            throw new NotImplementedException();
        }

        public virtual bool UnRegister()
        {
            throw new NotImplementedException();
        }

        public virtual bool SendRequestReadData(PackageRequestReadData pack)
        {
            throw new NotImplementedException();
        }

        public virtual bool SendRequestReadFile(PackageRequestReadFile pack)
        {
            throw new NotImplementedException();
        }

        public virtual bool SendRequestReadMemData(PackageRequestReadMemData pack)
        {
            throw new NotImplementedException();
        }

        public virtual bool SendRequestWriteData(PackageRequestWriteData pack)
        {
            throw new NotImplementedException();
        }

        public virtual bool SendRequestWriteFile(PackageRequestWriteFile pack)
        {
            throw new NotImplementedException();
        }

        public virtual bool SendRequestWriteMemData(PackageRequestWriteMemData pack)
        {
            throw new NotImplementedException();
        }

        public virtual bool SendCombinationRequest(PackageRequestCombination pack)
        {
            throw new NotImplementedException();
        }

        public virtual bool SendStartRequestSpecialPacke(SpecialPackageRequest pack, out int result)
        {
            throw new NotImplementedException();
        }

        public virtual bool SendEndRequestSpecialPacke(SpecialPackageRequest pack, out int result)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
