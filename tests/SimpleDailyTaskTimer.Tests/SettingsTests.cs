/*
 * Round-trips saved settings and tasks: Planner.Save writes them, then new Ayarlar().Oku() and new
 * Gorev().KayitliGorevListesi() read them back, and the loaded task type follows each stored
 * duration.
 */
using System.Collections.Specialized;
using SimpleDailyTaskTimer.Surum._2.IsKatmani;
using Xunit;
using Ortak = SimpleDailyTaskTimer.Surum._2.Ortak;

namespace SimpleDailyTaskTimer.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SavedSettingsReadBackWithTasksAndDurationsInStep()
        {
            Planner.Save(a => { a.ArayuzDil = Ortak.Ayarlar.Dil.Turkce; a.GorevleriSakla = false; a.BitenleriSil = true; a.BaslangicOlarakSuAniKullan = true; a.AlarmCal = false; a.TatilBitis = new Time(13, 45); }, "Report", 0, "Meeting", 45);

            Ortak.Ayarlar read = new Ayarlar().Oku();

            Assert.Equal(Ortak.Ayarlar.Dil.Turkce, read.ArayuzDil);
            Assert.Equal(new[] { false, true, true, false }, new[] { read.GorevleriSakla, read.BitenleriSil, read.BaslangicOlarakSuAniKullan, read.AlarmCal });
            // Only the lunch end was set in the lambda, so the other three times are the ones Save
            // writes when they are left alone.
            Assert.Equal("09:00 18:00 12:30 13:45", read.MesaiBaslangic.Text + " " + read.MesaiBitis.Text + " " + read.TatilBaslangic.Text + " " + read.TatilBitis.Text);
            Assert.Equal(new[] { "Report", "Meeting" }, new[] { read.Gorevler[0], read.Gorevler[1] });
            Assert.Equal(new[] { "0", "45" }, new[] { read.Sureler[0], read.Sureler[1] });

            // Meeting, saved with 45 minutes, loads as a SabitSureliGorev.
            Assert.IsType<Ortak.SabitSureliGorev>(new Gorev().KayitliGorevListesi()[1]);
        }

        [Fact]
        public void TasksSavedWithoutDurationsReadAsAutomatic()
        {
            // Setting Sureler to null saves the tasks with no durations, so each reads back as 0
            // and every loaded task is an OtomatikSureliGorev.
            Planner.Save(a => a.Sureler = null, "Report", 0, "Meeting", 45);

            Assert.Equal(new[] { "0", "0" }, new[] { new Ayarlar().Oku().Sureler[0], new Ayarlar().Oku().Sureler[1] });
            Assert.All(new Gorev().KayitliGorevListesi(), task => Assert.IsType<Ortak.OtomatikSureliGorev>(task));
        }
    }
}
