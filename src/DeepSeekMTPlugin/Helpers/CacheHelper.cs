/*
 * Keeps translations as UTF-8 text files in one fixed folder, one file per key, so a lookup is a
 * file check plus a read. Every method takes the same lock, so within the process reads, writes
 * and folder deletion never overlap. Store recreates the folder that Clear deletes.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DeepSeekMTPlugin.Helpers
{
    /// <summary>
    /// 本地文件缓存 TM：每条译文存为一个文件，文件名取自键的 SHA-256
    /// </summary>
    public static class CacheHelper
    {
        private static readonly string CacheFolder = @"C:\DeepSeekTranslationProvider\memoQ_CacheTM\".Replace('\\', Path.DirectorySeparatorChar);
        private static readonly object CacheLock = new object();

        public static bool TryGet(string key, out string value)
        {
            lock (CacheLock)
            {
                string path = GetCacheFile(key);
                // A missing file gives null and false; a stored empty string still counts as a
                // hit.
                value = File.Exists(path) ? File.ReadAllText(path, Encoding.UTF8) : null;
                return value != null;
            }
        }

        public static void Store(string key, string value)
        {
            lock (CacheLock)
            {
                Directory.CreateDirectory(CacheFolder);
                File.WriteAllText(GetCacheFile(key), value, Encoding.UTF8);
            }
        }

        public static void Clear()
        {
            lock (CacheLock)
            {
                if (Directory.Exists(CacheFolder))
                {
                    Directory.Delete(CacheFolder, true);
                }
            }
        }

        private static string GetCacheFile(string key)
        {
            using (var sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
                // The 32-byte hash becomes 64 uppercase hex digits, so any key maps to a
                // fixed-length file name.
                return Path.Combine(CacheFolder, BitConverter.ToString(hash).Replace("-", "") + ".txt");
            }
        }
    }
}
