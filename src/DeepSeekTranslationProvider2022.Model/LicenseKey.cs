/*
 * A license record: machine code, license type, expiry date and an internal-user flag that
 * defaults to false.
 */
using System;

namespace DeepSeekTranslationProvider2022.Model
{
    public class LicenseKey
    {
        public string MachineCode { get; set; }
        public LicenseType LicenseType { get; set; }
        public DateTime ExpiryDate { get; set; }
        public bool IsInternalUser { get; set; } = false;
    }
}
