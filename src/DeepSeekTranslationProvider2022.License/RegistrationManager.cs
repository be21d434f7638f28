/*
 * Keeps licence and trial state as files under a fixed folder. Activate posts the machine code and
 * registration code to a server and stores the returned licence. IsRegistered reads it back and
 * accepts it only for this machine and before expiry. GetTrialDaysLeft counts down from a
 * first-use date written on its first call. ConvertOldLic moves a licence from the older file name
 * so later reads find it.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using DeepSeekTranslationProvider2022.Model;
using Newtonsoft.Json;

namespace DeepSeekTranslationProvider2022.License
{
    public static class RegistrationManager
    {
        private const int TrialDays = 7;
        private static readonly string RootPath = @"C:\DeepSeekTranslationProvider\".Replace('\\', Path.DirectorySeparatorChar);
        private static readonly string LicenseFile = Path.Combine(RootPath, "license.json");
        //旧版插件保存许可的位置
        private static readonly string OldLicenseFile = Path.Combine(RootPath, "license.lic");
        //首次使用日期，试用期从这一天算起
        private static readonly string TrialFile = Path.Combine(RootPath, "trial.dat");
        private static readonly HttpClient httpClient = new HttpClient();

        //激活服务器地址，环境变量 DEEPSEEK_ACTIVATION_URL 可将其指向本机
        private static string ActivationUrl => Environment.GetEnvironmentVariable("DEEPSEEK_ACTIVATION_URL") ?? "https://plugins.example/api/activate";

        //本机机器码
        public static string GetMachineCode()
        {
            using (var sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "|" + Environment.UserName));
                // Only the first 8 of 32 hash bytes are used, giving 8 hyphen-separated hex pairs
                // (23 characters); the same machine and user names always give the same code.
                return BitConverter.ToString(hash, 0, 8);
            }
        }

        //把旧位置的许可移到当前位置
        public static void ConvertOldLic()
        {
            if (File.Exists(OldLicenseFile) && !File.Exists(LicenseFile))
            {
                // Runs only when no current licence exists, so the old file never replaces a newer
                // one.
                File.Move(OldLicenseFile, LicenseFile);
            }
        }

        //已保存本机的许可且未过期
        public static bool IsRegistered()
        {
            LicenseKey license = GetLicenseInfo();
            // All three checks must pass: a missing or unreadable file gives null, a licence for
            // another machine code fails, and an expiry at or before now fails.
            return license != null && license.MachineCode == GetMachineCode() && license.ExpiryDate > DateTime.Now;
        }

        public static LicenseKey GetLicenseInfo()
        {
            try
            {
                return File.Exists(LicenseFile) ? JsonConvert.DeserializeObject<LicenseKey>(File.ReadAllText(LicenseFile)) : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        //试用剩余天数，首次使用时开始计算
        public static int GetTrialDaysLeft()
        {
            if (!File.Exists(TrialFile))
            {
                Directory.CreateDirectory(RootPath);
                File.WriteAllText(TrialFile, DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            }
            // A trial file that does not hold a yyyy-MM-dd date ends the trial at once.
            if (!DateTime.TryParseExact(File.ReadAllText(TrialFile).Trim(), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime firstUse))
            {
                return 0;
            }
            // Days since first use are subtracted from 7 and clamped to 0..7: 2 days ago gives 5,
            // 10 days ago gives 0, and a first-use date after today gives 7.
            return Math.Max(0, Math.Min(TrialDays, TrialDays - (DateTime.Today - firstUse).Days));
        }

        //向激活服务器提交注册码，接受后保存返回的许可
        public static async Task Activate(string registrationCode)
        {
            string request = JsonConvert.SerializeObject(new { MachineCode = GetMachineCode(), RegistrationCode = registrationCode });
            using (var response = await httpClient.PostAsync(ActivationUrl, new StringContent(request, Encoding.UTF8, "application/json")))
            {
                string content = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    // A non-success status becomes an exception carrying the status code and the
                    // server's body, which the dialog shows.
                    throw new InvalidOperationException($"激活服务器拒绝了注册 ({(int)response.StatusCode}): {content}");
                }
                LicenseKey license = JsonConvert.DeserializeObject<LicenseKey>(content);
                Directory.CreateDirectory(RootPath);
                File.WriteAllText(LicenseFile, JsonConvert.SerializeObject(license, Formatting.Indented));
            }
        }
    }
}
