-- 数据库结构与初始数据（SQLite）。run.sh 在 PrileTra.db 不存在时用本文件建库。
CREATE TABLE Category (Id INTEGER PRIMARY KEY AUTOINCREMENT, CatName TEXT, ParentId INTEGER, Links TEXT, ShowOrder INTEGER DEFAULT 0,
    CreateTime DATETIME, PageType INTEGER DEFAULT 0, BgImage TEXT, Title TEXT, KeyWords TEXT, Description TEXT);
CREATE TABLE News (Id INTEGER PRIMARY KEY AUTOINCREMENT, Title TEXT, Content TEXT, KeyWords TEXT, Description TEXT, CatId INTEGER,
    CreateTime DATETIME, MidifyTime DATETIME, ShowOrder INTEGER DEFAULT 0, AddUser TEXT,
    IndexCommend INTEGER DEFAULT 0, ListCommend INTEGER DEFAULT 0, DetailsCommend INTEGER DEFAULT 0);
-- 相关新闻
CREATE TABLE NewsRelation (Id INTEGER PRIMARY KEY AUTOINCREMENT, NewsId INTEGER, RelationId INTEGER);
CREATE TABLE CaseShow (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT, Content TEXT, Src TEXT, Description TEXT, KeyWords TEXT,
    ShowOrder INTEGER DEFAULT 0, CatId INTEGER, ModifyTime DATETIME, ModifyUser TEXT);
CREATE TABLE CasePictrue (Id INTEGER PRIMARY KEY AUTOINCREMENT, Tilte TEXT, Src TEXT, CreateTime DATETIME, AddUser TEXT, CatId INTEGER,
    ShowOrder INTEGER DEFAULT 0);
CREATE TABLE CategoryPage (Id INTEGER PRIMARY KEY AUTOINCREMENT, CatId INTEGER, Content TEXT, ModifyTime DATETIME, ModifyUser TEXT);
CREATE TABLE ScrollFocusPicture (Id INTEGER PRIMARY KEY AUTOINCREMENT, CatId INTEGER, SFName TEXT, SFLink TEXT, SFSrc TEXT,
    ModifyTime DATETIME, AddUser TEXT, ShowOrder INTEGER DEFAULT 0);
CREATE TABLE FriendLink (Id INTEGER PRIMARY KEY AUTOINCREMENT, SiteName TEXT, Url TEXT, CreateTime DATETIME, ShowOrder INTEGER DEFAULT 0);
CREATE TABLE AdPosition (Id INTEGER PRIMARY KEY AUTOINCREMENT, AdPostionName TEXT, Remark TEXT);
CREATE TABLE AdBar (Id INTEGER PRIMARY KEY AUTOINCREMENT, AdPosId INTEGER, CatId INTEGER, AdBarName TEXT, AdBarLink TEXT, AdBarSrc TEXT,
    AddUser TEXT, ModifyTime DATETIME);
CREATE TABLE Manager (Id INTEGER PRIMARY KEY AUTOINCREMENT, UserName TEXT, PassWord TEXT, RealName TEXT, Email TEXT, CreateDate DATETIME,
    GroupId INTEGER);
CREATE TABLE PowerGroup (Id INTEGER PRIMARY KEY AUTOINCREMENT, PowerName TEXT, Remark TEXT, CreateDate DATETIME);

-- 超级管理员组与管理员 admin，密码 888888（MD5）
INSERT INTO PowerGroup (Id, PowerName, Remark, CreateDate) VALUES (1, '超级管理员', '拥有全部权限', datetime('now', 'localtime'));
INSERT INTO Manager (UserName, PassWord, RealName, Email, CreateDate, GroupId)
    VALUES ('admin', '21218cca77804d2ba1922c33e0151105', '管理员', '', datetime('now', 'localtime'), 1);

-- 类别树。PageType：0 单独页面，1 一级分类，2 二级分类（新闻列表），3 案例列表页，4 案例单独页
CREATE TEMP TABLE Seed (Id INTEGER, CatName TEXT, ParentId INTEGER, PageType INTEGER);
INSERT INTO Seed VALUES
    (1, '首页', -1, 0), (2, '热点关注', -1, 1), (3, 'O型腿', -1, 1), (4, 'X型腿', -1, 1), (5, '不对称型腿', -1, 1),
    (6, '增高', -1, 1), (7, '瘦小腿', -1, 1), (8, '大腿塑形', -1, 1), (9, '腿部综合塑形', -1, 1), (10, '腿部修复', -1, 1),
    (11, '案例', -1, 1), (12, '问答', -1, 1), (13, '专家团队', -1, 1), (14, '联系我们', -1, 0),
    (15, '行业资讯', 2, 2), (16, '媒体报道', 2, 2), (17, '最新动态', 2, 2),
    (18, 'O型腿介绍', 3, 2), (19, 'O型腿成因', 3, 2), (20, 'O型腿矫正', 3, 2), (21, 'O型腿案例', 3, 4),
    (22, 'X型腿介绍', 4, 2), (28, 'X型腿成因', 4, 2), (29, 'X型腿矫正', 4, 2), (30, 'X型腿案例', 4, 4),
    (31, '不对称型腿介绍', 5, 2), (32, '不对称型腿成因', 5, 2), (33, '不对称型腿矫正', 5, 2), (34, '不对称型腿案例', 5, 4),
    (35, '增高介绍', 6, 2), (36, '增高方法', 6, 2), (37, '增高须知', 6, 2), (38, '增高案例', 6, 4),
    (23, '瘦小腿介绍', 7, 2), (24, '瘦小腿方法', 7, 2), (25, '瘦小腿须知', 7, 2), (26, '瘦小腿问答', 7, 2), (27, '瘦小腿案例', 7, 4),
    (60, '大腿塑形介绍', 8, 2), (40, '大腿塑形方法', 8, 2), (41, '大腿塑形须知', 8, 2), (42, '大腿塑形案例', 8, 4),
    (43, '腿部综合塑形介绍', 9, 2), (44, '腿部综合塑形案例', 9, 4),
    (45, '腿部修复介绍', 10, 2), (46, '腿部修复案例', 10, 4),
    (48, '案例故事', 11, 3), (49, '视频案例', 11, 3), (59, '典型案例', 11, 3),
    (51, 'O型腿问答', 12, 2), (52, 'X型腿问答', 12, 2), (53, '不对称型腿问答', 12, 2), (54, '增高问答', 12, 2),
    (55, '瘦小腿问答', 12, 2), (56, '大腿塑形问答', 12, 2), (57, '腿部综合塑形问答', 12, 2), (58, '腿部修复问答', 12, 2),
    (50, '专家介绍', 13, 2);
INSERT INTO Category (Id, CatName, ParentId, Links, ShowOrder, CreateTime, PageType, BgImage, Title, KeyWords, Description)
    SELECT Id, CatName, ParentId, '', CASE Id WHEN 60 THEN 39 ELSE Id END, datetime('now', 'localtime'), PageType, '', CatName || ' - 腿型矫正中心', CatName, CatName
    FROM Seed ORDER BY Id;
