-- Sample library for the stand-in in stubs/: the library file is an SQLite file here.
-- Make it with: sqlite3 FILE < stubs/temp.sql
CREATE TABLE Resource (SectionName TEXT, TextName TEXT, TitleName TEXT, TimeInfo TEXT, Content BLOB, ResourceType TEXT, [Index] INTEGER);
CREATE TABLE AccessInfo (GradeLevel TEXT, SubjectName TEXT, VersionName TEXT, ResourceSort TEXT, MName TEXT, RName TEXT, Color TEXT);
INSERT INTO AccessInfo VALUES ('小学', '语文', '人教版', '课件', NULL, NULL, NULL);
-- Sections, texts and titles stand in Index order, which differs from their names' order.
INSERT INTO Resource VALUES
('春之歌', '绝句', '课文', '2026-09-01 08:00:00', CAST('绝句 课文' AS BLOB), 'txt', 1),
('春之歌', '绝句', '生字', '2026-09-01 08:00:00', CAST('绝句 生字' AS BLOB), 'txt', 2),
('春之歌', '春晓', '课文', '2026-09-01 08:00:00', CAST('春晓 课文' AS BLOB), 'txt', 3),
('夏之歌', '荷叶', '课文', '2026-09-01 08:00:00', NULL, 'txt', 4),
('夏之歌', '池上', '课文', '2026-09-01 08:00:00', CAST('池上 课文' AS BLOB), 'txt', 5),
('夏之歌', '池上', '生字', '2026-09-01 08:00:00', CAST('池上 生字' AS BLOB), 'txt', 6);
