/*
 * Both tests drive the role-info panel of the demo account and check the client's log and the
 * server's Player record. The first test adds a goods item to the demo's bag before login. It then
 * saves the info with a digits-only name, then a rename with an emptied age, then both catchlines.
 * After each step it asserts the name, age, bag and gold. The second test runs on Android with a
 * photo path setting and polls until the player's Icon is set.
 */
using System.IO;
using Xunit;

namespace Game.Tests
{
    public class ProfileTests
    {
        [Fact]
        public void ChangeTheNameAndInfoThenTheCatchlines()
        {
            using (PlayerRun demo = new PlayerRun())
            {
                GameServer.Player player = demo.Server.Accounts.Find("demo@example.com");
                // Goods 99004 is added before Login so the bag the client loads holds it; the
                // rename later uses it up, and the bag must then be empty.
                GameServer.Goods card = new GameServer.Goods();
                card.GoodsID = 99004;
                card.UniqueID = "99004-1";
                card.Num = 1;
                player.GoodsBag.Add(card);
                demo.Login("demo@example.com", "demo123");

                // A name of digits only is refused before it is sent; the rest of the info is saved.
                demo.Send("click PlayerInfoUIBtn ShowRoleInfoBtn", "wait 2", "click RoleInfoUIBtn ChangPanelPartBtn Part_2",
                    "input RoleInfoUIManager.NameInput 12345", "input RoleInfoUIManager.AgeInput 20",
                    "input RoleInfoUIManager.CityInput Shanghai", "click RoleInfoUIBtn ChangRoleInfoBtn", "wait 1", "click MessageBoxUIBtn YesBtn");
                // The digits-only name is refused on the client side, yet the city from the same
                // save still reaches the panel in the next check.
                Assert.True(demo.ShowUntil("UIReference", "Label: 名字不能全是数字。", 20), demo.Output);
                Assert.True(demo.ShowUntil("RoleInfoUIManager", "UserCity: Shanghai", 20), demo.Output);

                // The rename takes the rename card; an emptied age keeps the saved one.
                demo.Send("click RoleInfoUIBtn ChangPanelPartBtn Part_2", "input RoleInfoUIManager.NameInput Speedy", "input RoleInfoUIManager.AgeInput",
                    "click RoleInfoUIBtn ChangRoleInfoBtn", "wait 1", "click MessageBoxUIBtn YesBtn");
                Assert.True(demo.ShowUntil("RoleInfoUIManager", "UserName: Speedy", 20), demo.Output);
                // The age input was emptied in this save, so the 20 from the first save must
                // remain.
                Assert.Equal(20, player.Age);
                Assert.Equal("Speedy", player.RoleName);
                Assert.Empty(player.GoodsBag);

                // Both catchlines, paid in gold.
                demo.Send("click RoleInfoUIBtn ChangPanelPartBtn Part_5", "click RoleInfoUIBtn EnterSloganEidtBtn",
                    "input RoleInfoUIManager.ReadyInput 准备好了吗", "input RoleInfoUIManager.OverTakeInput 再见了", "click RoleInfoUIBtn SetCatchlineBtn");
                Assert.True(demo.ShowUntil("UIReference", "Label: 已保存。", 20), demo.Output);
                Assert.Equal("再见了", player.OverTakeCatchline);
                // The demo's gold starts at 56000, and setting both catchlines must take exactly
                // 200 of it.
                Assert.Equal(56000 - 200, player.Gold);
                // Any exception logged by the client during these steps fails the test, even if
                // every value above matched.
                Assert.DoesNotContain("Exception", demo.Output);
            }
        }

        [Fact]
        public void APhotoFromTheAlbumBecomesThePortrait()
        {
            // The album is the Java side's (Android platform); it hands over this file.
            string photo = Path.Combine(Directory.CreateTempSubdirectory().FullName, "photo.jpg");
            // A small file written to a fresh temp directory; its path reaches the client through
            // the ANDROID_PHOTO setting.
            File.WriteAllBytes(photo, new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 });
            using (PlayerRun demo = new PlayerRun("UNITY_PLATFORM=Android", "ANDROID_PHOTO=" + photo))
            {
                GameServer.Player player = demo.Server.Accounts.Find("demo@example.com");
                demo.Login("demo@example.com", "demo123");
                demo.Send("click PlayerInfoUIBtn ShowRoleInfoBtn", "wait 2", "click RoleInfoUIBtn ChangPanelPartBtn Part_2",
                    "click RoleInfoUIBtn ShowChangPortraitBtn", "click RoleInfoUIBtn ChooseFileBtn", "wait 2", "click RoleInfoUIBtn ChangRoleInfoBtn");
                // The panel going back to PanelPart_1 shows the save was sent, but the server may
                // set Icon later.
                Assert.True(demo.ShowUntil("RoleInfoUIManager", "part PanelPart_1 open", 20), demo.Output);
                // Polls up to 20 × 500 ms = 10 s until the server has stored an icon name.
                for (int i = 0; i < 20 && player.Icon.Length == 0; i++)
                    System.Threading.Thread.Sleep(500);
                // The stored icon name is the player's UserID followed by "_1.jpg".
                Assert.Equal(player.UserID + "_1.jpg", player.Icon);
            }
        }
    }
}
