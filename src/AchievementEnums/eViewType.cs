/*
 * Achievement view categories stored as a byte with explicit values that have gaps, so casting an
 * unlisted number such as 4 gives an unnamed value.
 */
namespace AchievementEnums
{
    public enum eViewType : byte
    {
        Battle = 1,
        Growth = 2,
        Equipment = 3,
        Social = 5,
        Period = 6,
        Event_Battle = 7,
        Event_Growth = 8,
        Event_Equipment = 9,
        Event_Social = 10,
        RavenMission_Page01 = 71,
        RavenMission_Page02 = 72,
        RavenMission_Page03 = 73,
        RavenMission_Page04 = 74,
        RavenMission_Page05 = 75,
        RavenMission_Page06 = 76,
        Tutorial = 90,
        Act = 97,
        Star = 98,
        Hide = 99
    }
}
