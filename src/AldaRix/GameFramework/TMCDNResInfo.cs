/*
 * Describes one downloadable file as read from an index File element. Parse fills the fields from
 * attributes and derives RawName. GetTMCDNFileName prefixes the name with its CRC32.
 */
namespace AldaRix.GameFramework
{
    public class TMCDNResInfo
    {
        public string FileName;

        public string RawName;

        public uint FileSize;

        public string CRC32;

        public int MountPriority;

        public string DownloadDir;

        public void Parse(Mellalia.Xml.XElement xml)
        {
            FileName = xml.GetAttributeStr("Name");
            FileSize = (uint)xml.GetAttributeInt("FileSize", -1);
            CRC32 = xml.GetAttributeStr("CRC32");
            MountPriority = xml.GetAttributeInt("Priority", -1);
            DownloadDir = xml.GetAttributeStr("DownloadDir");

            int dotIndex = FileName.LastIndexOf('.');
            // Only names with a dot after the first character set RawName. For example
            // "ui-IOS.pak" gives "ui". For other names the previous value, or null, remains.
            if (dotIndex > 0)
            {
                RawName = FileName.Substring(0, dotIndex).Replace("-IOS", "").Replace("-Android_ASTC", "");
            }
        }

        public string GetTMCDNFileName()
        {
            // For example CRC32 "1a2b" and FileName "ui.pak" give "1a2b_ui.pak".
            return CRC32 + "_" + FileName;
        }
    }
}
