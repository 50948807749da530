/*
 * Reads and writes the site settings file. Each static getter exposes one section of a
 * SiteConfigInfo that is loaded once per request and cached in HttpContext.Items under its type,
 * so repeated reads within a request share one object. Update rewrites the file through
 * XmlSerializer, but an object already cached for the current request is not replaced.
 */
using System.IO;
using System.Web;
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
            // Loads afresh on every call; only Current caches the result per request.
            return manage_BBS_AdminSetup.ConfigReadFromFile();
        }

        public void Update(SiteConfigInfo info)
        {
            // FileMode.Create truncates the file, so it holds exactly the new serialization, and
            // FileShare.Read lets others read it during the write.
            using (Stream stream = new FileStream(FilePath, FileMode.Create, FileAccess.Write, FileShare.Read))
            {
                new XmlSerializer(typeof(SiteConfigInfo)).Serialize(stream, info);
            }
        }

        private static SiteConfigInfo Current
        {
            get
            {
                // Needs a live request, because HttpContext.Current is null outside one.
                SiteConfigInfo info = HttpContext.Current.Items[typeof(SiteConfigInfo)] as SiteConfigInfo;
                if (info == null)
                {
                    info = ConfigInfo();
                    HttpContext.Current.Items[typeof(SiteConfigInfo)] = info;
                }
                return info;
            }
        }

        public static BbsCode BbsCode
        {
            get { return Current.BbsCode; }
        }

        public static BbsBasicSettingsConfig BbsBasicSettingsConfig
        {
            get { return Current.BbsBasicSettingsConfig; }
        }

        public static BbsUploadSetting BbsUploadSetting
        {
            get { return Current.BbsUploadSetting; }
        }

        public static BbsAdvancedSet BbsAdvancedSet
        {
            get { return Current.BbsAdvancedSet; }
        }

        public static BbsFilterSetConfig BbsFilterSetConfig
        {
            get { return Current.BbsFilterSetConfig; }
        }

        public static BbsForumSettings BbsForumSettings
        {
            get { return Current.BbsForumSettings; }
        }
    }
}
