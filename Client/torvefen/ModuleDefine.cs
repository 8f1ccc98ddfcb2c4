namespace torvefen
{
    /// <summary>
    /// Values are explicit; UNUSED slots keep their numbers reserved so later ids stay put.
    /// </summary>
    public enum MSG_MODULEID
    {
        MSG_MODULEID_UNKNOW = 0, // ///< 未知的
        MSG_MODULEID_MAP = 1, // ///< Map消息
        MSG_MODULEID_PROP = 2, // ///< 属性消息
        MSG_MODULEID_ACTION = 3, // ///< 动作消息
        MSG_MODULEID_TASK = 4, // ///< 任务消息
        MSG_MODULEID_GATEWAY = 5, // ///< 网关管理消息
        MSG_MODULEID_CENTERSERVER = 6, // ///< 中心服务器消息
        MSG_MODULEID_CHAT = 7, // ///< 聊天消息
        MSG_MODULEID_FRIEND = 8, // ///< 玩家黑名单消息
        MSG_MODULEID_TRIBE = 9, // ///< 帮派消息
        MSG_MODULEID_TEAM = 10, // ///< 队伍消息
        MSG_MODULEID_SKEP = 11, // ///< 物品消息
        MSG_MODULEID_LOGIN = 12, // ///< 登陆消息
        MSG_MODULEID_TRADE = 13, // ///< 交易
        MSG_MODULEID_SHOOT = 14, // ///< 射击
        MSG_MODULEID_COMMON = 15, // ///< 公用
        MSG_MODULEID_KICKOUT = 16, // ///< 踢出
        MSG_MODULEID_VAN = 17, // ///< VAN
        MSG_MODULEID_STALL = 18, // ///<  摆摊
        MSG_MODULEID_FORUM = 19, // ///<  留言板
        MSG_MODULEID_PLAZA = 20, // ///<  广场
        MSG_MODULEID_MAIL = 21, // ///< 邮件
        MSG_MODULEID_MIRROR = 22, // ///< 镜子
        MSG_MODULEID_RPC = 23, // ///< RPC
        MSG_MODULEID_VERIFY = 24, // ///< 验证中心
        MSG_MODULEID_CLAN = 25, // ///< 帮派
        MSG_MODULEID_UNUSED01 = 26,
        MSG_MODULEID_MARRY = 27, // ///< 合成
        MSG_MODULEID_DICE = 28, // ///< 骰子
        MSG_MODULEID_SHARE = 29, // ///< 任务共享
        MSG_MODULEID_TEACHSTUD = 30, // ///< 师徒
        MSG_MODULEID_WORLDSERVER = 31, // ///< 世界管理器
        MSG_MODULEID_ANTIADDICT = 32, // ///< 防沉迷
        MSG_MODULEID_ORDER = 33, // ///< 下单
        MSG_MODULEID_ZOOTOPIATOP = 34, // ///< 外挂处理
        MSG_MODULEID_OFFLINEACTON = 35, // ///< 离线动作
        MSG_MODULEID_TANK = 36, // ///< 坦克
        MSG_MODULEID_KINGWAR = 37, // ///< 攻城战
        MSG_MODULEID_SCENEEFFECT = 38, // ///< 场景特效
        MSG_MODULEID_UNUSED03 = 39,
        MSG_MODULEID_UNUSED04 = 40,
        MSG_MODULEID_SECURITY = 41, // ///<  密保
        MSG_MODULEID_INVITE = 42, // ///<  邀请
        MSG_MODULEID_STOCK = 43, // ///<  股票
        MSG_MODULEID_TEST = 44, // ///<  TEST
        MSG_MODULEID_RESADJUST = 45, // ///<  资源调整
        MSG_MODULEID_ARENA = 46, // ///<  竞技场
        MSG_MODULEID_TRANSPORT = 47, // ///<  运镖
        MSG_MODULEID_STATUE = 48, // ///<  雕像
        MSG_MODULEID_CASTLE = 49, // ///<  庄园
        MSG_MODULEID_BRIDGE = 50, // ///<  二线服和三线服通信中转
        MSG_MODULEID_STARTREK = 51, // ///< 旅行
        MSG_MODULEID_MATCH = 52, // ///< 竞技场
        MSG_MODULEID_AUCTION = 53, // ///< 拍卖
        MSG_MODULEID_ANTICHEATING = 54, // ///< 反作弊
        MSG_MODULEID_UNUSED05 = 55,
        MSG_MODULEID_GAMEGUARD = 56, // ///< XPGameGuard消息广播给Zone
        MSG_MODULEID_UNUSED06 = 57,
        MSG_MODULEID_DBHTTP = 58, // ///< 访问DBHTTP的验证
        MSG_MODULEID_EXCHANGE = 59, // ///< 积分兑换
        MSG_MODULEID_PET = 60, // ///< 宠物消息
        MSG_MODULEID_COFC = 61, // ///< CofC朋友圈模块
        MSG_MODULEID_CHATGROUP = 62, // ///< 聊天群
        MSG_MODULEID_RIDE = 63, // ///< 生活技能1

        MSG_MODULEID_LOT_Delete = 64, // ///< Lot

        MSG_MODULEID_FIND_RATION = 65, // ///< 寻索物品
        MSG_MODULEID_MERIDIANS = 66, // ///< 经脉
        MSG_MODULEID_VIP = 67, // ///< VIP

        MSG_MODULEID_VALUEADD = 68, // ///< 研发、牵手、编年史附属价值系统
        MSG_MODULEID_SPORT = 69, // ///< 完全体育

        MSG_MODULEID_PASSPORT = 70, // ///< 护照
        MSG_MODULEID_TARGET = 71, // ///< 成就

        MSG_MODULEID_GULF = 72, // ///< 海湾战争模块
        MSG_MODULEID_BABEL = 73, // ///< 通天塔模块

        MSG_MODULEID_EXTENDDROP = 74, // ///< 副本内的扩展掉落
        MSG_MODULEID_WULINHERO = 75, // ///<  武林英雄榜
        MSG_MODULEID_BLACKMARKET = 76, // ///< 黑市交易
        MSG_MODULEID_SUIT = 77, // ///< 套装
        MSG_MODULEID_VOICE = 78, // ///< 对讲系统
        MSG_MODULEID_FANTASY = 79, // ///< 秘境遭遇
        MSG_MODULEID_ARMY = 80, // ///< 三国阵营系统
        MSG_MODULEID_FINANCING = 81, // ///< 融资系统
        MSG_MODULEID_LOGINMANAGE = 82, // ///< 登录管理
        MSG_MODULEID_NEWSPORT = 83, // ///< 新版完全体育

        MSG_MODULEID_HUODONG = 84, // ///< 扬州慢活动模块
        MSG_MODULEID_MULTIBLOCK = 85, // ///< 通用多人瘸腿模块

        MSG_MODULEID_HAPPYROCK = 86, // 摇摇乐

        MSG_MODULEID_FLOWER = 87, // ///< 鲜花 钻戒系统模块

        MSG_MODULEID_WORKEASE = 88, // 恳活模块

        MSG_MODULEID_PLAYDATA = 89, // ///< 玩法属性数据

	    MSG_MODULEID_LUA					=	90,				// Lua模块
	    MSG_MODULEID_READYROOM				=	91,				// 决战之王候场室

	    MSG_MODULEID_LOTTERY				=	92,				//抽奖面板

	    MSG_MODULEID_COINVALUE				=	93,				//附加价值活动模块

	    MSG_MODULEID_STUPA					=	94,				// 飞天塔系统模块
	    MSG_MODULEID_JUBAOMONSTER			=	95,				// 聚宝怪活动

	    MSG_MODULEID_PKMODE					=	96,				// PK模式
	    MSG_MODULEID_CHANGE					=	97,				// 改名卡

	    MSG_MODULEID_GBT					=	98,				// 流浪商人活动

	    MSG_MODULEID_REDPACKET				=	99,				// 红包

	    MSG_MODULEID_ESCORTSYSTEM			=	100,			// 押运系统

	    MSG_MODULEID_YUANSHEN				=	101,			//元神系统

	    MSG_MODULEID_CITYBATTLE				=	102,			//城市战

	    MSG_MODULEID_PERSONDATA				=	103,			//个人信息

	    MSG_MODULEID_UNITEDFRONT			=	104,			//统御前线
	    MSG_MODULEID_PUSH					=	105,			//推Feed列表

        MSG_MODULEID_APPEARANCE             =   106,            //外观，时装，外表功能。

        MSG_MODULEID_LIGEANCE               =   107,            // 效忠, 瑶光宫

	    MSG_MODULEID_REDENVELOP				=	108,			//红包（群红包）

	    MSG_MODULEID_PANTAO					=	109,			// 蟠桃大会

        MSG_MODULEID_LIFESKILL               =   110,            // 生活技能2.

        MSG_MODULEID_WULIN					= 	111,			// 武林大会

        MSG_MODULEID_CHARGE					= 	112,			// 充值模块

	    MSG_MODULEID_PRIVILEGE				=	113,			// 特权

	    MSG_MODULEID_CARD					=	114,			// 翻牌系统

	    MSG_MODULEID_PUBG					=	115,			// 吃鸡 吃鸡玩法把战斗模块改成这个在功能层面实现即可，方便做版本回退

	    MSG_MODULEID_MONEYTREE				=	116,			// 摇钱树

	    MSG_MODULEID_FACE					=	117,			// 面部捏脸

        MSG_MODULEID_OSSLOG                 =   118,            // 日志上报系统

        MSG_MODULEID_FOOTMARK               =   119,            // 足迹系统

	    MSG_MODULEID_ELF					=	120,			// 精灵系统

        MSG_MODULEID_ARTIFACT               =   121,            // 神器系统

	    MSG_MODULEID_LOVELOCK				=	122,			// 同心锁

	    /// <summary>
	    /// MAXID is a sentinel one past the last module id, not a module.
	    /// </summary>
	    MSG_MODULEID_MAXID					=	123				// 标记
    }

    public enum MSG_SERVERID
    {
        MSG_ENDPOINT_UNKNOW							= 0,							//!< 未知的服务器
        MSG_ENDPOINT_ZONE							= 1,							//!< 游戏区服务器
        MSG_ENDPOINT_GATEWAY						= 2,							//!< 网管
        MSG_ENDPOINT_LOGIN							= 3,							//!< 登陆服务器
        MSG_ENDPOINT_WORLD							= 4,							//!< 世界管理
        MSG_ENDPOINT_CLIENT							= 5,							//!< 客户端
        MSG_ENDPOINT_INPUT							= 6,							//!< 游戏区输入平台
        MSG_ENDPOINT_CENTER							= 7,							//!< 中心交易管理
        MSG_ENDPOINT_SOCIAL							= 8,							//!< 社会关系服务器
        MSG_ENDPOINT_VAN							= 9,							//!< VAN服务器
        MSG_ENDPOINT_VERIFY							= 10,							//!< verifycenter
        MSG_ENDPOINT_TRACKER						= 11,							//!< tracker
        MSG_ENDPOINT_BRIDGE							= 12,							//!< BridgeServer
        MSG_ENDPOINT_DBHTTP							= 13,							//!< DBHttpServer
        MSG_ENDPOINT_PASSPORT						= 14,							//!< 通行证
        MSG_ENDPOINT_VOICE							= 15,							//!< VoiceServer
        MSG_ENDPOINT_VOICEGATE						= 16,							//!< VoiceGate
        MSG_ENDPOINT_LOGINMANAGE					= 17,							//!< MSG_ENDPOINT_LOGINMANAGE 登录管理服务器
        /// <summary>
        /// MAXID is a sentinel one past the last endpoint id.
        /// </summary>
        MSG_SERVERID_MAXID							= 18
    };


}
