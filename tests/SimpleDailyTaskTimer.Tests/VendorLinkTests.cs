/*
 * Clicks the vendor link and reads the error box it shows, first in the default English and then
 * in Turkish once the Turkish radio button is checked.
 */
using System.Windows.Forms;
using Xunit;

namespace SimpleDailyTaskTimer.Tests
{
    public class VendorLinkTests
    {
        [Fact]
        public void ClickOnVendorLinkShowsTheBrowserErrorInTheChosenLanguage()
        {
            Planner.Save(null);

            using (DailyTasks form = Planner.Open())
            {
                Assert.Equal(new[] { "Error", "Cannot open browser." }, ClickLinkAndCloseMessage(form));

                // Checking this radio button switches the interface language while the form stays
                // open.
                Planner.Get<RadioButton>(form, "lTurkce").Checked = true;

                Assert.Equal(new[] { "Hata", "Tarayıcı açılamıyor." }, ClickLinkAndCloseMessage(form));
            }
        }

        /// <summary>
        /// Presses and releases the left button on the link text; a UI timer reads the title and
        /// text of the message box that opens, then closes it.
        /// </summary>
        private static string[] ClickLinkAndCloseMessage(DailyTasks form)
        {
            string[] shown = null;
            // A Forms timer ticks on this thread, so it is started before the click and reads the
            // box while the click is still showing it.
            using (Timer closer = new Timer())
            {
                closer.Interval = 100;
                closer.Tick += (sender, e) =>
                {
                    foreach (Form open in Application.OpenForms)
                    {
                        // Any form other than the main one is taken as the box; stopping the timer
                        // first keeps a later tick from acting again.
                        if (open != form)
                        {
                            closer.Stop();
                            shown = new[] { open.Text, Planner.Get<string>(open, "msgbox_text") };
                            open.Close();
                            break;
                        }
                    }
                };
                closer.Start();

                LinkLabel link = Planner.Get<LinkLabel>(form, "LanvolixLink");
                MouseEventArgs press = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
                // The link reacts to a press followed by a release on it, so both handlers are
                // called.
                Planner.Call(link, "OnMouseDown", press);
                Planner.Call(link, "OnMouseUp", press);
            }
            // Stays null if no other form opened.
            return shown;
        }
    }
}
