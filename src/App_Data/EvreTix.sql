CREATE TABLE Admin (AdminID INTEGER PRIMARY KEY AUTOINCREMENT, AdminName TEXT NOT NULL UNIQUE, AdminPassword TEXT NOT NULL, Permissions TEXT NOT NULL DEFAULT '', LoginCode TEXT NOT NULL DEFAULT '');
CREATE TABLE Users (UserID INTEGER PRIMARY KEY AUTOINCREMENT, UserName TEXT NOT NULL);
CREATE TABLE Game_Gh (Gid INTEGER PRIMARY KEY AUTOINCREMENT, Gname TEXT NOT NULL, UserID INTEGER NOT NULL);
CREATE TABLE BBS_Roles (RoleID INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT NOT NULL, Description TEXT NOT NULL DEFAULT '', RoleMaxPostAttachmentsSize INTEGER NOT NULL DEFAULT 0, RoleMaxFileSize INTEGER NOT NULL DEFAULT 0);
CREATE TABLE BBS_Ranks (RankID INTEGER PRIMARY KEY AUTOINCREMENT, RoleID INTEGER NOT NULL, PostingCountMin INTEGER NOT NULL DEFAULT 0, RankName TEXT NOT NULL);
CREATE TABLE BBS_Users (UserID INTEGER PRIMARY KEY AUTOINCREMENT, UserName TEXT NOT NULL, UserPassword TEXT NOT NULL DEFAULT '', UserRoleID INTEGER NOT NULL DEFAULT 4, UserAccountStatus INTEGER NOT NULL DEFAULT 0,
  UserTitle TEXT NOT NULL DEFAULT '', Reputation INTEGER NOT NULL DEFAULT 0, UserActivityDay INTEGER NOT NULL DEFAULT 0, UserMoney INTEGER NOT NULL DEFAULT 0, UserMate TEXT NOT NULL DEFAULT '', Experience INTEGER NOT NULL DEFAULT 0,
  UserFaceUrl TEXT NOT NULL DEFAULT '', UserRegisterTime DATETIME NOT NULL, UserRegisterIP TEXT NOT NULL DEFAULT '', UserActivityTime DATETIME NOT NULL, UserActivityIP TEXT NOT NULL DEFAULT '', UserRank TEXT NOT NULL DEFAULT '',
  RealName TEXT NOT NULL DEFAULT '', UserSex INTEGER NOT NULL DEFAULT 0, Birthday DATETIME NOT NULL, Address TEXT NOT NULL DEFAULT '', Occupation TEXT NOT NULL DEFAULT '', Interests TEXT NOT NULL DEFAULT '', UserEmail TEXT NOT NULL DEFAULT '',
  WebAddress TEXT NOT NULL DEFAULT '', WebLog TEXT NOT NULL DEFAULT '', WebGallery TEXT NOT NULL DEFAULT '', QQ TEXT NOT NULL DEFAULT '', ICQ TEXT NOT NULL DEFAULT '', AIM TEXT NOT NULL DEFAULT '', MSN TEXT NOT NULL DEFAULT '',
  Yahoo TEXT NOT NULL DEFAULT '', Skype TEXT NOT NULL DEFAULT '', UserSign TEXT NOT NULL DEFAULT '', UserBio TEXT NOT NULL DEFAULT '', UserNote TEXT NOT NULL DEFAULT '', UserPosts INTEGER NOT NULL DEFAULT 0);
CREATE TABLE BBS_Groups (GroupID INTEGER PRIMARY KEY AUTOINCREMENT, GroupName TEXT NOT NULL, SortOrder INTEGER NOT NULL DEFAULT 0, ForumColumns INTEGER NOT NULL DEFAULT 1, Moderated TEXT NOT NULL DEFAULT '', GroupDescription TEXT NOT NULL DEFAULT '', Remarks TEXT NOT NULL DEFAULT '', GID INTEGER NOT NULL DEFAULT 0);
CREATE TABLE BBS_Forums (ForumID INTEGER PRIMARY KEY AUTOINCREMENT, GroupID INTEGER NOT NULL, ForumName TEXT NOT NULL, Description TEXT NOT NULL DEFAULT '', SortOrder INTEGER NOT NULL DEFAULT 0);
CREATE TABLE BBS_ForumPermissions (ForumPermissionsID INTEGER PRIMARY KEY AUTOINCREMENT, RoleID INTEGER NOT NULL, ForumID INTEGER NOT NULL, PermissionView INTEGER NOT NULL DEFAULT 0, PermissionRead INTEGER NOT NULL DEFAULT 0,
  PermissionPost INTEGER NOT NULL DEFAULT 0, PermissionReply INTEGER NOT NULL DEFAULT 0, PermissionEdit INTEGER NOT NULL DEFAULT 0, PermissionDelete INTEGER NOT NULL DEFAULT 0, PermissionCreatePoll INTEGER NOT NULL DEFAULT 0,
  PermissionVote INTEGER NOT NULL DEFAULT 0, PermissionAttachment INTEGER NOT NULL DEFAULT 0, PermissionManage INTEGER NOT NULL DEFAULT 0);
CREATE TABLE BBS_Links (LinkID INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT NOT NULL DEFAULT '', URL TEXT NOT NULL DEFAULT '', Logo TEXT NOT NULL DEFAULT '', Intro TEXT NOT NULL DEFAULT '', SortOrder INTEGER NOT NULL DEFAULT 0);
CREATE TABLE BBS_AdvType (AdvTypeID INTEGER PRIMARY KEY AUTOINCREMENT, AdvTypeName TEXT NOT NULL, AdvTypeIntro TEXT NOT NULL DEFAULT '');
CREATE TABLE BBS_AdvStyle (AdvStyleID INTEGER PRIMARY KEY AUTOINCREMENT, AdvStyleName TEXT NOT NULL);
CREATE TABLE BBS_AdvRange (AdvRangeID INTEGER PRIMARY KEY AUTOINCREMENT, AdvRangeName TEXT NOT NULL);
CREATE TABLE BBS_CustomAds (AdsID INTEGER PRIMARY KEY AUTOINCREMENT, TypeID INTEGER NOT NULL, StyleID INTEGER NOT NULL, Title TEXT NOT NULL DEFAULT '', DisplayOrder INTEGER NOT NULL DEFAULT 1, IsUse INTEGER NOT NULL DEFAULT 1,
  BeginTime DATETIME NOT NULL, EndTime DATETIME NOT NULL, RunningRangeIDs TEXT NOT NULL DEFAULT '', HtmlString TEXT NOT NULL DEFAULT '', Location INTEGER NOT NULL DEFAULT 0);

INSERT INTO Admin (AdminName, AdminPassword, Permissions) VALUES ('admin', '7FEF6171469E80D32C0559F88B377245', 'bbsconfig,AddGroup');
INSERT INTO Users (UserName) VALUES ('zhangsan'), ('lisi'), ('wangwu');
INSERT INTO Game_Gh (Gname, UserID) VALUES ('龙腾公会', 1), ('凤舞公会', 2);
INSERT INTO BBS_Roles (Name, Description, RoleMaxPostAttachmentsSize, RoleMaxFileSize) VALUES
  ('管理员', '论坛管理员', 10240, 2048), ('超级版主', '管理所有版块', 8192, 2048), ('版主', '管理指定版块', 4096, 1024),
  ('注册用户', '普通注册用户', 1024, 512), ('VIP会员', '付费会员', 4096, 1024), ('禁言用户', '禁止发言的用户', 0, 0);
INSERT INTO BBS_Ranks (RoleID, PostingCountMin, RankName) VALUES (1, 0, '管理员'), (3, 0, '版主'), (4, 0, '新手上路'), (4, 100, '中级会员'), (4, 500, '高级会员'), (5, 0, 'VIP');
INSERT INTO BBS_Users (UserName, UserPassword, UserRoleID, UserAccountStatus, UserTitle, Reputation, UserActivityDay, UserMoney, Experience, UserRegisterTime, UserRegisterIP, UserActivityTime, UserActivityIP, UserRank, RealName, UserSex, Birthday, UserEmail, UserPosts) VALUES
  ('admin', 'admin888', 1, 0, '站长', 2, 300, 5000, 900, '2025-01-05 09:00:00', '10.0.0.1', '2026-12-01 20:00:00', '10.0.0.1', '管理员', '王强', 1, '1985-03-02 00:00:00', 'admin@example.com', 820),
  ('tiger', 'tiger123', 3, 0, '版主', 1, 120, 800, 400, '2025-06-10 10:30:00', '10.0.0.2', '2026-11-20 08:15:00', '10.0.0.2', '版主', '李虎', 1, '1990-07-15 00:00:00', 'tiger@example.com', 310),
  ('rabbit', 'rabbit123', 4, 0, '', 0, 30, 100, 50, '2026-02-14 14:00:00', '10.0.0.3', '2026-12-05 21:40:00', '10.0.0.3', '新手上路', '赵兔', 2, '1998-11-30 00:00:00', 'rabbit@example.com', 12),
  ('dragon', 'dragon123', 5, 1, 'VIP', 1, 60, 3000, 200, '2025-09-01 08:00:00', '10.0.0.4', '2026-10-01 12:00:00', '10.0.0.4', 'VIP', '钱龙', 1, '1992-05-20 00:00:00', 'dragon@example.com', 150),
  ('snake', 'snake123', 4, 2, '', 0, 5, 10, 5, '2026-08-08 18:00:00', '10.0.0.5', '2026-08-09 09:00:00', '10.0.0.5', '新手上路', '孙蛇', 2, '2000-01-01 00:00:00', 'snake@example.com', 3);
INSERT INTO BBS_Groups (GroupName, SortOrder, ForumColumns, Moderated, GroupDescription, Remarks, GID) VALUES
  ('综合讨论区', 1, 2, 'tiger', '游戏综合讨论', '<GuildXML><GuildCss>blue</GuildCss><GuildState></GuildState></GuildXML>', 1),
  ('公会专区', 2, 1, 'admin', '各大公会的交流区', '<GuildXML><GuildCss>red</GuildCss><GuildState></GuildState></GuildXML>', 2);
INSERT INTO BBS_Forums (GroupID, ForumName, Description, SortOrder) VALUES
  (1, '新手指南', '新手入门问答', 1), (1, '攻略心得', '游戏攻略与心得', 2), (2, '龙腾公会', '龙腾公会的家', 1), (2, '凤舞公会', '凤舞公会的家', 2);
INSERT INTO BBS_ForumPermissions (RoleID, ForumID, PermissionView, PermissionRead, PermissionPost, PermissionReply, PermissionEdit, PermissionDelete, PermissionCreatePoll, PermissionVote, PermissionAttachment, PermissionManage)
  SELECT RoleID, ForumID, 1, 1, RoleID <> 6, RoleID <> 6, RoleID < 4, RoleID < 4, RoleID < 6, RoleID < 6, RoleID < 6, RoleID < 3 FROM BBS_Roles, BBS_Forums;
INSERT INTO BBS_Links (Name, URL, Logo, Intro, SortOrder) VALUES ('游戏官网', 'http://www.example.com/', 'http://www.example.com/logo.gif', '官方网站', 1), ('玩家社区', 'http://bbs.example.com/', '', '玩家交流社区', 2);
INSERT INTO BBS_AdvType (AdvTypeName, AdvTypeIntro) VALUES ('页头横幅', '显示在页面顶部的横幅广告'), ('帖间广告', '显示在帖子之间的广告'), ('页脚广告', '显示在页面底部的广告');
INSERT INTO BBS_AdvStyle (AdvStyleName) VALUES ('代码'), ('文字'), ('图片');
INSERT INTO BBS_AdvRange (AdvRangeName) VALUES ('首页'), ('版块列表'), ('帖子内容页');
