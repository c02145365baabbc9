/*
 * Static request helpers that turn game actions (friends, invite codes, resource reloads and
 * recharges, the gift box, potions, guilds, guild battles and rank rewards) into server calls.
 * Each helper builds a new Req object, fills it from its arguments or from client-side state, and
 * passes it with the caller's callback to the matching protocol type's static Request. The helper
 * returns right away, and the result reaches the caller only through that callback. Some helpers
 * pass extra context to Request beside the Req, such as the gift item, a psn-keyed item table, the
 * game end result or the ranking. Many guild helpers read the guild serial from
 * GameClient.MyGuildManager.MyGuildInfo, so that info must be loaded before they are called.
 * RequestReloadAll and the rank reward overload that takes a plain Action also do work after the
 * response arrives.
 */
using System;
using System.Collections.Generic;


using UnityEngine;


public partial class HttpGameServer : MonoBehaviour, IPostable
{
    /// <summary>
    /// The request has no fields, and everything the caller needs comes back in the Res handed to
    /// ret.
    /// </summary>
    public static void RequestBuddyCandidateList(Action<ProtocolBuddyCandidateList.Res> ret)
    {
        ProtocolBuddyCandidateList.Req protocol = new ProtocolBuddyCandidateList.Req();

        ProtocolBuddyCandidateList.Request(protocol, ret);
    }
    /// <summary>
    /// The usn is copied into buddyUSN unchecked, so the server decides what an unknown or zero
    /// value means.
    /// </summary>
    public static void RequestBuddyCandidateRemove(long usn, Action<ProtocolBuddyCandidateRemove.Res> ret)
    {
        ProtocolBuddyCandidateRemove.Req protocol = new ProtocolBuddyCandidateRemove.Req();

        protocol.buddyUSN = usn;

        ProtocolBuddyCandidateRemove.Request(protocol, ret);
    }
    /// <summary>
    /// The array is assigned by reference, not copied, so the Req and the caller share the same
    /// string array.
    /// </summary>
    public static void RequestBuddyKakaoSync(string[] usnlist, Action<ProtocolBuddyKakaoSync.Res> ret)
    {
        ProtocolBuddyKakaoSync.Req protocol = new ProtocolBuddyKakaoSync.Req();

        protocol.kakaoUSNList = usnlist;

        ProtocolBuddyKakaoSync.Request(protocol, ret);
    }
    public static void RequestReloadFriendShip(Action<ProtocolReloadFriendShip.Res> ret)
    {
        ProtocolReloadFriendShip.Req protocol = new ProtocolReloadFriendShip.Req();

        ProtocolReloadFriendShip.Request(protocol, ret);
    }
    /// <summary>
    /// The sender nickname comes from the caller here, while RequestSendBuddyPoint further down
    /// reads it from DummyDataManager.Instance.DefalutUserInfo instead.
    /// </summary>
    public static void RequestGiveFriendShip(string nickName, long usn, Action<ProtocolGiveFriendShip.Res> ret)
    {
        ProtocolGiveFriendShip.Req protocol = new ProtocolGiveFriendShip.Req();

        protocol.fromNickName = nickName;
        protocol.toUSN = usn;

        ProtocolGiveFriendShip.Request(protocol, ret);
    }
    /// <summary>
    /// The caller's List instance is stored as usnList without copying, so the request carries that
    /// same list.
    /// </summary>
    public static void RequestGiveFriendShipAll(string fromNickName, List<long> usnList, Action<ProtocolGiveFriendShipAll.Res> ret)
    {
        ProtocolGiveFriendShipAll.Req protocol = new ProtocolGiveFriendShipAll.Req();

        protocol.fromNickName = fromNickName;
        protocol.usnList = usnList;

        ProtocolGiveFriendShipAll.Request(protocol, ret);
    }
    public static void RequestConfirmFriendShip(long usn, Action<ProtocolConfirmFriendShip.Res> ret)
    {
        ProtocolConfirmFriendShip.Req protocol = new ProtocolConfirmFriendShip.Req();

        protocol.buddyUSN = usn;

        ProtocolConfirmFriendShip.Request(protocol, ret);
    }
    /// <summary>
    /// NativeUtils.GetDeviceKey is called each time a code is sent, and the device key travels with
    /// the invite code in the same request.
    /// </summary>
    public static void InviteCodeSend(string inviteCode, Action<ProtocolInviteCodeSend.Res> ret)
    {
        ProtocolInviteCodeSend.Req protocol = new ProtocolInviteCodeSend.Req();

        protocol.inviteCode = inviteCode;
        protocol.deviceKey = NativeUtils.GetDeviceKey();

        ProtocolInviteCodeSend.Request(protocol, ret);
    }
    public static void InviteCodeInfo(Action<ProtocolInviteCodeInfo.Res> ret)
    {
        ProtocolInviteCodeInfo.Req protocol = new ProtocolInviteCodeInfo.Req();

        ProtocolInviteCodeInfo.Request(protocol, ret);
    }
    /// <summary>
    /// The key is fixed inside the helper, so callers cannot ask for any other reward key.
    /// </summary>
    public static void GetInviteRewards(Action<ProtocolGetInviteRewards.Res> ret)
    {
        ProtocolGetInviteRewards.Req protocol = new ProtocolGetInviteRewards.Req();

        // Keep this key's spelling and letter case exactly as written, because it goes to the
        // server unchanged.
        protocol.key = "inviteCodeReward";

        ProtocolGetInviteRewards.Request(protocol, ret);
    }
    public static void GetInviteMessage(Action<ProtocolGetInviteMessage.Res> ret)
    {
        ProtocolGetInviteMessage.Req protocol = new ProtocolGetInviteMessage.Req();

        // This key is also fixed and starts with a capital letter, unlike the reward key above, so
        // copy each one exactly.
        protocol.key = "InviteCodeMsg";

        ProtocolGetInviteMessage.Request(protocol, ret);
    }
    public static void RequestTcpServerList(Action<ProtocolTcpServerList.Res> ret)
    {
        ProtocolTcpServerList.Req protocol = new ProtocolTcpServerList.Req();

        ProtocolTcpServerList.Request(protocol, ret);
    }
    /// <summary>
    /// pidList takes one string, not an array, so the caller must pass the ids already joined into
    /// whatever format the server expects.
    /// </summary>
    public static void RequestFirstLoginFacebook(string inPIDList, Action<ProtocolFirstLoginFacebook.Res> ret)
    {
        ProtocolFirstLoginFacebook.Req protocol = new ProtocolFirstLoginFacebook.Req();

        protocol.pidList = inPIDList;

        ProtocolFirstLoginFacebook.Request(protocol, ret);
    }
    public static void RequestFacebookFriendList(Action<ProtocolFacebookFriendList.Res> ret)
    {
        ProtocolFacebookFriendList.Req protocol = new ProtocolFacebookFriendList.Req();

        ProtocolFacebookFriendList.Request(protocol, ret);
    }
    /// <summary>
    /// The protocol type used here is ProtocolFriendAchieve, not a Facebook-prefixed type. It sends
    /// the friend id as buddyUSN together with the reward step.
    /// </summary>
    public static void RequestFacebookFriendAchieve(long inFriendID, int inRewardStep, Action<ProtocolFriendAchieve.Res> ret)
    {
        ProtocolFriendAchieve.Req protocol = new ProtocolFriendAchieve.Req();

        protocol.buddyUSN = inFriendID;
        protocol.rewardStep = inRewardStep;

        ProtocolFriendAchieve.Request(protocol, ret);
    }
    public static void RequestFacebookFriendGraduation(long inFriendID, Action<ProtocolFacebookFriendGraduation.Res> ret)
    {
        ProtocolFacebookFriendGraduation.Req protocol = new ProtocolFacebookFriendGraduation.Req();

        protocol.buddyUSN = inFriendID;

        ProtocolFacebookFriendGraduation.Request(protocol, ret);
    }
    public static void RequestFacebookFriendDelete(long inFriendID, Action<ProtocolFacebookFriendDelete.Res> ret)
    {
        ProtocolFacebookFriendDelete.Req protocol = new ProtocolFacebookFriendDelete.Req();

        protocol.buddyUSN = inFriendID;

        ProtocolFacebookFriendDelete.Request(protocol, ret);
    }
    /// <summary>
    /// Only this reload helper wraps the callback, so the downloaded data is applied to the client
    /// before the caller sees it.
    /// </summary>
    public static void RequestReloadAll(Action<ProtocolReloadAll.Res> ret)
    {
        ProtocolReloadAll.Req protocol = new ProtocolReloadAll.Req();

        ProtocolReloadAll.Request(protocol, (res) =>
        {
            // A null response skips ResultReloadAll, so the client data stays as it was, but the
            // caller is still told by receiving null.
            if (res == null)
            {
                // ret may be null here because it is checked before each call, unlike the helpers
                // that hand ret straight to Request.
                if (ret != null)
                    ret(null);
                return;
            }

            // The data is stored first so that code inside ret already reads the reloaded values
            // from DummyDataManager.Instance.
            DummyDataManager.Instance.ResultReloadAll(res);

            if (ret != null)
                ret(res);
        });
    }
    /// <summary>
    /// This helper and the reload and recharge helpers after it pass ret straight through, so they
    /// add no null handling and apply no data to DummyDataManager themselves.
    /// </summary>
    public static void RequestReloadGold(Action<ProtocolReloadGold.Res> ret)
    {
        ProtocolReloadGold.Req protocol = new ProtocolReloadGold.Req();

        ProtocolReloadGold.Request(protocol, ret);
    }
    public static void RequestReloadHeavenStone(Action<ProtocolReloadHeavenStone.Res> ret)
    {
        ProtocolReloadHeavenStone.Req protocol = new ProtocolReloadHeavenStone.Req();

        ProtocolReloadHeavenStone.Request(protocol, ret);
    }
    public static void RequestReloadCrystal(Action<ProtocolReloadCrystal.Res> ret)
    {
        ProtocolReloadCrystal.Req protocol = new ProtocolReloadCrystal.Req();

        ProtocolReloadCrystal.Request(protocol, ret);
    }
    public static void RequestReloadCost(Action<ProtocolReloadCost.Res> ret)
    {
        ProtocolReloadCost.Req protocol = new ProtocolReloadCost.Req();

        ProtocolReloadCost.Request(protocol, ret);
    }
    public static void RequestReloadSpPotion(Action<ProtocolReloadSpPotion.Res> ret)
    {
        ProtocolReloadSpPotion.Req protocol = new ProtocolReloadSpPotion.Req();

        ProtocolReloadSpPotion.Request(protocol, ret);
    }
    /// <summary>
    /// The recharge helpers from here to RequestRechargeRealBossraid each send an empty request and
    /// differ only in protocol type.
    /// </summary>
    public static void RequestRechargeLife(Action<ProtocolRechargeLife.Res> ret)
    {
        ProtocolRechargeLife.Req protocol = new ProtocolRechargeLife.Req();

        ProtocolRechargeLife.Request(protocol, ret);
    }
    public static void RequestRechargePotion(Action<ProtocolRechargePotion.Res> ret)
    {
        ProtocolRechargePotion.Req protocol = new ProtocolRechargePotion.Req();

        ProtocolRechargePotion.Request(protocol, ret);
    }
    public static void RequestRechargeBattle1vs1(Action<ProtocolRechargeBattle1vs1.Res> ret)
    {
        ProtocolRechargeBattle1vs1.Req protocol = new ProtocolRechargeBattle1vs1.Req();

        ProtocolRechargeBattle1vs1.Request(protocol, ret);
    }
    public static void RequestRechargeBattle3vs3(Action<ProtocolRechargeBattle3vs3.Res> ret)
    {
        ProtocolRechargeBattle3vs3.Req protocol = new ProtocolRechargeBattle3vs3.Req();

        ProtocolRechargeBattle3vs3.Request(protocol, ret);
    }
    public static void RequestRechargeBossraid(Action<ProtocolRechargeBossraid.Res> ret)
    {
        ProtocolRechargeBossraid.Req protocol = new ProtocolRechargeBossraid.Req();

        ProtocolRechargeBossraid.Request(protocol, ret);
    }
    public static void RequestRechargeRealBossraid(Action<ProtocolRechargeRealBossraid.Res> ret)
    {
        ProtocolRechargeRealBossraid.Req protocol = new ProtocolRechargeRealBossraid.Req();

        ProtocolRechargeRealBossraid.Request(protocol, ret);
    }

    #region 선물함
    /// <summary>
    /// Six fields are copied from sendItem one by one, so a null sendItem throws
    /// NullReferenceException before anything is sent.
    /// </summary>
    public static void RequestPostSend(MessageItem sendItem, Action<ProtocolPostSend.Res> ret)
    {
        ProtocolPostSend.Req protocol = new ProtocolPostSend.Req();

        protocol.fromNickName = sendItem.fromNickName;
        protocol.sendUSN = sendItem.sendUSN;
        protocol.titleIdx = sendItem.titleIdx;
        protocol.period = sendItem.period;
        protocol.itemCode = sendItem.itemCode;
        protocol.cnt = sendItem.cnt;

        ProtocolPostSend.Request(protocol, ret);
    }
    public static void RequestPostCount(Action<ProtocolPostCount.Res> ret)
    {
        ProtocolPostCount.Req protocol = new ProtocolPostCount.Req();

        ProtocolPostCount.Request(protocol, ret);
    }
    /// <summary>
    /// The tab type and psn are passed through unchanged, and the helper does no paging logic of
    /// its own.
    /// </summary>
    public static void RequestPostList(string inTabType, long inPsn, Action<ProtocolPostList.Res> ret)
    {
        ProtocolPostList.Req protocol = new ProtocolPostList.Req();

        protocol.tabType = inTabType;
        protocol.psn = inPsn;

        ProtocolPostList.Request(protocol, ret);
    }
    /// <summary>
    /// Only psn and selectVal go into the Req, but the whole ReceiveItem is also passed to Request
    /// beside it.
    /// </summary>
    public static void RequestPostConfirm(ReceiveItem item, int selectVal, Action<ProtocolPostConfirm.Res> ret)
    {
        ProtocolPostConfirm.Req protocol = new ProtocolPostConfirm.Req();

        protocol.psn = item.psn;
        protocol.selectVal = selectVal;

        ProtocolPostConfirm.Request(item, protocol, ret);
    }
    /// <summary>
    /// amount is not placed in the Req and is used only by the FenretoLog call. The three int types
    /// are sent as plain ints but cast to OptionType for the log.
    /// </summary>
    public static void RequestPostSelectConfirm(ReceiveItem item, int choiceItemCode, int itemCode, int optionCnt, int type1, int type2, int type3, int amount, Action<ProtocolPostSelectConfirm.Res> ret)
    {
        ProtocolPostSelectConfirm.Req protocol = new ProtocolPostSelectConfirm.Req();

        protocol.psn = item.psn;
        protocol.choiceItemCode = choiceItemCode;
        protocol.itemCode = itemCode;
        protocol.optionCnt = optionCnt;
        protocol.optionType1 = type1;
        protocol.optionType2 = type2;
        protocol.optionType3 = type3;

        // The log entry is written before the request is sent, so it is recorded even when the
        // server rejects the choice or no response arrives.
        FenretoLog.ChoiceGacha(choiceItemCode, itemCode, amount, 0, (OptionType)type1, (OptionType)type2, (OptionType)type3);

        ProtocolPostSelectConfirm.Request(item, protocol, ret);
    }
    /// <summary>
    /// Builds two views of the same items: an ordered psn list for the server and a psn-keyed table
    /// that goes to Request with the protocol.
    /// </summary>
    public static void RequestPostConfirmAll(List<ReceiveItem> postItemList, Action<ProtocolPostConfirmAll.Res> ret)
    {
        ProtocolPostConfirmAll.Req protocol = new ProtocolPostConfirmAll.Req();

        List<long> psnList = new List<long>();
        Dictionary<long, ReceiveItem> itemTable = new Dictionary<long, ReceiveItem>();

        // A null postItemList throws at the foreach. An empty list sends an empty psnList with an
        // empty table.
        foreach (ReceiveItem item in postItemList)
        {
            psnList.Add(item.psn);
            // Dictionary.Add throws ArgumentException on a duplicate psn, so a list holding the
            // same psn twice fails here and no request is sent.
            itemTable.Add(item.psn, item);
        }

        protocol.psnList = psnList;

        ProtocolPostConfirmAll.Request(itemTable, protocol, ret);
    }
    #endregion

    /// <summary>
    /// The health potion goes through the general Protocols_UseItem type, and gameMode is its only
    /// field.
    /// </summary>
    public static void RequestUseHealthPotion(int gameMode, Action<Protocols_UseItem.Res> ret)
    {
        Protocols_UseItem.Req protocol = new Protocols_UseItem.Req();

        protocol.gameMode = gameMode;

        Protocols_UseItem.Request(protocol, ret);
    }
    public static void RequestUseStaminaPotion(Action<Protocols_UseStaminaPotion.Res> ret)
    {
        Protocols_UseStaminaPotion.Req protocol = new Protocols_UseStaminaPotion.Req();

        Protocols_UseStaminaPotion.Request(protocol, ret);
    }

    /// <summary>
    /// The emblem is sent as an index into the caller's emblem set, and the name is not checked
    /// here.
    /// </summary>
    public static void RequestCreateGuild(string inName, int inSimbolIndex, Action<ProtocolGuild_Create.Res> ret)
    {
        ProtocolGuild_Create.Req protocol = new ProtocolGuild_Create.Req();

        protocol.guildName = inName;
        protocol.guildEmblem = inSimbolIndex;

        ProtocolGuild_Create.Request(protocol, ret);
    }
    /// <summary>
    /// count and level are not part of the Req. They are handed to Request as separate arguments,
    /// and only the guild serial goes into the request body.
    /// </summary>
    public static void RequestJoinGuild(int count, int level, long inGuildSN, string inApplicantName, Action<ProtocolGuild_JoinGuild.Res> ret)
    {
        ProtocolGuild_JoinGuild.Req protocol = new ProtocolGuild_JoinGuild.Req();

        protocol.guildSN = inGuildSN;

        ProtocolGuild_JoinGuild.Request(count, level, protocol, ret);
    }
    public static void RequestCancelJoinGuild(long inGuildSN, Action<ProtocolGuild_CancelJoinGuild.Res> ret)
    {
        ProtocolGuild_CancelJoinGuild.Req protocol = new ProtocolGuild_CancelJoinGuild.Req();

        protocol.guildSN = inGuildSN;

        ProtocolGuild_CancelJoinGuild.Request(protocol, ret);
    }
    public static void RequestMyGuildInfo(Action<ProtocolGuild_MyGuildInfo.Res> ret)
    {
        ProtocolGuild_MyGuildInfo.Req protocol = new ProtocolGuild_MyGuildInfo.Req();

        ProtocolGuild_MyGuildInfo.Request(protocol, ret);
    }
    public static void RequestViewGuildInfo(long inGuildSN, Action<ProtocolGuild_ViewGuildInfo.Res> ret)
    {
        ProtocolGuild_ViewGuildInfo.Req protocol = new ProtocolGuild_ViewGuildInfo.Req();

        protocol.guildSN = inGuildSN;

        ProtocolGuild_ViewGuildInfo.Request(protocol, ret);
    }
    public static void RequestMyConsentList(Action<ProtocolGuild_MyConsentList.Res> ret)
    {
        ProtocolGuild_MyConsentList.Req protocol = new ProtocolGuild_MyConsentList.Req();

        ProtocolGuild_MyConsentList.Request(protocol, ret);
    }
    /// <summary>
    /// The guild serial is read from GameClient.MyGuildManager.MyGuildInfo at call time, so
    /// MyGuildInfo must be set or this line throws NullReferenceException. The guild helpers that
    /// follow without a guildSN parameter read it the same way.
    /// </summary>
    public static void RequestLeaveGuild(Action<ProtocolGuild_LeaveGuild.Res> ret)
    {
        ProtocolGuild_LeaveGuild.Req protocol = new ProtocolGuild_LeaveGuild.Req();

        protocol.guildSN = GameClient.MyGuildManager.MyGuildInfo.guildSN;

        ProtocolGuild_LeaveGuild.Request(protocol, ret);
    }
    /// <summary>
    /// The member id goes into expelUSN, and the guild is always the player's own guild, never one
    /// chosen by the caller.
    /// </summary>
    public static void RequestKickGuildMember(int inMemberID, Action<ProtocolGuild_KickGuildMember.Res> ret)
    {
        ProtocolGuild_KickGuildMember.Req protocol = new ProtocolGuild_KickGuildMember.Req();

        protocol.expelUSN = inMemberID;
        protocol.guildSN = GameClient.MyGuildManager.MyGuildInfo.guildSN;

        ProtocolGuild_KickGuildMember.Request(protocol, ret);
    }
    /// <summary>
    /// Accept and reject build the same fields and differ only in guildConsent, which is 1 here and
    /// 2 in RequestRejectApplicant.
    /// </summary>
    public static void RequestAcceptApplicant(int inApplicantID, Action<ProtocolGuild_AcceptApplicant.Res> ret)
    {
        ProtocolGuild_AcceptApplicant.Req protocol = new ProtocolGuild_AcceptApplicant.Req();

        protocol.consentUSN = inApplicantID;
        protocol.guildSN = GameClient.MyGuildManager.MyGuildInfo.guildSN;
        protocol.guildConsent = 1;

        ProtocolGuild_AcceptApplicant.Request(protocol, ret);
    }
    public static void RequestRejectApplicant(int inApplicantID, Action<ProtocolGuild_RejectApplicant.Res> ret)
    {
        ProtocolGuild_RejectApplicant.Req protocol = new ProtocolGuild_RejectApplicant.Req();

        protocol.consentUSN = inApplicantID;
        protocol.guildSN = GameClient.MyGuildManager.MyGuildInfo.guildSN;
        protocol.guildConsent = 2;

        ProtocolGuild_RejectApplicant.Request(protocol, ret);
    }
    public static void RequestApplicantList(Action<ProtocolGuild_ApplicantList.Res> ret)
    {
        ProtocolGuild_ApplicantList.Req protocol = new ProtocolGuild_ApplicantList.Req();

        protocol.guildSN = GameClient.MyGuildManager.MyGuildInfo.guildSN;

        ProtocolGuild_ApplicantList.Request(protocol, ret);
    }
    /// <summary>
    /// Unlike RequestLeaveGuild, the serial to disband comes from the caller and is not read from
    /// MyGuildInfo.
    /// </summary>
    public static void RequestGuildBreakup(long inGuildSN, Action<ProtocolGuild_GuildBreakup.Res> ret)
    {
        ProtocolGuild_GuildBreakup.Req protocol = new ProtocolGuild_GuildBreakup.Req();

        protocol.guildSN = inGuildSN;

        ProtocolGuild_GuildBreakup.Request(protocol, ret);
    }
    public static void RequestChangeName(string inName, Action<ProtocolGuild_ChangeName.Res> ret)
    {
        ProtocolGuild_ChangeName.Req protocol = new ProtocolGuild_ChangeName.Req();

        protocol.guildSN = GameClient.MyGuildManager.MyGuildInfo.guildSN;
        protocol.guildName = inName;

        ProtocolGuild_ChangeName.Request(protocol, ret);
    }
    public static void RequestChangeEmblem(int inEmblem, Action<ProtocolGuild_ChangeEmblem.Res> ret)
    {
        ProtocolGuild_ChangeEmblem.Req protocol = new ProtocolGuild_ChangeEmblem.Req();

        protocol.guildEmblem = inEmblem;
        protocol.guildSN = GameClient.MyGuildManager.MyGuildInfo.guildSN;

        ProtocolGuild_ChangeEmblem.Request(protocol, ret);
    }
    public static void RequestChangeExtPerson(Action<ProtocolGuild_ChangeExtPerson.Res> ret)
    {
        ProtocolGuild_ChangeExtPerson.Req protocol = new ProtocolGuild_ChangeExtPerson.Req();

        protocol.guildSN = GameClient.MyGuildManager.MyGuildInfo.guildSN;

        ProtocolGuild_ChangeExtPerson.Request(protocol, ret);
    }
    public static void RequestChangeNote(string inNote, Action<ProtocolGuild_ChangeNote.Res> ret)
    {
        ProtocolGuild_ChangeNote.Req protocol = new ProtocolGuild_ChangeNote.Req();

        protocol.guildSN = GameClient.MyGuildManager.MyGuildInfo.guildSN;
        protocol.guildNote = inNote;

        ProtocolGuild_ChangeNote.Request(protocol, ret);
    }
    public static void RequestEntrustGuildMaster(long inMemberUSN, Action<ProtocolGuild_EntrustGuildMaster.Res> ret)
    {
        ProtocolGuild_EntrustGuildMaster.Req protocol = new ProtocolGuild_EntrustGuildMaster.Req();

        protocol.guildSN = GameClient.MyGuildManager.MyGuildInfo.guildSN;
        protocol.delegateUSN = inMemberUSN;

        ProtocolGuild_EntrustGuildMaster.Request(protocol, ret);
    }
    /// <summary>
    /// The new class is sent as grade together with the member's usn and the player's own guild
    /// serial.
    /// </summary>
    public static void RequestChangeMemberClass(long inMemerUSN, int inChangeClass, Action<ProtocolGuild_ChangeMemberClass.Res> ret)
    {
        ProtocolGuild_ChangeMemberClass.Req protocol = new ProtocolGuild_ChangeMemberClass.Req();

        protocol.guildSN = GameClient.MyGuildManager.MyGuildInfo.guildSN;
        protocol.changeUSN = inMemerUSN;
        protocol.grade = inChangeClass;

        ProtocolGuild_ChangeMemberClass.Request(protocol, ret);
    }
    /// <summary>
    /// The bool is turned into the strings "Y" and "N", because autoFlag carries a string, not a
    /// bool.
    /// </summary>
    public static void RequestChangeAutoConsentFlag(bool inFlag, Action<ProtocolGuild_ChangeAutoConsentFlag.Res> ret)
    {
        ProtocolGuild_ChangeAutoConsentFlag.Req protocol = new ProtocolGuild_ChangeAutoConsentFlag.Req();

        protocol.guildSN = GameClient.MyGuildManager.MyGuildInfo.guildSN;
        if (inFlag)
            protocol.autoFlag = "Y";
        else
            protocol.autoFlag = "N";

        ProtocolGuild_ChangeAutoConsentFlag.Request(protocol, ret);
    }
    /// <summary>
    /// This helper and the attendance and history helpers below take the guild serial from the
    /// caller rather than from MyGuildInfo.
    /// </summary>
    public static void RequestMemberList(long inGuildSN, Action<ProtocolGuild_RequestMemberList.Res> ret)
    {
        ProtocolGuild_RequestMemberList.Req protocol = new ProtocolGuild_RequestMemberList.Req();

        protocol.guildSN = inGuildSN;

        ProtocolGuild_RequestMemberList.Request(protocol, ret);
    }
    public static void RequestGuildAttendanceList(long inGuildSN, Action<ProtocolGuild_AttendanceList.Res> ret)
    {
        ProtocolGuild_AttendanceList.Req protocol = new ProtocolGuild_AttendanceList.Req();

        protocol.guildSN = inGuildSN;

        ProtocolGuild_AttendanceList.Request(protocol, ret);
    }
    public static void RequestMyAttendance(long inGuildSN, Action<ProtocolGuild_RequestMyAttend.Res> ret)
    {
        ProtocolGuild_RequestMyAttend.Req protocol = new ProtocolGuild_RequestMyAttend.Req();

        protocol.guildSN = inGuildSN;

        ProtocolGuild_RequestMyAttend.Request(protocol, ret);
    }
    public static void RequestAttendReward(long inGuildSN, Action<ProtocolGuild_AttendReward.Res> ret)
    {
        ProtocolGuild_AttendReward.Req protocol = new ProtocolGuild_AttendReward.Req();

        protocol.guildSN = inGuildSN;

        ProtocolGuild_AttendReward.Request(protocol, ret);
    }
    public static void RequestGuildHistory(long guildSN, Action<ProtocolGuild_History.Res> ret)
    {
        ProtocolGuild_History.Req protocol = new ProtocolGuild_History.Req();

        protocol.guildSN = guildSN;

        ProtocolGuild_History.Request(protocol, ret);
    }
    /// <summary>
    /// true sends "Y" and false sends "N" as searchCapacityGuildFlag. The search word is passed
    /// through unchanged, with no trimming or empty check.
    /// </summary>
    public static void RequestSearchGuildByName(string inName, bool inIsNotFullGuildOnly, Action<ProtocolGuild_SearchGuildByName.Res> ret)
    {
        ProtocolGuild_SearchGuildByName.Req protocol = new ProtocolGuild_SearchGuildByName.Req();

        protocol.searchWord = inName;
        if (inIsNotFullGuildOnly)
            protocol.searchCapacityGuildFlag = "Y";
        else
            protocol.searchCapacityGuildFlag = "N";

        ProtocolGuild_SearchGuildByName.Request(protocol, ret);
    }
    public static void RequestTodayAchievementList(Action<ProtocolGuild_TodayAchievementList.Res> ret)
    {
        ProtocolGuild_TodayAchievementList.Req protocol = new ProtocolGuild_TodayAchievementList.Req();

        ProtocolGuild_TodayAchievementList.Request(protocol, ret);
    }
    public static void RequestGuildList(Action<ProtocolGuild_RequestGuildList.Res> ret)
    {
        ProtocolGuild_RequestGuildList.Req protocol = new ProtocolGuild_RequestGuildList.Req();

        ProtocolGuild_RequestGuildList.Request(protocol, ret);
    }
    /// <summary>
    /// The sender nickname is read from DummyDataManager.Instance.DefalutUserInfo when the call is
    /// made, so that user info must already be loaded.
    /// </summary>
    public static void RequestSendBuddyPoint(long toUSN, Action<ProtocolGuild_SendBuddyPoint.Res> ret)
    {
        ProtocolGuild_SendBuddyPoint.Req protocol = new ProtocolGuild_SendBuddyPoint.Req();

        protocol.fromNickName = DummyDataManager.Instance.DefalutUserInfo.nickName;
        protocol.toUSN = toUSN;

        ProtocolGuild_SendBuddyPoint.Request(protocol, ret);
    }
    /// <summary>
    /// The same nickname source is used as for one point, and the caller's list is sent as is
    /// without a copy.
    /// </summary>
    public static void RequestSendBuddyPointAll(List<long> usnList, Action<ProtocolGuild_SendBuddyPointAll.Res> ret)
    {
        ProtocolGuild_SendBuddyPointAll.Req protocol = new ProtocolGuild_SendBuddyPointAll.Req();

        protocol.fromNickName = DummyDataManager.Instance.DefalutUserInfo.nickName;
        protocol.usnList = usnList;

        ProtocolGuild_SendBuddyPointAll.Request(protocol, ret);
    }
    /// <summary>
    /// The three buff item codes fill three fixed slots in order, and a caller with fewer buffs
    /// must still pass a value for each slot.
    /// </summary>
    public static void RequestStartBattleGuild(long _guildSN, int _buffItemCode1, int _buffItemCode2, int _buffItemCode3, Action<ProtocolGuildWar_StartBattleGuild.Res> ret)
    {
        ProtocolGuildWar_StartBattleGuild.Req protocol = new ProtocolGuildWar_StartBattleGuild.Req();

        protocol.guildSN = _guildSN;
        protocol.buffItemCode1 = _buffItemCode1;
        protocol.buffItemCode2 = _buffItemCode2;
        protocol.buffItemCode3 = _buffItemCode3;

        ProtocolGuildWar_StartBattleGuild.Request(protocol, ret);
    }
    /// <summary>
    /// gsn, the opposing guild serial and the outcome go into the Req. inResult is passed to
    /// Request beside the protocol, not sent in it.
    /// </summary>
    public static void RequestEndBattleGuild(long _gameSN, long _matchGuildSN, int _battleOutcom, GameEndResult inResult, Action<ProtocolGuildWar_EndBattleGuild.Res> ret)
    {
        ProtocolGuildWar_EndBattleGuild.Req protocol = new ProtocolGuildWar_EndBattleGuild.Req();

        protocol.gsn = _gameSN;
        protocol.matchGuildSN = _matchGuildSN;
        protocol.battleOutcome = _battleOutcom;

        ProtocolGuildWar_EndBattleGuild.Request(inResult, protocol, ret);
    }

    /// <summary>
    /// 랭킹보상
    /// </summary>
    public static void RequestRankReward(string rankMode, long ranking, Action onComplete)
    {
        // The lambda takes one argument, so this call resolves to the overload that takes
        // Action<ProtocolRankReward.Res>, not back to this method.
        RequestRankReward(rankMode, ranking, (res) =>
        {
            // A null response returns early, with no popup, no post-icon refresh and no call to
            // onComplete, so a caller waiting on onComplete is never told.
            if (res == null)
                return;

            // Codes 2 and 5 show the Ranking_NoReward_Popup text, code 13 shows Msg_BreakTime_rwd,
            // and every other code, whatever its value, shows Ranking_Reward_Popup. For example,
            // code 7 falls through to the reward popup.
            if (res.resultCode == 2 || res.resultCode == 5)
            {
                // ミリオネアから転落しました or ランキング外から転落しました
                MessageBox.Show(string.Empty, StringTable.Get("Ranking_NoReward_Popup"), true, null, MessageBox.PopupDepth.RefPrefab);
            }
            else if (res.resultCode == 13)  //  브레이크 타임
            {
                // Each branch shows a popup with an empty title from StringTable, and all three
                // use the same depth and arguments.
                MessageBox.Show(string.Empty, StringTable.Get("Msg_BreakTime_rwd"), true, null, MessageBox.PopupDepth.RefPrefab);
            }
             
            else
            {
                // 보상이 우편함으로 발송되었습니다.
                MessageBox.Show(string.Empty, StringTable.Get("Ranking_Reward_Popup"), true, null, MessageBox.PopupDepth.RefPrefab);
            }

            // 우편함에 빨간 알림을 바로 업데이트해준다.
            UITopBar.Instance.CheckPostNewIcon();

            // onComplete is called without a null check after the popup and the icon refresh, so
            // passing null throws at this point.
            onComplete();
        });
    }

    /// <summary>
    /// The rank mode is not a parameter. It is taken from
    /// DummyDataManager.Instance.GameUser.BattleNormalLeagueGrade when the call is made.
    /// </summary>
    public static void RequestCheckRankReward(Action<ProtocolCheckRankReward.Res> ret)
    {
        ProtocolCheckRankReward.Req protocol = new ProtocolCheckRankReward.Req();
        protocol.rankMode = DummyDataManager.Instance.GameUser.BattleNormalLeagueGrade;

        ProtocolCheckRankReward.Request(protocol, ret);
    }

    /// <summary>
    /// Only rankMode goes into the Req, and ranking is passed to Request as a separate argument.
    /// </summary>
    public static void RequestRankReward(string rankMode, long ranking, Action<ProtocolRankReward.Res> ret)
    {
        ProtocolRankReward.Req protocol = new ProtocolRankReward.Req();

        protocol.rankMode = rankMode;

        ProtocolRankReward.Request(ranking, protocol, ret);
    }
}
