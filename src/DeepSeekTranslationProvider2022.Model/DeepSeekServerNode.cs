/*
 * Describes an API server node (endpoint, key, model, sampling temperature, concurrency, token and
 * retry limits) and stores the whole list of nodes as indented JSON in one fixed file. Load and
 * Save catch every exception, show it in a message box and carry on. As a result, Load always
 * hands back a list and Save never throws to its caller.
 */
using System;
using System.ComponentModel;
using Newtonsoft.Json;
using System.IO;
using System.Windows.Forms;

namespace DeepSeekTranslationProvider2022.Model
{
    public class DeepSeekServerNode
    {
        /// <summary>
        /// Each new node gets a fresh Guid, so two nodes created with identical defaults still
        /// differ by Id.
        /// </summary>
        public Guid Id { get; set; } = Guid.NewGuid();
        public string Name { get; set; } = "DeepSeek 官方服务器";
        public string APIEndpoint { get; set; } = "https://api.deepseek.com/chat/completions";
        public string APIKey { get; set; } = "sk-xxxx-xxxx-xxxxxx-xxxxxx";
        public string ModelName { get; set; } = "deepseek-chat";
        public decimal Temperature { get; set; } = 0.8m;
        public int ConcurrentLimit { get; set; } = 100;
        public int MaxToken { get; set; } = 4096;
        public int MaxRetries { get; set; } = 3;
        public int BaseDelayMs { get; set; } = 500;
        public int MaxDelayMs { get; set; } = 8000;
        public bool Success { get; set; } = false;
    }

    public class ServerNodeList
    {
        private static readonly string ServerListPath = @"C:\DeepSeekTranslationProvider\servers.json";

        /// <summary>
        /// Returns an empty list when the file is missing, when the JSON deserializes to null, or
        /// after a read or parse error. A BindingList lets a bound control see later additions and
        /// removals.
        /// </summary>
        public static BindingList<DeepSeekServerNode> Load()
        {
            try
            {
                if (File.Exists(ServerListPath))
                {
                    string json = File.ReadAllText(ServerListPath);
                    return JsonConvert.DeserializeObject<BindingList<DeepSeekServerNode>>(json) ?? new BindingList<DeepSeekServerNode>();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"加载服务器列表出错: {ex.Message}");
            }
            return new BindingList<DeepSeekServerNode>();
        }

        /// <summary>
        /// Creates the folder on the first save, then overwrites the whole file with every node in
        /// the list.
        /// </summary>
        public static void Save(BindingList<DeepSeekServerNode> servers)
        {
            try
            {
                string directory = Path.GetDirectoryName(ServerListPath);
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }

                string json = JsonConvert.SerializeObject(servers, Formatting.Indented);
                File.WriteAllText(ServerListPath, json);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"保存服务器列表出错: {ex.Message}");
            }
        }
    }
}
