/*
 * Watches the order folder and passes the full path of each created file to FileManager.AddFile.
 * Init creates the folder first, because FileSystemWatcher throws for a path that does not exist.
 */
using System.IO;

namespace alvivik.erp.printer_sysazo.File
{
    /// <summary>
    /// 监控订单目录，新文件交给 FileManager
    /// </summary>
    public class FileWatcher
    {
        public static FileWatcher instance { get; private set; } = new();

        private FileSystemWatcher _watcher;

        /// <summary>
        /// 监控 SysConfig.file_path；再次调用时换掉之前的监控
        /// </summary>
        public void Init()
        {
            _watcher?.Dispose();
            Directory.CreateDirectory(SysConfig.instance.file_path);
            _watcher = new FileSystemWatcher(SysConfig.instance.file_path);
            _watcher.Created += (sender, e) => FileManager.instance.AddFile(e.FullPath);
            _watcher.EnableRaisingEvents = true;
        }
    }
}
