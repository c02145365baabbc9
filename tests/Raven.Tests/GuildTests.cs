/*
 * Checks GuildInfo's member dictionary, its full-member test and its Y/N auto-consent flag, along
 * with the message boxes chosen by GuildPenaltyInfo.CheckPenaltyOpenBox. The member and flag tests
 * use plain objects. The penalty tests start a scene because the check opens a message box, which
 * is read back through TestScene.MessageBoxText. Penalty times are set relative to now in Unix
 * milliseconds, so the hour counts in the messages are predictable.
 */
using System;
using Xunit;

namespace Raven.Tests
{
    public class GuildTests
    {
        /// <summary>
        /// Only usn and nickName are filled in; AddGuildMember keys members by usn.
        /// </summary>
        private static Recv_GuildMemberEntity Member(long usn, string nickName)
        {
            Recv_GuildMemberEntity member = new Recv_GuildMemberEntity();
            member.usn = usn;
            member.nickName = nickName;
            return member;
        }

        [Fact]
        public void MemberList_AddsUpdatesInPlaceAndDropsTheNameless()
        {
            GuildInfo guild = new GuildInfo();
            guild.AddGuildMember(Member(1, "alpha"));
            guild.AddGuildMember(Member(2, "beta"));
            GuildMemberEntity first = guild.Members[1];
            // Adding a usn that is already present updates the existing entity in place, so
            // references taken earlier stay current.
            guild.AddGuildMember(Member(1, "alpha2"));
            Assert.Equal(2, guild.Members.Count);
            Assert.Same(first, guild.Members[1]);
            Assert.Equal("alpha2", first.nickName);

            // After the nicknames are cleared, only usn 2 gets a name back; deleting the nameless
            // members then leaves just key 2.
            guild.MemberListNickNameClear();
            guild.AddGuildMember(Member(2, "beta"));
            guild.DeleteMemberListNickNameEmpty();
            Assert.Equal(new long[] { 2 }, guild.Members.Keys);

            // With Members null, adding does nothing and the clear and delete calls do not throw,
            // so it stays null.
            guild.Members = null;
            guild.AddGuildMember(Member(3, "gamma"));
            guild.MemberListNickNameClear();
            guild.DeleteMemberListNickNameEmpty();
            Assert.Null(guild.Members);
        }

        [Fact]
        public void FullMemberAndAutoConsent()
        {
            GuildInfo guild = new GuildInfo();
            // Capacity is level persons plus extra persons: 30 + 5 = 35, so 34 members is not full
            // and 35 is.
            guild.guildLevPerson = 30;
            guild.guildExtPerson = 5;
            guild.guildPerson = 34;
            Assert.False(guild.IsFullMember());
            guild.guildPerson = 35;
            Assert.True(guild.IsFullMember());

            // bAutoConsent is read from and written to guildAutoConsentFlag as "Y" or "N".
            Assert.False(guild.bAutoConsent);
            guild.bAutoConsent = true;
            Assert.Equal("Y", guild.guildAutoConsentFlag);
            guild.bAutoConsent = false;
            Assert.Equal("N", guild.guildAutoConsentFlag);
            Assert.False(guild.bAutoConsent);
        }

        private static long FromNow(TimeSpan span)
        {
            // Unix milliseconds, the form the penalty times are stored in.
            return DateTimeOffset.UtcNow.Add(span).ToUnixTimeMilliseconds();
        }

        [Fact]
        public void Penalty_SameGuild_OpensTheHoursLeftOnlyWhileTheBlockRuns()
        {
            TestScene.Start();
            GuildPenaltyInfo penalty = new GuildPenaltyInfo();
            penalty.ExistGuildSN = 77;
            // A block that ended an hour ago returns false and opens no box.
            penalty.blockPenaltyTime = FromNow(TimeSpan.FromHours(-1));
            Assert.False(penalty.CheckPenaltyOpenBox(77));
            Assert.Null(TestScene.MessageBoxText());

            // The hours shown drop the fraction (5 h 30 min shows 5, 30 h 10 min shows 30), but
            // less than an hour (20 min) still shows 1.
            penalty.blockPenaltyTime = FromNow(new TimeSpan(5, 30, 0));
            Assert.True(penalty.CheckPenaltyOpenBox(77));
            Assert.Equal(string.Format(StringTable.Get("Guild_Penalty_Time"), 5), TestScene.MessageBoxText());

            penalty.blockPenaltyTime = FromNow(new TimeSpan(30, 10, 0));
            Assert.True(penalty.CheckPenaltyOpenBox(77));
            Assert.Equal(string.Format(StringTable.Get("Guild_Penalty_Time"), 30), TestScene.MessageBoxText());

            penalty.blockPenaltyTime = FromNow(TimeSpan.FromMinutes(20));
            Assert.True(penalty.CheckPenaltyOpenBox(77));
            Assert.Equal(string.Format(StringTable.Get("Guild_Penalty_Time"), 1), TestScene.MessageBoxText());
        }

        [Fact]
        public void Penalty_OtherGuild_MakeGuildBeforeJoin_AndNoneActive()
        {
            TestScene.Start();
            GuildPenaltyInfo penalty = new GuildPenaltyInfo();
            penalty.ExistGuildSN = 77;
            // With no guild SN given, the make-guild penalty is checked before the join penalty,
            // so 3 shows even though the join penalty has 8 hours left.
            penalty.makeGuildPenaltyTime = FromNow(new TimeSpan(3, 10, 0));
            penalty.joinPenaltyTime = FromNow(new TimeSpan(8, 10, 0));
            Assert.True(penalty.CheckPenaltyOpenBox());
            Assert.Equal(string.Format(StringTable.Get("Guild_Penalty_Time"), 3), TestScene.MessageBoxText());

            // Once the make-guild penalty has expired, the join text shows its 8 hours.
            penalty.makeGuildPenaltyTime = FromNow(TimeSpan.FromHours(-2));
            Assert.True(penalty.CheckPenaltyOpenBox());
            Assert.Equal(string.Format(StringTable.Get("Guild_Join_Time"), 8), TestScene.MessageBoxText());

            // OK closes the box, so the final null check proves no new box opened.
            UnityEngine.EngineLoop.Tap("MessageBox(Clone)/Buttons/ButtonOK");
            penalty.joinPenaltyTime = FromNow(TimeSpan.FromHours(-2));
            Assert.False(penalty.CheckPenaltyOpenBox());
            Assert.Null(TestScene.MessageBoxText());
        }
    }
}
