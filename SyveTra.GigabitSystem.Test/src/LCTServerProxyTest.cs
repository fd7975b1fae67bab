/*
 * Simulates a Gigabit controller connection by answering queued request packages from files on
 * disk that mirror register blocks of the scan board, sender card and function card. The
 * constructor registers one equipment entry and copies the bundled demonstration files into the
 * per-user application data folder. It then points the three static path fields at those copies,
 * so every later read or write touches the copies and leaves the bundled originals alone. The Send
 * methods only append packages to a locked list. After Initalize starts the worker thread, it
 * takes packages off that list one at a time, raises the begin event, marks the package
 * successful, and routes it by package type, read or write kind and device type to a Get or Write
 * helper. It then raises the completion events. Terminate signals the worker to stop and waits
 * briefly for it.
 */
using System;
using SyveTra.Message.Client;
using Nova.Message.Common;
using System.IO;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Forms;
using Environment=System.Environment;

namespace SyveTra.GigabitSystem.Test
{
    /// <summary>
    /// 与Gigabit控制卡的通讯的消息代理类
    /// </summary>
    public class LCTServerProxyTest : LCTServerMessageProxy
    {
        #region Fields (3) 

        /// <summary>
        /// Source folders under the program's startup directory. The three paths are static and are
        /// overwritten by CreatDataFolder, so after the first instance is built they name the
        /// application data copies for every instance.
        /// </summary>
        private static string ScannerFilePath = Application.StartupPath + @"\CommonData\Demonstrate\Scanner\";
        private static string SenderFilePath = Application.StartupPath + @"\CommonData\Demonstrate\Sender\";
        private static string FuncardFilePath = Application.StartupPath + @"\CommonData\Demonstrate\FunCard\";
        /// <summary>
        /// Ends with a backslash, so subfolder names such as "Scanner" are appended directly
        /// without a separator.
        /// </summary>
        public static readonly string APPDATA_PATH = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\SyveTra 2012\Config\CommonData\Demonstrate\";

        #endregion Fields 

        #region Constructors (1)

        /// <summary>
        /// 实例化一个<see cref="LCTServerProxyTest"/>对象
        /// </summary>
        public LCTServerProxyTest()
        {
            // A single equipment entry is published under the key "COM4" in the inherited
            // EquipmentTable, with the type count and module ID set here.
            EquipmentInfo info = new EquipmentInfo();
            info.EquipTypeCount = 1;
            info.ModuleID = 0x101;           

            EquipmentTable.Add("COM4", info);

            // Must run before any request is processed, because it redirects the static folder
            // paths that every Get and Write helper builds its file paths from.
            CreatDataFolder();
        }

        #endregion Constructors 

        #region Methods (19) 

        // Private Methods (10) 

        /// <summary>
        /// 将程序自带的数据文件，复制到Appdata路径下
        /// </summary>
        private void CreatDataFolder()
        {
            // Each of the three target folders is created only if it is missing, so repeated
            // construction does not fail on existing folders.
            if (!Directory.Exists(APPDATA_PATH + "Scanner"))
            {
                Directory.CreateDirectory(APPDATA_PATH + @"Scanner");
            }
            if (!Directory.Exists(APPDATA_PATH + "Sender"))
            {
                Directory.CreateDirectory(APPDATA_PATH + @"Sender");
            }
            if (!Directory.Exists(APPDATA_PATH + "FunCard"))
            {
                Directory.CreateDirectory(APPDATA_PATH + @"FunCard");
            }

            // GetFiles lists only top-level files, so subfolders of the bundled data are not
            // copied, and it throws if the source folder does not exist. On a second instance the
            // source is already the application data folder, so each file maps onto itself and
            // CopyFile skips it because it exists.
            DirectoryInfo folder = new DirectoryInfo(ScannerFilePath);
            FileInfo[] fileInfos = folder.GetFiles();
            for (int i = 0; i < fileInfos.Length; i++)
            {
                FileInfo fileInfo = fileInfos[i];
                CopyFile(fileInfo.FullName, APPDATA_PATH + @"Scanner\");            
            }

            // From here on, scanner requests read and write the per-user copy instead of the
            // bundled file.
            ScannerFilePath = APPDATA_PATH + @"Scanner\";

            folder = new DirectoryInfo(SenderFilePath);
            fileInfos = folder.GetFiles();
            for (int i = 0; i < fileInfos.Length; i++)
            {
                FileInfo fileInfo = fileInfos[i];
                CopyFile(fileInfo.FullName, APPDATA_PATH + @"Sender\");
            }

            SenderFilePath = APPDATA_PATH + @"Sender\";

            folder = new DirectoryInfo(FuncardFilePath);
            fileInfos = folder.GetFiles();
            for (int i = 0; i < fileInfos.Length; i++)
            {
                FileInfo fileInfo = fileInfos[i];
                CopyFile(fileInfo.FullName, APPDATA_PATH + @"FunCard\");
            }

            FuncardFilePath = APPDATA_PATH + @"FunCard\";
        }

        /// <summary>
        /// Copies one file into newFilePath, keeping its name. The target folder is created first
        /// if needed. An existing target is left untouched, so data written by earlier runs
        /// survives restarts instead of being reset to the bundled contents.
        /// </summary>
        private void CopyFile(string oldFileName, string newFilePath)
        {
            //创建文件夹
            string fileName = Path.GetFileName(oldFileName);
            if (!Directory.Exists(newFilePath))
            {
                Directory.CreateDirectory(newFilePath);
            }
            //文件不存在 复制文件
            if (!File.Exists(newFilePath + fileName))
            {
                File.Copy(oldFileName, newFilePath + fileName, true);
            }
        }

        /// <summary>
        /// Worker loop started by Initalize. WaitOne(50) returns false on timeout, which runs one
        /// pass; it returns true once Terminate sets _exitThread, which ends the loop. Each pass
        /// handles at most one package, and every handled package costs the 50 ms wait plus the 20
        /// ms sleep. A burst of 10 queued packages therefore takes about 700 ms to drain.
        /// </summary>
        private void ReplyThreadCallback()
        {
            while (!_exitThread.WaitOne(50, false))
            {
                // Count is read without the lock. This is sound here because only this thread
                // removes items, so a positive count still means at least one item once the lock
                // is taken.
                if (_packageList.Count > 0)
                {
                    PackageBase package;
                    // Removing from the front keeps first-in, first-out order, so packages are
                    // answered in the order the Send methods queued them.
                    lock (_packageList)
                    {
                        package = _packageList[0];
                        _packageList.RemoveAt(0);
                    }
                    // A null entry is discarded without raising any event.
                    if (package != null)
                    {
                        package.OnBeginRequest(this, new BeginPackageRequestEventArgs(package));

                        // Leaves a short gap between the begin event and the completion events.
                        Thread.Sleep(20);

                        package.AckCode = (byte)AckResult.Success;

                        // Packages whose type is neither Read nor Write skip all file work but
                        // still get the success code and both completion events.
                        if (package.PackageType == PackTypes.Read)
                        {
                            PackageRequestRead readRequest = (PackageRequestRead)package;                          

                            if (readRequest.ReadType == ReadTypes.Data)
                            {
                                PackageRequestReadData readData = (PackageRequestReadData)readRequest;

                                // The reported length is set to the requested reply length before
                                // the data is filled, whichever branch runs below.
                                readData.DataLength = readData.ReplyDataLength;

                                byte[] buffer;

                                if (readRequest.DeviceType == (byte)DeviceTypeCode.ScanBd)
                                {
                                    // The temporary buffer has exactly ReplyDataLength bytes, and
                                    // all of them are copied into readData.Data. That array must
                                    // therefore be at least this long. For a device type other
                                    // than the three handled here, Data is left as it was.
                                    buffer = new byte[readData.ReplyDataLength];
                                    GetScanBdData(readData.HighAddr, readData.LowAddr, ref buffer, 0, readData.ReplyDataLength);
                                    Array.Copy(buffer, readData.Data, buffer.Length);
                                }
                                else if (readRequest.DeviceType == (byte)DeviceTypeCode.SenderCard)
                                {
                                    buffer = new byte[readData.ReplyDataLength];
                                    GetSenderData(readData.HighAddr, readData.LowAddr, ref buffer, 0, readData.ReplyDataLength);
                                    Array.Copy(buffer, readData.Data, buffer.Length);
                                }
                                else if (readRequest.DeviceType == (byte)DeviceTypeCode.FunCard)
                                {
                                    buffer = new byte[readData.ReplyDataLength];
                                    GetFunCardData(readData.HighAddr, readData.LowAddr, ref buffer, 0, readData.ReplyDataLength);
                                    Array.Copy(buffer, readData.Data, buffer.Length);
                                }
                            }
                            else if (readRequest.ReadType == ReadTypes.File)
                            {
                                // File reads produce their result as a file at FileNameWithPath
                                // rather than in the package's data array.
                                PackageRequestReadFile readFile = (PackageRequestReadFile)readRequest;

                                if (readRequest.DeviceType == (byte)DeviceTypeCode.ScanBd)
                                {
                                    GetScanBdFile(readFile.HighAddr, readFile.LowAddr, readFile.ReplyDataLength, readFile.FileNameWithPath);
                                }
                                else if (readRequest.DeviceType == (byte)DeviceTypeCode.SenderCard)
                                {
                                    GetSenderFile(readFile.HighAddr, readFile.LowAddr, readFile.ReplyDataLength, readFile.FileNameWithPath);
                                }
                                else if (readRequest.DeviceType == (byte)DeviceTypeCode.FunCard)
                                {
                                    GetFunCardFile(readFile.HighAddr, readFile.LowAddr, readFile.ReplyDataLength, readFile.FileNameWithPath);
                                }
                            }
                        }
                        else if (package.PackageType == PackTypes.Write)
                        {
                            PackageRequestWrite writeRequest = (PackageRequestWrite)package;

                            if (writeRequest.WriteType == WriteTypes.Data)
                            {
                                PackageRequestWriteData writeData = (PackageRequestWriteData)writeRequest;

                                if (writeRequest.DeviceType == (byte)DeviceTypeCode.ScanBd)
                                {
                                    // DataLength is passed as the length, but only the scan board
                                    // writer uses it; the sender and function card writers write
                                    // the whole Data array from offset 0.
                                    WriteScanBdData(writeData.HighAddr, writeData.LowAddr, writeData.Data, 0, writeData.DataLength);
                                }
                                else if (writeRequest.DeviceType == (byte)DeviceTypeCode.SenderCard)
                                {
                                    WriteSenderData(writeData.HighAddr, writeData.LowAddr, writeData.Data, 0, writeData.DataLength);
                                }
                                else if (writeRequest.DeviceType == (byte)DeviceTypeCode.FunCard)
                                {
                                    WriteFunCardData(writeData.HighAddr, writeData.LowAddr, writeData.Data, 0, writeData.DataLength);
                                }
                            }
                            else if (writeRequest.WriteType == WriteTypes.File)
                            {
                                PackageRequestWriteFile writeFile = (PackageRequestWriteFile)writeRequest;

                                if (writeRequest.DeviceType == (byte)DeviceTypeCode.ScanBd)
                                {
                                    // The 0 passed here is the index in the buffer where the
                                    // source file's bytes are placed, not a register address.
                                    WriteScanBdFile(writeFile.HighAddr, writeFile.LowAddr, 0, writeFile.FileNameWithPath);
                                }
                                else if (writeRequest.DeviceType == (byte)DeviceTypeCode.SenderCard)
                                {
                                    WriteSenderFile(writeFile.HighAddr, writeFile.LowAddr, 0, writeFile.FileNameWithPath);
                                }
                                else if (writeRequest.DeviceType == (byte)DeviceTypeCode.FunCard)
                                {
                                    WriteFunCardFile(writeFile.HighAddr, writeFile.LowAddr, 0, writeFile.FileNameWithPath);
                                }
                            }
                        }

                        package.OnCompletePackageRequest(this, new CompletePackageRequestEventArgs(package));
                        // Completion is reported twice: once through the package's own handler and
                        // once through the inherited broadcast.
                        OnBroadcastRecvedReply(new CompletePackageRequestEventArgs(package));
                    }
                }
            }
        }

        // Public Methods (9) 

        /// <summary>
        /// 当前的消息代理是否登录控制器
        /// </summary>
        /// <value><c>true</c> 如果在已登录；否则 <c>false</c>.</value>
        public override bool IsRegisted
        {
            // True between Register and UnRegister or Terminate; nothing here checks it before
            // queuing or answering packages.
            get { return _isRegisted; }
        }

        /// <summary>
        /// 连接控制器，对控制器进行物理上的连接
        /// </summary>
        /// <returns>返回连接控制器的结果。
        /// <c>true</c>：成功连接控制器;
        /// <c>false</c>：未能成功连接控制器。</returns>
        public override bool ConnectController()
        {
            // No physical link is opened; the call always succeeds.
            return true;
        }

        /// <summary>
        /// 初始化当前消息代理对象.
        /// </summary>
        public override void Initalize()
        {
            // Creates the thread only once. Start runs only while the thread is Unstarted, so
            // repeated calls do nothing. After Terminate, the thread has stopped and _exitThread
            // stays set, so calling Initalize again does not resume processing.
            if (_replyThread == null)
            {
                _replyThread = new System.Threading.Thread(ReplyThreadCallback);
            }

            if (_replyThread.ThreadState == ThreadState.Unstarted)
            {
                // The thread is not marked as a background thread, so it keeps the process alive
                // until Terminate stops it.
                _replyThread.Start();
            }
        }

        /// <summary>
        /// 终结当前的消息代理对象.
        /// </summary>
        public override void Terminate()
        {
            _isRegisted = false;
            if (_replyThread != null)
            {
                // Setting the event makes the next WaitOne in ReplyThreadCallback return true,
                // which ends the loop after the package currently being processed.
                _exitThread.Set();
                // Waits up to one second for the loop to end and aborts the thread if it is still
                // running after that.
                if (!_replyThread.Join(1000))
                {
                    _replyThread.Abort();
                }
            }
        }

        /// <summary>
        /// 登录控制器
        /// <param name="serverWndName">发服器窗口名。</param>
        /// <param name="serverVer">服务器的版本信息。</param>
        /// </summary>
        /// <returns>
        /// 返回登录的结果。
        /// <c>true</c>：登录成功;
        /// <c>false</c>：登录失败。
        /// </returns>
        public override bool Register(string serverWndName, out string serverVer)
        {
            // The window name is ignored; the version is a fixed string and registration always
            // succeeds.
            serverVer = "test";
            _isRegisted = true;

            return true;
        }

        /// <summary>
        /// 退出登录。
        /// </summary>
        /// <returns>返回退出登录的结果。
        /// <c>true</c>：成功退出登录;
        /// <c>false</c>：未能成功退出登录。</returns>
        public override bool UnRegister()
        {
            _isRegisted = false;
            return true;
        }

        /// <summary>
        /// 发送[读控制器，控制器返回数据]的数据包。
        /// </summary>
        /// <param name="pack">PackageRequestReadData.</param>
        /// <returns>返回发送的结果。
        /// <c>true</c>：发送成功;
        /// <c>false</c>：发送失败。</returns>
        public override bool SendRequestReadData(PackageRequestReadData pack)
        {
            // Locks the same list object the worker locks, so adding and removing never overlap.
            lock (_packageList)
            {
                _packageList.Add(pack);
            }

            return true;
        }

        /// <summary>
        /// 发送[读控制器，控制器返回文件]的数据包。
        /// </summary>
        /// <param name="pack">PackageRequestReadFile.</param>
        /// <returns>返回发送的结果。
        /// <c>true</c>：发送成功;
        /// <c>false</c>：发送失败。</returns>
        public override bool SendRequestReadFile(PackageRequestReadFile pack)
        {
            // Queued like the data read; the worker tells the two apart by ReadType, not by which
            // Send method was used.
            lock (_packageList)
            {
                _packageList.Add(pack);
            }

            return true;
        }

        /// <summary>
        /// 发送读控制端的内存数据的数据包
        /// </summary>
        /// <param name="pack">PackageRequestReadMemData.</param>
        /// <returns>返回发送的结果。
        /// <c>true</c>：发送成功;
        /// <c>false</c>：发送失败。</returns>
        public override bool SendRequestReadMemData(PackageRequestReadMemData pack)
        {
            // Memory-data packages are queued and completed like the others. The worker fills in
            // data only if they also pass its Read/Write type and device checks.
            lock (_packageList)
            {
                _packageList.Add(pack);
            }

            return true;
        }

        /// <summary>
        /// 发送[设置控制器的数据]的数据包。
        /// </summary>
        /// <param name="pack">PackageRequestWriteData.</param>
        /// <returns>返回发送的结果。
        /// <c>true</c>：发送成功;
        /// <c>false</c>：发送失败。</returns>
        public override bool SendRequestWriteData(PackageRequestWriteData pack)
        {
            // Queued only. The write happens later on the worker thread, so true here means
            // queued, not written.
            lock (_packageList)
            {
                _packageList.Add(pack);
            }

            return true;
        }

        /// <summary>
        /// 发送[设置控制器将传递一个特定数据文件作为新的数据]的数据包。
        /// </summary>
        /// <param name="pack">PackageRequestWriteFile.</param>
        /// <returns>返回发送的结果。
        /// <c>true</c>：发送成功;
        /// <c>false</c>：发送失败。</returns>
        public override bool SendRequestWriteFile(PackageRequestWriteFile pack)
        {
            // The source file named in the package is read when the worker reaches it, not now, so
            // changes made to it in between are picked up.
            lock (_packageList)
            {
                _packageList.Add(pack);
            }

            return true;
        }

        /// <summary>
        /// 发送向控制端的内存中写入数据的数据包
        /// </summary>
        /// <param name="pack">PackageRequestWriteMemData.</param>
        /// <returns>返回发送的结果。
        /// <c>true</c>：发送成功;
        /// <c>false</c>：发送失败。
        /// </returns>
        public override bool SendRequestWriteMemData(PackageRequestWriteMemData pack)
        {
            // Queued only. The worker writes to a file only if this package reports the Write
            // type, the data or file write type, and one of the three handled device types.
            lock (_packageList)
            {
                _packageList.Add(pack);
            }

            return true;
        }

        /// <summary>
        /// 发送组合请求的数据包的协议
        /// </summary>
        /// <param name="pack">组合请求的数据包.</param>
        /// <returns>返回发送的结果。
        /// <c>true</c>：发送成功;
        /// <c>false</c>：发送失败。</returns>
        public override bool SendCombinationRequest(PackageRequestCombination pack)
        {
            // Every sub-package is added inside one lock, so they stay contiguous and in order in
            // the queue. The combination package itself is not queued and raises no events of its
            // own.
            lock (_packageList)
            {
                for (int i = 0; i < pack.PackageList.Count; i++)
                {
                    _packageList.Add(pack.PackageList[i]);
                }
            }

            return true;
        }

        /// <summary>
        /// 发送开始启用控制端的协议的封包
        /// </summary>
        /// <param name="pack">SpecialPackageRequest</param>
        /// <param name="result">表示返回的结果</param>
        /// <returns></returns>
        public override bool SendStartRequestSpecialPacke(SpecialPackageRequest pack, out int result)
        {
            // Nothing is queued and no events are raised; the call always reports a result of 1
            // and success.
            result = 1;
            return true;
        }

        #endregion Methods 

        #region Fields (3) 

        /// <summary>
        /// Set by Register and cleared by UnRegister and Terminate.
        /// </summary>
        private bool _isRegisted = false;
        /// <summary>
        /// Shared between the Send methods, which append, and the worker thread, which removes from
        /// the front. Every access that changes it locks the list itself.
        /// </summary>
        private List<PackageBase> _packageList = new List<PackageBase>();
        private Thread _replyThread = null;
        /// <summary>
        /// A manual-reset event that is set once by Terminate and never reset, so it stays
        /// signalled.
        /// </summary>
        private System.Threading.ManualResetEvent _exitThread = new System.Threading.ManualResetEvent(false);

        #endregion Fields 

        /// <summary>
        /// Writes len bytes of data, starting at offset, into a file named from the device type in
        /// decimal and highAddr as four hex digits. For example, device type 3 with highAddr 0x200
        /// gives "3_0200". The bytes go at byte position lowAddr. OpenOrCreate keeps the existing
        /// contents around the written range, and any exception during the seek or write is
        /// swallowed.
        /// </summary>
        private void WriteFileMappingAsHW(string pathName, byte deviceType, ushort highAddr, ushort lowAddr,
            byte[] data, int offset, int len)
        {
            if (!Directory.Exists(pathName))
            {
                Directory.CreateDirectory(pathName);
            }

            string fileName = pathName + "\\" + deviceType + "_" + highAddr.ToString("X4");          

            using (FileStream stream = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read))
            {
                try
                {
                    stream.Seek(lowAddr, SeekOrigin.Begin);
                    stream.Write(data, offset, len);
                }
                catch (Exception)
                {
                    
                }
                finally
                {
                    stream.Close();
                    stream.Dispose();
                }
            }
        }

        #region IBroadControlEvent 成员

        public event CompletePackageRequestEventHandler BroadcastRecvedReplyEvent1;

        #endregion

        #region 读取扫描板常量文件映射

        /// <summary>
        /// 获取扫描板数据
        /// </summary>
        /// <param name="regHigh"></param>
        /// <param name="regLow"></param>
        /// <param name="data"></param>
        /// <param name="offset"></param>
        /// <param name="requestLen"></param>
        private void GetScanBdData(ushort regHigh, ushort regLow, ref byte[] data, int offset, int requestLen)
        {
            // The high register word selects a block file and the low word is the byte offset
            // inside it. For example, regHigh 0x234 with regLow 0x10 and length 4 reads bytes 16
            // to 19 of file "200" in the scanner folder.
            string blockFileName = "";
            blockFileName = GetScanBdFileName(regHigh);            

            string filePath = ScannerFilePath + blockFileName;

            // A missing block file produces requestLen bytes of 0xFF at offset, not an error.
            if (!File.Exists(filePath))
            {
                for (int i = 0; i < requestLen; i++)
                {
                    data[offset + i] = 0xff;
                }

                return;
            }


            FileInfo info = new FileInfo(filePath);
            // The whole range must fit in the file, or nothing is read. For example, with a
            // 256-byte file, regLow 250 and length 8 need 258 bytes, so all 8 result bytes become
            // 0xFF rather than a partial read.
            if (info.Length < regLow + requestLen)
            {
                for (int i = 0; i < requestLen; i++)
                {
                    data[offset + i] = 0xff;
                }

                return;
            }          

            // Opened with ReadWrite sharing, so reads here can overlap with writes to the same
            // block file.
            using (FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                stream.Seek(regLow, SeekOrigin.Begin);
                stream.Read(data, offset, requestLen);
            }
        }

        /// <summary>
        /// 从Scanner文件夹下读取该指定文件
        /// </summary>
        /// <param name="regHigh"></param>
        /// <param name="regLow"></param>
        /// <param name="requestLen"></param>
        /// <param name="fileName"></param>
        private void GetScanBdFile(ushort regHigh, ushort regLow, int requestLen, string fileName)
        {
            // Makes sure the target file's folder exists before the file is created.
            CreatDic(fileName);

            byte[] data = new byte[requestLen];

            // Fills the buffer with the same rules as a data read, so a missing or too-short block
            // file yields 0xFF bytes in the output file.
            GetScanBdData(regHigh, regLow, ref data, 0, requestLen);           

            // FileMode.Create empties any existing file. The data is written starting at position
            // regLow, so the resulting file length is regLow plus requestLen; for example, regLow
            // 0x10 and 32 bytes give a 48-byte file.
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                stream.Seek(regLow, SeekOrigin.Begin);
                stream.Write(data, 0, data.Length);
            }
        }

        #endregion

        #region 读取发送盒数据

        /// <summary>
        /// 读取发送盒数据
        /// </summary>
        /// <param name="regHigh"></param>
        /// <param name="regLow"></param>
        /// <param name="data"></param>
        /// <param name="offset"></param>
        /// <param name="requestLen"></param>
        private void GetSenderData(ushort regHigh, ushort regLow, ref byte[] data, int offset, int requestLen)
        {
            // Uses the sender card table, whose ranges differ from the scan board table, so the
            // same regHigh can map to a different block name. For example, 0x3A0 maps to "310"
            // here but to "300" for the scan board.
            string blockFileName = "";
            blockFileName = GetSenderCardFile(regHigh);

            string filePath = SenderFilePath + blockFileName; 

            // Same fallback as the scan board: a missing file or a range past the file's end
            // yields 0xFF bytes.
            if (!File.Exists(filePath))
            {
                for (int i = 0; i < requestLen; i++)
                {
                    data[offset + i] = 0xff;
                }

                return;
            }


            FileInfo info = new FileInfo(filePath);
            if (info.Length < regLow + requestLen)
            {
                for (int i = 0; i < requestLen; i++)
                {
                    data[offset + i] = 0xff;
                }

                return;
            }

            using (FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                stream.Seek(regLow, SeekOrigin.Begin);
                stream.Read(data, offset, requestLen);
            }
        }

        /// <summary>
        /// 从Sender文件夹下读取该指定文件
        /// </summary>
        /// <param name="regHigh"></param>
        /// <param name="regLow"></param>
        /// <param name="requestLen"></param>
        /// <param name="fileName"></param>
        private void GetSenderFile(ushort regHigh, ushort regLow, int requestLen, string fileName)
        {
            // Same steps as the scan board file read, but the bytes come from the sender card
            // blocks.
            CreatDic(fileName);

            byte[] data = new byte[requestLen];

            GetSenderData(regHigh, regLow, ref data, 0, requestLen);

            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                stream.Seek(regLow, SeekOrigin.Begin);
                stream.Write(data, 0, data.Length);
            }
        }

        #endregion

        #region 读取功能卡数据

        /// <summary>
        /// Reads function card registers, with one register pair answered directly instead of from
        /// a file.
        /// </summary>
        private void GetFunCardData(ushort regHigh, ushort regLow, ref byte[] data, int offset, int requestLen)
        {
            // Register 0x00/0x02 never touches a file. The first byte is 0x01 and every following
            // byte is 0x81; for a length of 3 the result is 01 81 81.
            if (regHigh == 0x00 && regLow == 0x02)
            {
                for (int i = 0; i < requestLen; i++)
                {
                    if (i == 0)
                    {
                        data[offset + i] = 0x01;
                    }
                    else
                    {
                        data[offset + i] = 0x81;
                    }
                }

                return;
            }

            string blockFileName = "";
            // Uses the function card table, which adds the 0x600 and 0x700 blocks that the sender
            // card table lacks.
            blockFileName = GetFunCardDataFile(regHigh);

            string filePath = FuncardFilePath + blockFileName; 

            if (!File.Exists(filePath))
            {
                for (int i = 0; i < requestLen; i++)
                {
                    data[offset + i] = 0xff;
                }

                return;
            }


            FileInfo info = new FileInfo(filePath);
            if (info.Length < regLow + requestLen)
            {
                for (int i = 0; i < requestLen; i++)
                {
                    data[offset + i] = 0xff;
                }

                return;
            }

            using (FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                stream.Seek(regLow, SeekOrigin.Begin);
                stream.Read(data, offset, requestLen);
            }
        }

        /// <summary>
        /// Goes through GetFunCardData, so the register 0x00/0x02 case also applies when writing
        /// the result to a file.
        /// </summary>
        private void GetFunCardFile(ushort regHigh, ushort regLow, int requestLen, string fileName)
        {
            CreatDic(fileName);

            byte[] data = new byte[requestLen];

            GetFunCardData(regHigh, regLow, ref data, 0, requestLen);

            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                stream.Seek(regLow, SeekOrigin.Begin);
                stream.Write(data, 0, data.Length);
            }
        }

        #endregion

        #region 文件映射操作

        /// <summary>
        /// Creates the folder part of fileName if it does not exist yet; the file itself is left to
        /// the caller.
        /// </summary>
        private void CreatDic(string fileName)
        {
            string folder = Path.GetDirectoryName(fileName);

            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
        }

        #endregion

        #region 写入扫描板数据

        /// <summary>
        /// 写入扫描板数据
        /// </summary>
        /// <param name="regHigh"></param>
        /// <param name="regLow"></param>
        /// <param name="data"></param>
        /// <param name="offset"></param>
        /// <param name="requestLen"></param>
        private void WriteScanBdData(ushort regHigh, ushort regLow, byte[] data, int offset, int requestLen)
        {
            bool isSetFreq = false;
            // Two scan board registers in the 0x100 block are redirected to 8-byte fields in the
            // 0x200 block file, at offsets 0x8d and 0xea, and merged bit by bit instead of
            // overwritten. The merge reads data[1] and data[2] as masks and data[3] to data[10] as
            // values, so inputs shorter than 11 bytes are ignored.
            if (regHigh == 0x100 && regLow == 0x19)
            {
                if (data.Length < 11)
                {
                    return;
                }

                regLow = 0x8d; //141
                regHigh = 0x200;
                isSetFreq = true;
            }
            else if (regHigh == 0x100 && regLow == 0x5e)
            {
                if (data.Length < 11)
                {
                    return;
                }

                regLow = 234; //0xea
                regHigh = 0x200;
                isSetFreq = true;
            }

            string blockFileName = "";
            blockFileName = GetScanBdFileName(regHigh);
            string filePath = ScannerFilePath + blockFileName;
            // Writes only go into existing block files. A missing file makes the write silently do
            // nothing, whereas a read from it would return 0xFF bytes.
            if (!File.Exists(filePath))
            {
                return;
            }

            using (FileStream stream = new FileStream(filePath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite))
            {
                stream.Seek(regLow, System.IO.SeekOrigin.Begin);
                if (isSetFreq)
                {
                    byte[] curData = new byte[8];
                    // Reads the 8 stored bytes at the field's offset. The stream position then
                    // sits 8 bytes further on, which is why it is moved back before writing.
                    stream.Read(curData, offset, curData.Length);

                    // Clears the bits selected by the masks: bytes at even positions use data[1]
                    // and bytes at odd positions use data[2]. Bits outside the masks keep their
                    // stored values.
                    byte highByte = (byte)(~data[2]);
                    byte lowByte = (byte)(~data[1]);
                    for (int i = 0; i < curData.Length; i++)
                    {
                        if (i % 2 == 0)
                        {
                            curData[i] = (byte)(curData[i] & lowByte);
                        }
                        else
                        {
                            curData[i] = (byte)(curData[i] & highByte);
                        }
                    }

                    // Sets the new bits. The loop index i runs from 3 to 10 and targets byte i-3,
                    // so an even i hits an odd byte and uses data[2], keeping the same mask
                    // pairing as the clearing loop. For example, a stored byte of 0xF0 with
                    // data[1] = 0x0F and data[3] = 0x05 becomes 0xF0 after clearing and 0xF5 after
                    // setting.
                    for (int i = 3; i < curData.Length + 3; i++)
                    {
                        if (i % 2 == 0)
                        {
                            curData[i - 3] = (byte)(curData[i - 3] | (data[i] & data[2]));
                        }
                        else
                        {
                            curData[i - 3] = (byte)(curData[i - 3] | (data[i] & data[1]));
                        }
                    }

                    stream.Seek(regLow, System.IO.SeekOrigin.Begin);
                    stream.Write(curData, offset, curData.Length);
                }
                else
                {
                    // Ordinary writes store requestLen bytes at regLow. OpenOrCreate with a write
                    // past the current end lengthens the block file.
                    stream.Write(data, offset, requestLen);
                }
            }
        }

        /// <summary>
        /// 写入扫描板文件
        /// </summary>
        /// <param name="regHigh"></param>
        /// <param name="regLow"></param>
        /// <param name="offset"></param>
        /// <param name="fileName"></param>
        private void WriteScanBdFile(ushort regHigh, ushort regLow, int offset, string fileName)
        {
            // Copies an entire source file into a scanner block file at offset regLow. A missing
            // source or block file does nothing.
            if (!File.Exists(fileName))
            {
                return;
            }

            byte[] data = null;
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                data = new byte[stream.Length];
                // The offset argument is the position in the buffer where the file's bytes start;
                // the callers here pass 0.
                stream.Read(data, offset, data.Length);
            }

            string blockFileName = "";
            blockFileName = GetScanBdFileName(regHigh);

            string filePath = ScannerFilePath + blockFileName; 
            if (!File.Exists(filePath))
            {
                return;
            }

            using (FileStream stream = new FileStream(filePath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite))
            {
                stream.Seek(regLow, System.IO.SeekOrigin.Begin);
                // All bytes of the source file are written, whatever range of the block file that
                // covers.
                stream.Write(data, 0, data.Length);
            }
        }

        #endregion

        #region 写入发送盒数据

        /// <summary>
        /// 写入发送盒数据
        /// </summary>
        /// <param name="regHigh"></param>
        /// <param name="regLow"></param>
        /// <param name="data"></param>
        /// <param name="offset"></param>
        /// <param name="requestLen"></param>
        private void WriteSenderData(ushort regHigh, ushort regLow, byte[] data, int offset, int requestLen)
        {
            string blockFileName = "";
            // The length argument is not used: the write below takes data.Length bytes starting at
            // offset.
            blockFileName = GetSenderCardFile(regHigh);

            string filePath = SenderFilePath + blockFileName; 
            if (!File.Exists(filePath))
            {
                return;
            }

            // Unlike the scan board writers, any file error here is swallowed, and the worker
            // still reports the package as successful.
            try
            {
                using (FileStream stream = new FileStream(filePath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite))
                {
                    stream.Seek(regLow, System.IO.SeekOrigin.Begin);
                    stream.Write(data, offset, data.Length);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 写入发送盒文件
        /// </summary>
        /// <param name="regHigh"></param>
        /// <param name="regLow"></param>
        /// <param name="offset"></param>
        /// <param name="fileName"></param>
        private void WriteSenderFile(ushort regHigh, ushort regLow, int offset, string fileName)
        {
            // Same copy as WriteScanBdFile, but into a sender card block. Every step, including
            // reading the source file, sits inside the try, so any I/O failure just ends the call.
            if (!File.Exists(fileName))
            {
                return;
            }

            try
            {
                byte[] data = null;

                using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    data = new byte[stream.Length];
                    stream.Read(data, offset, data.Length);
                }

                string blockFileName = "";
                blockFileName = GetSenderCardFile(regHigh);

                string filePath = SenderFilePath + blockFileName; 
                if (!File.Exists(filePath))
                {
                    return;
                }

                using (FileStream stream = new FileStream(filePath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite))
                {
                    stream.Seek(regLow, System.IO.SeekOrigin.Begin);
                    stream.Write(data, 0, data.Length);
                }
            }
            catch (Exception)
            {

            }
        }

        #endregion

        #region 写入功能卡数据

        /// <summary>
        /// 写入功能卡数据
        /// </summary>
        /// <param name="regHigh"></param>
        /// <param name="regLow"></param>
        /// <param name="data"></param>
        /// <param name="offset"></param>
        /// <param name="requestLen"></param>
        private void WriteFunCardData(ushort regHigh, ushort regLow, byte[] data, int offset, int requestLen)
        {
            // Unlike GetFunCardData, writes have no special case for register 0x00/0x02; they go
            // to whichever block file the table names.
            string blockFileName = "";
            blockFileName = GetFunCardDataFile(regHigh);
            string filePath = FuncardFilePath + blockFileName;
            if (!File.Exists(filePath))
            {
                return;
            }

            try
            {
                using (FileStream stream = new FileStream(filePath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite))
                {
                    stream.Seek(regLow, System.IO.SeekOrigin.Begin);
                    stream.Write(data, offset, data.Length);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 写入功能卡文件
        /// </summary>
        /// <param name="regHigh"></param>
        /// <param name="regLow"></param>
        /// <param name="offset"></param>
        /// <param name="fileName"></param>
        private void WriteFunCardFile(ushort regHigh, ushort regLow, int offset, string fileName)
        {
            // Copies the whole source file into the function card block at offset regLow, with all
            // I/O errors swallowed.
            if (!File.Exists(fileName))
            {
                return;
            }

            try
            {
                byte[] data = null;

                using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    data = new byte[stream.Length];
                    stream.Read(data, offset, data.Length);
                }

                string blockFileName = "";
                blockFileName = GetFunCardDataFile(regHigh);

                string filePath = FuncardFilePath + blockFileName; 
                if (!File.Exists(filePath))
                {
                    return;
                }

                using (FileStream stream = new FileStream(filePath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite))
                {
                    stream.Seek(regLow, System.IO.SeekOrigin.Begin);
                    stream.Write(data, 0, data.Length);
                }
            }
            catch (Exception)
            {

            }
        }

        #endregion

        #region 读取静态表格函数

        /// <summary>
        /// 读取扫描板文件名
        /// </summary>
        /// <param name="regHigh"></param>
        /// <returns></returns>
        private static string GetScanBdFileName(ushort regHigh)
        {
            // Maps regHigh to its 0x100-wide block, named by the block's starting value in
            // lowercase hex without the 0x prefix. For example, 0x2AB maps to "200" and 0x10FF
            // maps to "1000". Ranges not listed, such as below 0x200 or from 0xc00 to 0xdff, leave
            // the name empty.
            string blockFileName = "";
            if (regHigh >= 0x200 && regHigh < 0x300)
            {
                blockFileName = "200";
            }
            else if (regHigh >= 0x300 && regHigh < 0x400)
            {
                blockFileName = "300";
            }
            else if (regHigh >= 0x400 && regHigh < 0x500)
            {
                blockFileName = "400";
            }
            else if (regHigh >= 0x500 && regHigh < 0x600)
            {
                blockFileName = "500";
            }
            else if (regHigh >= 0x600 && regHigh < 0x700)
            {
                blockFileName = "600";
            }
            else if (regHigh >= 0x700 && regHigh < 0x800)
            {
                blockFileName = "700";
            }
            else if (regHigh >= 0x800 && regHigh < 0x900)
            {
                blockFileName = "800";
            }
            else if (regHigh >= 0x900 && regHigh < 0xa00)
            {
                blockFileName = "900";
            }
            else if (regHigh >= 0xa00 && regHigh < 0xb00)
            {
                blockFileName = "a00";
            }
            else if (regHigh >= 0xb00 && regHigh < 0xc00)
            {
                blockFileName = "b00";
            }
            else if (regHigh >= 0xe00 && regHigh < 0xf00)
            {
                blockFileName = "e00";
            }
            else if (regHigh >= 0xf00 && regHigh < 0x1000)
            {
                blockFileName = "f00";
            }
            else if (regHigh >= 0x1000 && regHigh < 0x1100)
            {
                blockFileName = "1000";
            }

            return blockFileName;
        }

        /// <summary>
        /// 读取发送卡文件名
        /// </summary>
        /// <param name="regHigh"></param>
        /// <returns></returns>
        private static string GetSenderCardFile(ushort regHigh)
        {
            // Blocks here are not all 0x100 wide. The 0x300 and 0x400 ranges are split at 0x310
            // and 0x410, so 0x305 maps to "300" while 0x3A0 maps to "310". Only 0x000 to 0x00F is
            // mapped below 0x200.
            string blockFileName = "";

            if (regHigh >= 0x000 && regHigh < 0x010)
            {
                blockFileName = "0000";
            }
            else if (regHigh >= 0x200 && regHigh < 0x300)
            {
                blockFileName = "200";
            }
            else if (regHigh >= 0x300 && regHigh < 0x310)
            {
                blockFileName = "300";
            }
            else if (regHigh >= 0x310 && regHigh < 0x400)
            {
                blockFileName = "310";
            }
            else if (regHigh >= 0x400 && regHigh < 0x410)
            {
                blockFileName = "400";
            }
            else if (regHigh >= 0x410 && regHigh < 0x500)
            {
                blockFileName = "410";
            }
            else if (regHigh >= 0x500 && regHigh < 0x600)
            {
                blockFileName = "500";
            }
            else if (regHigh >= 0x800 && regHigh < 0x900)
            {
                blockFileName = "800";
            }
            else if (regHigh >= 0x900 && regHigh < 0xa00)
            {
                blockFileName = "900";
            }

            return blockFileName;
        }

        /// <summary>
        /// 读取功能卡文件名
        /// </summary>
        /// <param name="regHigh"></param>
        /// <returns></returns>
        private static string GetFunCardDataFile(ushort regHigh)
        {
            // Same ranges as the sender card table, plus the 0x600 and 0x700 blocks. For example,
            // regHigh 0x6F0 maps to "600" here but has no sender card block.
            string blockFileName = "";

            if (regHigh >= 0x000 && regHigh < 0x010)
            {
                blockFileName = "0000";
            }
            else if (regHigh >= 0x200 && regHigh < 0x300)
            {
                blockFileName = "200";
            }
            else if (regHigh >= 0x300 && regHigh < 0x310)
            {
                blockFileName = "300";
            }
            else if (regHigh >= 0x310 && regHigh < 0x400)
            {
                blockFileName = "310";
            }
            else if (regHigh >= 0x400 && regHigh < 0x410)
            {
                blockFileName = "400";
            }
            else if (regHigh >= 0x410 && regHigh < 0x500)
            {
                blockFileName = "410";
            }
            else if (regHigh >= 0x500 && regHigh < 0x600)
            {
                blockFileName = "500";
            }
            else if (regHigh >= 0x600 && regHigh < 0x700)
            {
                blockFileName = "600";
            }
            else if (regHigh >= 0x700 && regHigh < 0x800)
            {
                blockFileName = "700";
            }
            else if (regHigh >= 0x800 && regHigh < 0x900)
            {
                blockFileName = "800";
            }
            else if (regHigh >= 0x900 && regHigh < 0xa00)
            {
                blockFileName = "900";
            }

            return blockFileName;
        }

        #endregion
    }
}
