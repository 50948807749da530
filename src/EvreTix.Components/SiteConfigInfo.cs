/*
 * Settings tree that SiteConfig writes with XmlSerializer: a root holding six sections, each a
 * class of public get/set properties, so each property becomes an XML element of the same name.
 * Every section and every string starts non-null, so a fresh object has empty strings and zero
 * integers rather than nulls. When XmlSerializer reads the file, elements missing from the XML
 * leave these defaults in place.
 */
namespace EvreTix.Components
{
    public class SiteConfigInfo
    {
        /// <summary>
        /// These initializers keep SiteConfig's section getters from returning null on a fresh
        /// object; renaming a property renames its XML element, so existing files would no longer
        /// fill it.
        /// </summary>
        public BbsCode BbsCode { get; set; } = new BbsCode();
        public BbsBasicSettingsConfig BbsBasicSettingsConfig { get; set; } = new BbsBasicSettingsConfig();
        public BbsUploadSetting BbsUploadSetting { get; set; } = new BbsUploadSetting();
        public BbsAdvancedSet BbsAdvancedSet { get; set; } = new BbsAdvancedSet();
        public BbsFilterSetConfig BbsFilterSetConfig { get; set; } = new BbsFilterSetConfig();
        public BbsForumSettings BbsForumSettings { get; set; } = new BbsForumSettings();
    }

    /// <summary>
    /// Three int settings whose XML values must parse as integers; any that are absent read as 0.
    /// </summary>
    public class BbsCode
    {
        public int EnableRegistration { get; set; }
        public int LogonAuthentications { get; set; }
        public int PostOpening { get; set; }
    }

    /// <summary>
    /// Every value here is a string, even ones that sound numeric such as UserOnlineTime and
    /// ScriptOverTime, so they are kept as written and not checked as numbers on load.
    /// </summary>
    public class BbsBasicSettingsConfig
    {
        public string ForumName { get; set; } = "";
        public string ForumUrl { get; set; } = "";
        public string AdminEmail { get; set; } = "";
        public string CompanyName { get; set; } = "";
        public string CompanyUrl { get; set; } = "";
        public string MetaDescription { get; set; } = "";
        public string MetaKeywords { get; set; } = "";
        public string UserOnlineTime { get; set; } = "";
        public string ScriptOverTime { get; set; } = "";
        public string ThemeSet { get; set; } = "";
        public string SiteCache { get; set; } = "";
        public string CacheUpdate { get; set; } = "";
        public string CookiesPath { get; set; } = "";
        public string CookiesDomain { get; set; } = "";
        public string ForumState { get; set; } = "";
        public string BBSClosed { get; set; } = "";
        public string AddHttp { get; set; } = "";
    }

    /// <summary>
    /// Mixes int sizes with string options; XmlSerializer throws when an int element holds
    /// non-numeric text.
    /// </summary>
    public class BbsUploadSetting
    {
        public string ChooseUpload { get; set; } = "";
        public string AnnexSaveMode { get; set; } = "";
        public int HeadFileSize { get; set; }
        public int SizeSingle { get; set; }
        public int SetMaxUpload { get; set; }
        public string UploadiAttachmentTypes { get; set; } = "";
        public string WatermarkImageComponents { get; set; } = "";
        public string WatermarkEffect { get; set; } = "";
        public string WatermarkLevelPosition { get; set; } = "";
        public string WatermarkVerticalPosition { get; set; } = "";
        public string WatermarkText { get; set; } = "";
        public int WatermarkTextSize { get; set; }
        public string Titlecolor { get; set; } = "";
        public string WatermarkTextBold { get; set; } = "";
        public string WatermarkImagePath { get; set; } = "";
    }

    /// <summary>
    /// Four free-text blocks; the serializer escapes any markup in them on write and restores it on
    /// read.
    /// </summary>
    public class BbsAdvancedSet
    {
        public string UserAgreement { get; set; } = "";
        public string PageTopBody { get; set; } = "";
        public string TopRightBanner { get; set; } = "";
        public string BottomPage { get; set; } = "";
    }

    /// <summary>
    /// Each list is held as one string, and no splitting happens in this code.
    /// </summary>
    public class BbsFilterSetConfig
    {
        public string ProhibitCharacters { get; set; } = "";
        public string ProhibitIPAddress { get; set; } = "";
        public string SensitiveWord { get; set; } = "";
    }

    /// <summary>
    /// All ints except DefaultMode and DefaultThemeRSS; pairs such as MinOption and MaxOption are
    /// separate values with no check here that the minimum stays below the maximum.
    /// </summary>
    public class BbsForumSettings
    {
        public int EnableRSS { get; set; }
        public int OpeningTheme { get; set; }
        public int AllowTags { get; set; }
        public int MouseContent { get; set; }
        public string DefaultMode { get; set; } = "";
        public string DefaultThemeRSS { get; set; } = "";
        public int ThemePage { get; set; }
        public int PostPage { get; set; }
        public int MinOption { get; set; }
        public int MaxOption { get; set; }
        public int DisplayBrowsingUsers { get; set; }
        public int DisplayBrowsingTop { get; set; }
        public int DisplayModification { get; set; }
        public int ForReasons { get; set; }
        public int TimeEdit { get; set; }
        public int AllowRepeatPost { get; set; }
        public int IntervalTime { get; set; }
        public int TimeRegister { get; set; }
        public int ReplyHot { get; set; }
        public int NumberHot { get; set; }
        public int ReTieLimit { get; set; }
    }
}
