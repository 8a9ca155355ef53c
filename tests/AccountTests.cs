/*
 * Checks that the Account window's Save stores a sign-in that Form1's user and apassword
 * properties read back from the config file, with the password encrypted there, and that saving
 * the update dates writes two files whose text the two date labels then show.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Resource_Management__DRASARIO_.Tests
{
    public class AccountTests
    {
        [Fact]
        public void AccountKeepsTheSignInThatForm1SignsInWith()
        {
            using (var t = new TestForm())
            {
                t.Form.Show();
                // Cancel answers the one dialog that button17_Click opens; Answered must then hold
                // only the Account window's title.
                t.Answer(DialogResult.Cancel);
                t.Call("button17_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "Account" }, t.Answered);

                var account = new Form3();
                account.Show();
                account.Controls.Find("textBox1", true)[0].Text = "ann";
                account.Controls.Find("textBox2", true)[0].Text = "s3cret";
                ((Button)account.Controls.Find("button1", true)[0]).PerformClick();

                // Save ends by closing the window, so it is no longer visible.
                Assert.False(account.Visible);
                // Reads Form1's private properties by reflection; each reopens the config file,
                // and apassword decrypts the saved value, so the typed password must come back
                // exactly as it was entered.
                Func<string, object> setting = name => typeof(Form1).GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(t.Form);
                Assert.Equal("ann", setting("user"));
                Assert.Equal("s3cret", setting("apassword"));
                // kept in the program's config file, for the next start, but not as it was typed
                Assert.DoesNotContain("s3cret", File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile));
            }
        }

        [Fact]
        public void SaveUpdateDatesWritesBothDatesThatTheLabelsShow()
        {
            using (var t = new TestForm())
            {
                t.Form.Show();

                t.Call("button12_Click", null, EventArgs.Empty);
                t.Call("ReadDateCAAS");
                t.Call("ReadDateTasklist");

                string caas = File.ReadAllText(t.Excel("CAAS Date.txt")), tasklist = File.ReadAllText(t.Excel("Tasklist Date.txt"));
                Assert.Equal(caas, t.Get<Label>("label26").Text);
                Assert.Equal(tasklist, t.Get<Label>("label27").Text);
                // Strips the label's prefix and parses the rest as a time; the stamp must be less
                // than a minute old.
                Assert.True(DateTime.Now - DateTime.Parse(caas.Substring("CAAS Last Update: ".Length)) < TimeSpan.FromMinutes(1));
                Assert.True(DateTime.Now - DateTime.Parse(tasklist.Substring("Taklist Last Update: ".Length)) < TimeSpan.FromMinutes(1));
            }
        }
    }
}
