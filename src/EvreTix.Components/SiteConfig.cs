using System.IO;
using System.Web.Hosting;
using System.Xml.Serialization;

namespace EvreTix.Components
{
    public class SiteConfig
    {
        public string FilePath
        {
            get { return HostingEnvironment.MapPath("~/Config/Site.config"); }
        }

        public static SiteConfigInfo ConfigInfo()
        {
            return manage_BBS_AdminSetup.ConfigReadFromFile();
        }

        public void Update(SiteConfigInfo info)
        {
            using (Stream stream = new FileStream(FilePath, FileMode.Create, FileAccess.Write, FileShare.Read))
            {
                new XmlSerializer(typeof(SiteConfigInfo)).Serialize(stream, info);
            }
        }

        public static BbsCode BbsCode
        {
            get { return ConfigInfo().BbsCode; }
        }

        public static BbsBasicSettingsConfig BbsBasicSettingsConfig
        {
            get { return ConfigInfo().BbsBasicSettingsConfig; }
        }

        public static BbsUploadSetting BbsUploadSetting
        {
            get { return ConfigInfo().BbsUploadSetting; }
        }

        public static BbsAdvancedSet BbsAdvancedSet
        {
            get { return ConfigInfo().BbsAdvancedSet; }
        }

        public static BbsFilterSetConfig BbsFilterSetConfig
        {
            get { return ConfigInfo().BbsFilterSetConfig; }
        }

        public static BbsForumSettings BbsForumSettings
        {
            get { return ConfigInfo().BbsForumSettings; }
        }
    }
}
