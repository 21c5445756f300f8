-- Schema and seed of RemoteDb.db3, the lane's configuration database (built with: sqlite3 RemoteDb.db3 < RemoteDb.sql).
-- Values the code parses are TEXT (it writes strings and reads ToString()); ids are INTEGER.
-- Combo-box columns are declared in the case of the DisplayMember/ValueMember that binds them.

-- Lane parameters: one row (LaneHelper, LoadConfig.loadLaneConfig -> CSlane.LoadsysConfig).
CREATE TABLE StoneParameter (
    id              INTEGER PRIMARY KEY AUTOINCREMENT,
    MatterDensity   TEXT,
    stackingAngle   TEXT,
    GsInstallHeight TEXT,
    JgInstallHeight TEXT,
    lsHeight        TEXT,
    FmupdistFloor   TEXT,
    FmDownDistFloor TEXT,
    RightTime       TEXT,
    mattUpWidth     TEXT,
    matteditNumber  TEXT,
    downeditNumber  TEXT,
    OkHeight        TEXT,
    fmnumber        TEXT,
    stoneName       TEXT,
    otherlength     TEXT,
    MatterRadlength TEXT,
    laneid          TEXT,
    LocalAddress    TEXT,
    sfyl            TEXT
);

-- Devices; type is a DeviceType value. The first row of a type is the one used.
CREATE TABLE device (
    id       INTEGER PRIMARY KEY AUTOINCREMENT,
    type     TEXT,
    ip       TEXT,
    Port     INTEGER,
    bindPort INTEGER
);

CREATE TABLE deviceProperties (
    id          INTEGER PRIMARY KEY AUTOINCREMENT,
    deviceID    INTEGER,
    devicePro   TEXT,
    deviceValue TEXT
);

-- Device types (cb_devices) and the property templates of each type (dg_hardwareProp).
CREATE TABLE Basedevice (
    id       INTEGER PRIMARY KEY AUTOINCREMENT,
    hardType TEXT,
    hardCode TEXT
);

CREATE TABLE BasedeviceProperties (
    id          INTEGER PRIMARY KEY AUTOINCREMENT,
    deviceID    INTEGER,
    propinfo    TEXT,
    deviceProp  TEXT,
    deviceValue TEXT
);

-- Web interfaces, looked up by interfaceName; interfaceNameId is Baseinterface.id.
CREATE TABLE interface (
    interfaceid      INTEGER PRIMARY KEY AUTOINCREMENT,
    interfaceName    TEXT,
    interfaceNameId  INTEGER,
    interfaceAddress TEXT,
    interfaceSpec    TEXT,
    interfaceNumber  TEXT,
    stoneid          TEXT
);

CREATE TABLE Baseinterface (
    id            INTEGER PRIMARY KEY AUTOINCREMENT,
    interfaceName TEXT
);

-- Material tip: truck height -> heap height (Matter, CSlane.CheckMatterHeight).
CREATE TABLE Matter (
    carid        INTEGER PRIMARY KEY AUTOINCREMENT,
    carlength    TEXT,
    carwidth     TEXT,
    carheight    TEXT,
    yzweight     TEXT,
    matterheight TEXT
);

-- PLC points: PointName is a PontType name; isRead/isWrite '0'/'1'; dataSpe '1' bool, '2' float (DBD), '3' word.
CREATE TABLE PlcPoint (
    ID           INTEGER PRIMARY KEY AUTOINCREMENT,
    pointtype    TEXT,
    PointName    TEXT,
    PointAddress TEXT,
    isRead       TEXT,
    isWrite      TEXT,
    dataSpe      TEXT,
    des          TEXT,
    laneid       TEXT
);

-- Point lookups for the settings window's combo boxes.
CREATE TABLE BasePoint (
    id        INTEGER PRIMARY KEY AUTOINCREMENT,
    PointName TEXT,
    PointCode TEXT
);

CREATE TABLE PointPro (
    id           INTEGER PRIMARY KEY AUTOINCREMENT,
    PointProName TEXT,
    PointProCode TEXT
);

CREATE TABLE Pointtype (
    id           INTEGER PRIMARY KEY AUTOINCREMENT,
    PonttypeName TEXT,
    Ponttype     TEXT
);

CREATE TABLE PointSpec (
    id            INTEGER PRIMARY KEY AUTOINCREMENT,
    PointSpecName TEXT,
    PointSpecCode TEXT
);

-- Operators; a password is kept as "PBKDF2$" and base64 of a 16-byte salt and the 32-byte PBKDF2
-- (SHA256, 100000 rounds) hash (UserManager.HashPassword); one without that mark is plain text.
CREATE TABLE User (
    id       INTEGER PRIMARY KEY AUTOINCREMENT,
    username TEXT,
    password TEXT
);

-- Buttons: btnPointType 'FL' main window, 'BL' supplement window; counts are read from a type's first row.
-- btnPointspec '1' switch / '2' value; btnPointdz '1' pressable / '0' display; btnTextIndex = PLC point name.
CREATE TABLE btnConfig (
    btnID            INTEGER PRIMARY KEY,
    btnName          TEXT,
    btnText          TEXT,
    btnBackImage     TEXT,
    btnBackImageDown TEXT,
    btnPoint         TEXT,
    btnPointaddress  TEXT,
    btnPointspec     TEXT,
    btnPointdz       TEXT,
    btnRowNumber     TEXT,
    btnNumber        TEXT,
    btnTextIndex     TEXT,
    btnPointType     TEXT
);

-- ===================================== Seed =====================================

INSERT INTO StoneParameter (MatterDensity, stackingAngle, GsInstallHeight, JgInstallHeight, lsHeight,
    FmupdistFloor, FmDownDistFloor, RightTime, mattUpWidth, matteditNumber, downeditNumber, OkHeight,
    fmnumber, stoneName, otherlength, MatterRadlength, laneid, LocalAddress, sfyl)
VALUES ('1.6', '35', '0.5', '6.0', '3.0', '4.5', '4.0', '5', '0.5', '0', '0', '0',
        '1', '碎石', '0.2', '0.5', 'LANE01', '127.0.0.1', 'Y');

INSERT INTO Basedevice (id, hardType, hardCode) VALUES
    (1, '语音播报', 'Read'), (2, '读卡器', 'Card'), (3, '扫码器', 'SM'), (4, 'LED屏', 'LED'),
    (5, '继电器', 'JDQ'), (6, '地磅', 'DB'), (7, '抓拍相机', 'zpCAM'), (8, '识别相机', 'sbCAM'),
    (9, 'PLC', 'PLC'), (10, '库下摄像头1', 'kxCAM1'), (11, '库下摄像头2', 'kxCAM2'),
    (12, '库下摄像头3', 'kxCAM3'), (13, '库下摄像头4', 'kxCAM4'), (14, '横光栅', 'HGLOne'),
    (15, '竖光栅', 'SGLOne'), (16, '前雷达', 'FrontLEDA'), (17, '后雷达', 'BlackLEDA'),
    (18, '前激光', 'FJGOne'), (19, '后激光', 'BJGOne'), (20, '车牌识别', 'AiSbCAM');

-- Device Port 91nn, local bindPort 92nn (nn = id).
INSERT INTO device (id, type, ip, Port, bindPort) VALUES
    (1, 'Read', '127.0.0.1', 9101, 9201), (2, 'Card', '127.0.0.1', 9102, 9202),
    (3, 'SM', '127.0.0.1', 9103, 9203), (4, 'LED', '127.0.0.1', 9104, 9204),
    (5, 'JDQ', '127.0.0.1', 9105, 9205), (6, 'DB', '127.0.0.1', 9106, 9206),
    (7, 'zpCAM', '127.0.0.1', 9107, 9207), (8, 'sbCAM', '127.0.0.1', 9108, 9208),
    (9, 'PLC', '127.0.0.1', 9109, 9209), (10, 'kxCAM1', '127.0.0.1', 9110, 9210),
    (11, 'kxCAM2', '127.0.0.1', 9111, 9211), (12, 'kxCAM3', '127.0.0.1', 9112, 9212),
    (13, 'kxCAM4', '127.0.0.1', 9113, 9213), (14, 'HGLOne', '127.0.0.1', 9114, 9214),
    (15, 'SGLOne', '127.0.0.1', 9115, 9215), (16, 'FrontLEDA', '127.0.0.1', 9116, 9216),
    (17, 'BlackLEDA', '127.0.0.1', 9117, 9217), (18, 'FJGOne', '127.0.0.1', 9118, 9218),
    (19, 'BJGOne', '127.0.0.1', 9119, 9219), (20, 'AiSbCAM', '127.0.0.1', 9120, 9220);

-- Templates; the seeded properties below are copies of them (Basedevice.id = device.id here).
-- y1..y4: relay input keys of the light curtains; u/d: relay command "u"/"d" + relay number (CSJDQ.Write).
INSERT INTO BasedeviceProperties (deviceID, propinfo, deviceProp, deviceValue) VALUES
    (6, '地磅最小重量', 'DBminNum', '0.5'), (6, '地磅稳定数量', 'DBWdNum', '5'),
    (6, '地磅稳定最小差值', 'DBWdMinMum', '0.02'),
    (4, 'LED颜色', 'LedColor', '1'),
    (5, '光幕1', 'y1', 'x1'), (5, '光幕2', 'y2', 'x2'), (5, '光幕3', 'y3', 'x3'), (5, '光幕4', 'y4', 'x4'),
    (5, '顶升1', 'u1', 'u1'), (5, '顶升2', 'u2', 'u2'), (5, '顶升3', 'u3', 'u3'), (5, '顶升4', 'u4', 'u4'),
    (5, '下降1', 'd1', 'd1'), (5, '下降2', 'd2', 'd2'), (5, '下降3', 'd3', 'd3'), (5, '下降4', 'd4', 'd4'),
    (9, 'PLC型号', 'PlcModel', '1200'), (9, '机架号', 'Rack', '0'), (9, '槽号', 'Slot', '1'),
    (7, '用户名', 'UserName', 'admin'), (7, '密码', 'PassWord', '12345'),
    (8, '用户名', 'UserName', 'admin'), (8, '密码', 'PassWord', '12345'),
    (10, '用户名', 'UserName', 'admin'), (10, '密码', 'PassWord', '12345'),
    (11, '用户名', 'UserName', 'admin'), (11, '密码', 'PassWord', '12345'),
    (12, '用户名', 'UserName', 'admin'), (12, '密码', 'PassWord', '12345'),
    (13, '用户名', 'UserName', 'admin'), (13, '密码', 'PassWord', '12345');

INSERT INTO deviceProperties (deviceID, devicePro, deviceValue)
    SELECT deviceID, deviceProp, deviceValue FROM BasedeviceProperties ORDER BY id;

INSERT INTO Baseinterface (id, interfaceName) VALUES
    (1, '校验接口'), (2, '称皮接口'), (3, '称毛接口'), (4, '图片接口'), (5, '打印接口');

-- Order-service stand-in: change the base URL here. The check address gets "type=..." appended, so it ends in '?'.
WITH svc(base) AS (SELECT 'http://127.0.0.1:8099/')
INSERT INTO interface (interfaceid, interfaceName, interfaceNameId, interfaceAddress, interfaceSpec, interfaceNumber)
          SELECT 1, '校验接口', 1, base || 'check?', 'Get', '3' FROM svc
UNION ALL SELECT 2, '称皮接口', 2, base || 'tare', 'Post', '5' FROM svc
UNION ALL SELECT 3, '称毛接口', 3, base || 'gross', 'Post', '5' FROM svc
UNION ALL SELECT 4, '图片接口', 4, base || 'pic', 'Post', '2' FROM svc
UNION ALL SELECT 5, '打印接口', 5, base || 'print', 'Get', '1' FROM svc;

INSERT INTO Matter (carlength, carwidth, carheight, yzweight, matterheight) VALUES ('9.6', '2.4', '1.2', '30', '0.8');

-- Points the lane reads (Over, MatterHeight) and writes.
INSERT INTO PlcPoint (pointtype, PointName, PointAddress, isRead, isWrite, dataSpe, des, laneid) VALUES
    ('FL', 'Over',         'DB1.DBX0.0', '1', '1', '1', '装车完成', '1'),
    ('FL', 'PowerOn',      'DB1.DBX0.1', '0', '1', '1', '上电',     '1'),
    ('FL', 'PowerDown',    'DB1.DBX0.2', '0', '1', '1', '下电',     '1'),
    ('FL', 'Start',        'DB1.DBX0.3', '0', '1', '1', '开始装车', '1'),
    ('FL', 'Sding',        'DB1.DBX0.4', '0', '1', '1', '手动中',   '1'),
    ('FL', 'SdChange',     'DB1.DBX0.5', '0', '1', '1', '切手动',   '1'),
    ('FL', 'AutoChange',   'DB1.DBX0.6', '0', '1', '1', '切自动',   '1'),
    ('FL', 'DBminWeight',  'DB1.DBD4',   '0', '1', '2', '地磅最小重量', '1'),
    ('FL', 'yzWeight',     'DB1.DBD8',   '0', '1', '2', '预装重量', '1'),
    ('BL', 'DownNumber',   'DB1.DBD12',  '0', '1', '2', '料尖比',   '1'),
    ('BL', 'MatterHeight', 'DB1.DBD16',  '1', '0', '2', '料尖高度', '1');

-- One BasePoint per PlcPoint (the button grid looks the point up by code unchecked).
INSERT INTO BasePoint (PointName, PointCode) SELECT des, PointName FROM PlcPoint ORDER BY ID;

INSERT INTO PointPro (PointProName, PointProCode) VALUES ('只读', 'isRead'), ('写入', 'isWrite');
INSERT INTO Pointtype (PonttypeName, Ponttype) VALUES ('放料', 'FL'), ('补料', 'BL');
INSERT INTO PointSpec (PointSpecName, PointSpecCode) VALUES ('布尔', 'boolea'), ('浮点', 'dfloat');

-- admin / 123456
INSERT INTO User (username, password) VALUES ('admin', 'PBKDF2$n3U+8Ki/BBTBukXkpD5tmisbZgPfTRJPBRYQNHZvMaqViepgohpxo2ikrVSkP7J1');

-- FL: 4 buttons, 2 per row; BL: 6 buttons, 3 per row. Addresses equal the PlcPoint addresses.
INSERT INTO btnConfig (btnID, btnName, btnText, btnBackImage, btnBackImageDown, btnPoint, btnPointaddress,
    btnPointspec, btnPointdz, btnRowNumber, btnNumber, btnTextIndex, btnPointType) VALUES
    (1,  'btn0', '上电',     '', '', '上电',     'DB1.DBX0.1', '1', '1', '2', '4', 'PowerOn',      'FL'),
    (2,  'btn1', '下电',     '', '', '下电',     'DB1.DBX0.2', '1', '1', '2', '4', 'PowerDown',    'FL'),
    (3,  'btn2', '开始装车', '', '', '开始装车', 'DB1.DBX0.3', '1', '1', '2', '4', 'Start',        'FL'),
    (4,  'btn3', '手动中',   '', '', '手动中',   'DB1.DBX0.4', '1', '1', '2', '4', 'Sding',        'FL'),
    (5,  'btn4', '上电',     '', '', '上电',     'DB1.DBX0.1', '1', '1', '3', '6', 'PowerOn',      'BL'),
    (6,  'btn5', '开始装车', '', '', '开始装车', 'DB1.DBX0.3', '1', '1', '3', '6', 'Start',        'BL'),
    (7,  'btn6', '装车完成', '', '', '装车完成', 'DB1.DBX0.0', '1', '0', '3', '6', 'Over',         'BL'),
    (8,  'btn7', '料尖高度', '', '', '料尖高度', 'DB1.DBD16',  '2', '0', '3', '6', 'MatterHeight', 'BL'),
    (9,  'btn8', '料尖比',   '', '', '料尖比',   'DB1.DBD12',  '2', '1', '3', '6', 'DownNumber',   'BL'),
    (10, 'btn9', '预装重量', '', '', '预装重量', 'DB1.DBD8',   '2', '1', '3', '6', 'yzWeight',     'BL');
