/*
 * Numbers event sources from SOURCE_TYPE_UNKNOW at 0 upward in declaration order, so each member's
 * value is its position in the list.
 */
namespace calrivio
{
    public enum EVENT_SOURCE_TYPE
    {
        SOURCE_TYPE_UNKNOW = 0,
        SOURCE_TYPE_PERSON,
        SOURCE_TYPE_MONSTER,
        SOURCE_TYPE_GOODS,
        SOURCE_TYPE_BOX,
        SOURCE_TYPE_MAST,
        SOURCE_TYPE_FREEZE,
        SOURCE_TYPE_SKEP,
        SOURCE_TYPE_SYSTEM,
        SOURCE_TYPE_CHAT,
        SOURCE_TYPE_CHATGROUP,
        SOURCE_TYPE_TEAM,
        SOURCE_TYPE_FRIEND,
        SOURCE_TYPE_FORUM,
        SOURCE_TYPE_CLAN,
        SOURCE_TYPE_TEACHSTUD,
        SOURCE_TYPE_UNUSE1,
        SOURCE_TYPE_STOCK,
        SOURCE_TYPE_RESADJUST,
        SOURCE_TYPE_TRANSPORT,
        SOURCE_TYPE_CASTLE,
        SOURCE_TYPE_PET,
        SOURCE_TYPE_RIDE,
        SOURCE_TYPE_FINDRATION,
        SOURCE_TYPE_HAEMAL,
        SOURCE_TYPE_VIP,
        SOURCE_TYPE_VALUEADD,
        SOURCE_TYPE_TARGET,
        SOURCE_TYPE_COIN,
        SOURCE_TYPE_TANK,
        SOURCE_TYPE_JIAREN,
        SOURCE_TYPE_UNITEDFRONT,
        SOURCE_TYPE_ACTIVITY,
        SOURCE_TYPE_EMAIL,
        SOURCE_TYPE_WELFARE,
        SOURCE_TYPE_APPEAR,
        SOURCE_TYPE_PLAZA,
        SOURCE_TYPE_AUCTION,
        /// <summary>
        /// SOURCE_TYPE_MAX is 38, the count of members before it; inserting a member anywhere above
        /// it shifts every later value.
        /// </summary>
        SOURCE_TYPE_MAX,
    }
}
