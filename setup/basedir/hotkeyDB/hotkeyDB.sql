-- hotKeyDB.mdb: the search keys of the Canned Manager's items (DAL/DataAccess.cs) and the database's
-- five stored queries, kept in table queries and run by name by the Jet stand-in (stubs/OleDb) with the
-- command's parameters bound by name. setup/install.sh builds the database with
--   sqlite3 "$basedir/hotkeyDB/hotKeyDB.mdb" < hotkeyDB.sql
-- Running it again keeps the items and renews the queries. Path is relative to basedir, as the manager
-- stores it (Canned Manager\WebPages\Search.txt). Text compares ignore case, as in Jet.
CREATE TABLE IF NOT EXISTS hotkeys (
	MsgID INTEGER PRIMARY KEY AUTOINCREMENT,
	Key1 TEXT COLLATE NOCASE, Key2 TEXT COLLATE NOCASE, Key3 TEXT COLLATE NOCASE,
	Key4 TEXT COLLATE NOCASE, Key5 TEXT COLLATE NOCASE, Key6 TEXT COLLATE NOCASE,
	ItemName TEXT, Path TEXT COLLATE NOCASE, Content TEXT, ItemType TEXT);
CREATE TABLE IF NOT EXISTS queries (name TEXT PRIMARY KEY, sql TEXT NOT NULL);
INSERT OR REPLACE INTO queries VALUES ('save_content',
	'INSERT INTO hotkeys (Key1, Key2, Key3, Key4, Key5, Key6, ItemName, Path, Content, ItemType)
	VALUES (@msgkey1, @msgkey2, @msgkey3, @msgkey4, @msgkey5, @msgkey6, @msgname, @msgpath, @content, @msgtype)');
INSERT OR REPLACE INTO queries VALUES ('fetchkey',
	'SELECT MsgID, Key1, Key2, Key3, Key4, Key5, Key6 FROM hotkeys WHERE Path = @msgpath');
INSERT OR REPLACE INTO queries VALUES ('editkey',
	'UPDATE hotkeys SET Key1 = @msgkey1, Key2 = @msgkey2, Key3 = @msgkey3, Key4 = @msgkey4, Key5 = @msgkey5,
	Key6 = @msgkey6, ItemName = @msgname, Path = @nmsgpath, Content = @content, ItemType = @msgtype WHERE MsgID = @msgid');
INSERT OR REPLACE INTO queries VALUES ('delete_msg',
	'DELETE FROM hotkeys WHERE Path = @msgpath');
INSERT OR REPLACE INTO queries VALUES ('getdata',
	'SELECT ItemName, Path, ItemType FROM hotkeys WHERE @msgkey COLLATE NOCASE IN (Key1, Key2, Key3, Key4, Key5, Key6)');
-- The keys of the sample items shipped in basedir/Canned Manager (added once).
INSERT INTO hotkeys (Key1, Key2, Key3, Key4, Key5, Key6, ItemName, Path, Content, ItemType)
	SELECT k1, k2, '', '', '', '', n, p, c, t FROM (
	SELECT 'hello' AS k1, 'greeting' AS k2, 'Greeting' AS n, 'Canned Manager\Frequently Used Responses\Greeting.txt' AS p,
		'Hello, how may I help you today?' AS c, 'Frequently Used Responses' AS t
	UNION ALL SELECT 'thanks', 'bye', 'Thanks', 'Canned Manager\HTML\Thanks.txt',
		'<b>Thank you for visiting us.</b> Is there anything else I can help you with?', 'HTML'
	UNION ALL SELECT 'logo', 'image', 'Logo', 'Canned Manager\Images\Logo.txt', 'http://www.localhost/smilies/smile.gif', 'Images'
	UNION ALL SELECT 'friend', 'tell', 'Tell a friend', 'Canned Manager\WebPages\Tell a friend.txt',
		'http://www.localhost/back/tell_a_friend.html', 'WebPages')
	WHERE p NOT IN (SELECT Path FROM hotkeys);
