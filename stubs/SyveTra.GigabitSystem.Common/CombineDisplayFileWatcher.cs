// Replacement for the maker's watcher of the super (combined) display configuration: it watches
// the super display file and the sender serial number match file and raises
// CombineDisplayFileIsChangedEvent when either is written, created, deleted or renamed.
using System;
using System.Collections.Generic;
using System.IO;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 组合屏配置文件监视
    /// </summary>
    public class CombineDisplayFileWatcher
    {
        #region 字段

        private readonly string[] _fileNames;
        private readonly List<FileSystemWatcher> _watchers = new List<FileSystemWatcher>();

        #endregion

        /// <summary>
        /// 组合屏配置文件已改变
        /// </summary>
        public event EventHandler CombineDisplayFileIsChangedEvent;

        /// <summary>
        /// 创建监视
        /// </summary>
        /// <param name="serverProxy">服务代理</param>
        /// <param name="supperDisplayFile">超级显示屏配置文件</param>
        /// <param name="senderSnMatchFile">发送卡序列号匹配文件</param>
        public CombineDisplayFileWatcher(ILCTServerBaseProxy serverProxy, string supperDisplayFile, string senderSnMatchFile)
        {
            _fileNames = new string[] { supperDisplayFile, senderSnMatchFile };
        }

        /// <summary>
        /// 开始监视（文件夹不存在时先建立）
        /// </summary>
        public void StartWatcher()
        {
            StopWatcher();
            foreach (string fileName in _fileNames)
            {
                string folder = Path.GetDirectoryName(Path.GetFullPath(fileName));
                Directory.CreateDirectory(folder);
                FileSystemWatcher watcher = new FileSystemWatcher(folder, Path.GetFileName(fileName));
                watcher.NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.FileName | NotifyFilters.Size;
                watcher.Changed += OnFileChanged;
                watcher.Created += OnFileChanged;
                watcher.Deleted += OnFileChanged;
                watcher.Renamed += OnFileChanged;
                watcher.EnableRaisingEvents = true;
                _watchers.Add(watcher);
            }
        }

        /// <summary>
        /// 停止监视
        /// </summary>
        public void StopWatcher()
        {
            foreach (FileSystemWatcher watcher in _watchers)
            {
                watcher.EnableRaisingEvents = false;
                watcher.Dispose();
            }
            _watchers.Clear();
        }

        private void OnFileChanged(object sender, FileSystemEventArgs e)
        {
            EventHandler handler = CombineDisplayFileIsChangedEvent;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
