// Stand-in for the DeepSeek API and the activation server (see ApiServer.cs): DeepSeekApi.exe PORT API_KEY
using System;
using System.Threading;

namespace DeepSeekApi
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            using (new ApiServer(int.Parse(args[0]), args[1]))
            {
                Console.WriteLine($"DeepSeek API stand-in: http://127.0.0.1:{args[0]}/chat/completions, activation: http://127.0.0.1:{args[0]}/activate");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
