/*
 * Enumerates PK mode names 0 to 7 and PK area kinds. Area kinds come in two numeric groups: base
 * areas 0 to 5, and other kinds from 20 to 30.
 */
namespace torvefen
{
    public enum EPKMode_Name
    {
        EPKMode_Name_None = 0,
        EPKMode_Name_Safe = 1,
        EPKMode_Name_Clan = 2,
        EPKMode_Name_Camp = 3,
        EPKMode_Name_Team = 4,
        EPKMode_Name_Zhan = 5,        // 战斗
        EPKMode_Name_Compete = 6,     // 切磋

        /// <summary>
        /// EPKMode_Name_Max (7) is one past the last mode, Compete (6).
        /// </summary>
        EPKMode_Name_Max = 7,	// Max
    }

    public enum EPK_AreaName
    {
        /// <summary>
        /// There is no [Flags] attribute, and Camp (3) equals Safe | Danger numerically. These are
        /// distinct values, not bits to combine.
        /// </summary>
        EPK_AreaName_General = 0x00000000,		    // 普通的地区
        EPK_AreaName_Safe = 0x00000001,			    // 安全区 安全区主城外
        EPK_AreaName_Danger = 0x00000002,			// 危险区
        EPK_AreaName_Camp = 0x00000003,	            // 阵营的安全区 离开这个区域后PK模式会变成阵营的模式
        EPK_AreaName_Team = 0x00000004,		        // 队伍的安全区 离开这个区域后PK模式会变成队伍的模式
        EPK_AreaName_Arena = 0x00000005,			// 竞技场

        /// <summary>
        /// A second group starts at 20, leaving 6 to 19 unused.
        /// </summary>
        EPK_AreaName_Stall = 20,		            //摆摊，迷天阵，其他杂七杂八的模式
        EPK_AreaName_EstopStall = 21,		        //停止摆摊
        EPK_AreaName_EstopSOS = 22,			        //停止紧急通知
        EPK_AreaName_EstopRocket = 23,			    //停止使用喇叭
        EPK_AreaName_YanHuoLimit = 24,              //烟花放置开关
        EPK_AreaName_Reading = 25,                  //读书仙使，非战斗状态不能切换至战斗状态
        EPK_AreaName_ForbidTower = 26,              //飞天塔内，限制使用某些动作（跳跃、飞行、瞬移）

        /// <summary>
        /// Optimize is 30, leaving 27 to 29 unused.
        /// </summary>
        EPK_AreaName_Optimize = 30,                 //优化不能移动技能等（这个用在自动战斗赠送和释放技能之类的
    }
}
