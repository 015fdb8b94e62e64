// Stand-in printer for tests and manual runs (it replaces a real printer): the printer's file
// system as the FTP server sees it: files by absolute path ("/c/LABEL.PRG") and folders, kept in
// memory; with --ftp-root each file is also written below that folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Quabedor.StandIn.Printer.Ftp
{
    public class FileStore
    {
        readonly object _sync = new object();
        readonly Dictionary<string, byte[]> _files = new Dictionary<string, byte[]>(StringComparer.Ordinal);
        readonly Dictionary<string, DateTime> _times = new Dictionary<string, DateTime>(StringComparer.Ordinal);
        readonly HashSet<string> _folders = new HashSet<string>(StringComparer.Ordinal) { "/" };

        /// <summary>A folder on the host where files are also written, or null.</summary>
        public string Root { get; set; }

        /// <summary>"/a/./b/../c" -> "/a/c"; relative paths are taken from cwd.</summary>
        public static string Resolve(string cwd, string path)
        {
            if (string.IsNullOrEmpty(path))
                return cwd;
            path = path.Replace('\\', '/');
            string full = path.StartsWith("/") ? path : (cwd.TrimEnd('/') + "/" + path);
            var parts = new List<string>();
            foreach (string p in full.Split('/'))
            {
                if (p.Length == 0 || p == ".")
                    continue;
                if (p == "..")
                {
                    if (parts.Count > 0) parts.RemoveAt(parts.Count - 1);
                    continue;
                }
                parts.Add(p);
            }
            return "/" + string.Join("/", parts);
        }

        static string Parent(string path)
        {
            int i = path.LastIndexOf('/');
            return i <= 0 ? "/" : path.Substring(0, i);
        }

        public void Put(string path, byte[] data, bool append)
        {
            lock (_sync)
            {
                byte[] old;
                if (append && _files.TryGetValue(path, out old))
                {
                    var joined = new byte[old.Length + data.Length];
                    Buffer.BlockCopy(old, 0, joined, 0, old.Length);
                    Buffer.BlockCopy(data, 0, joined, old.Length, data.Length);
                    data = joined;
                }
                _files[path] = data;
                _times[path] = DateTime.UtcNow;
                for (string f = Parent(path); !_folders.Contains(f); f = Parent(f))
                    _folders.Add(f);
            }
            if (!string.IsNullOrEmpty(Root))
            {
                string host = Path.Combine(Root, path.TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
                Directory.CreateDirectory(Path.GetDirectoryName(host));
                File.WriteAllBytes(host, data);
            }
        }

        public byte[] Get(string path)
        {
            lock (_sync)
            {
                byte[] data;
                return _files.TryGetValue(path, out data) ? data : null;
            }
        }

        public DateTime? Time(string path)
        {
            lock (_sync)
            {
                DateTime t;
                return _times.TryGetValue(path, out t) ? t : (DateTime?)null;
            }
        }

        public bool IsFolder(string path)
        {
            lock (_sync)
                return _folders.Contains(path);
        }

        public bool Delete(string path)
        {
            lock (_sync)
            {
                _times.Remove(path);
                return _files.Remove(path);
            }
        }

        public void MakeFolder(string path)
        {
            lock (_sync)
            {
                for (string f = path; !_folders.Contains(f); f = Parent(f))
                    _folders.Add(f);
            }
        }

        public bool RemoveFolder(string path)
        {
            lock (_sync)
            {
                if (path == "/" || _files.Keys.Any(k => k.StartsWith(path + "/")) || _folders.Any(f => f.StartsWith(path + "/")))
                    return false;
                return _folders.Remove(path);
            }
        }

        public bool Rename(string from, string to)
        {
            lock (_sync)
            {
                byte[] data;
                if (!_files.TryGetValue(from, out data))
                    return false;
                _files.Remove(from);
                _times.Remove(from);
                _files[to] = data;
                _times[to] = DateTime.UtcNow;
                return true;
            }
        }

        /// <summary>The entries directly in a folder: (name, is folder, size).</summary>
        public IList<Tuple<string, bool, long>> List(string folder)
        {
            string prefix = folder == "/" ? "/" : folder + "/";
            var list = new List<Tuple<string, bool, long>>();
            lock (_sync)
            {
                foreach (string f in _folders)
                {
                    if (f != folder && f.StartsWith(prefix) && f.IndexOf('/', prefix.Length) < 0)
                        list.Add(Tuple.Create(f.Substring(prefix.Length), true, 0L));
                }
                foreach (KeyValuePair<string, byte[]> file in _files)
                {
                    if (file.Key.StartsWith(prefix) && file.Key.IndexOf('/', prefix.Length) < 0)
                        list.Add(Tuple.Create(file.Key.Substring(prefix.Length), false, (long)file.Value.Length));
                }
            }
            return list.OrderBy(e => e.Item1, StringComparer.Ordinal).ToList();
        }

        public IDictionary<string, byte[]> Snapshot()
        {
            lock (_sync)
                return new Dictionary<string, byte[]>(_files, StringComparer.Ordinal);
        }

        public void Clear()
        {
            lock (_sync)
            {
                _files.Clear();
                _times.Clear();
                _folders.Clear();
                _folders.Add("/");
            }
        }
    }
}
