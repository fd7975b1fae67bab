// Replacement for the module/cabinet library file: creates or opens the file and holds it open
// until Close. Its content is the business of the library window, a stand-in.
using System;
using System.IO;

namespace SyveTra.GigabitSystem.DataBase
{
    /// <summary>
    /// 灯箱库（LIB文件）
    /// </summary>
    public class ModuleCabinetDataBase
    {
        private readonly string _fileName;
        private FileStream _stream;

        /// <summary>
        /// FileMode.Create makes a new (empty) library file, FileMode.Open opens an existing one;
        /// IsOpenDataBase tells whether it worked.
        /// </summary>
        public ModuleCabinetDataBase(string fileName, FileMode mode)
        {
            _fileName = fileName;
            try
            {
                _stream = new FileStream(fileName, mode, FileAccess.ReadWrite, FileShare.Read);
            }
            catch (Exception)
            {
                _stream = null;
            }
        }

        public bool IsOpenDataBase
        {
            get { return _stream != null; }
        }

        public void Close()
        {
            if (_stream != null)
            {
                _stream.Close();
                _stream = null;
            }
        }

        public override string ToString()
        {
            return _fileName;
        }
    }
}
