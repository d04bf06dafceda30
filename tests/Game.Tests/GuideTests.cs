/*
 * Checks that the newbie guide step is kept on the server. A first guest takes the daily award,
 * passes guide step 1, and the server records NewGuidePos 1. A second player process on the same
 * server then logs in the local way and must open at step 2's text, never showing BigStep:1.
 */
using System.Linq;
using Xunit;

namespace Game.Tests
{
    public class GuideTests
    {
        [Fact]
        public void GuideStepIsRecordedAndTheNextStartResumesAfterIt()
        {
            using (PlayerRun first = DailyAwardTests.GuestLogin(new PlayerRun()))
            {
                Assert.True(first.ShowUntil("DailyAwardUIManager", "UIMain: DailyAwardPanel", 30), first.Output);
                first.Send("click DailyAwardBtn TakeDailyAward");
                // Step 1 on the main screen (text 470001), over the race centre button.
                Assert.True(first.ShowUntil("NewbieGuideManager", "DesContent: 点这里开始比赛。", 10), first.Output);
                first.Send("click NewbieGuideButton - WorldClickGO");
                Assert.True(first.ShowUntil("NewbieGuideManager", "On_LS2C_RecNewGuidePosOK", 10), first.Output);
                // The last account in the server's list is the guest, and the server has recorded
                // its position as 1.
                Assert.Equal(1, first.Server.Accounts.All.Last().NewGuidePos);

                // This run joins the first run's server and starts a fresh player process with its
                // own working folder.
                using (PlayerRun second = DailyAwardTests.GuestLogin(new PlayerRun(first)))
                {
                    // Step 2 (text 470002), not step 1 again.
                    Assert.True(second.ShowUntil("NewbieGuideManager", "DesContent: 点这里查看任务。", 30), second.Output);
                    Assert.DoesNotContain("BigStep:1", second.Output);
                }
            }
        }
    }
}
