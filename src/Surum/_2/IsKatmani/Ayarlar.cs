/*
 * Moves the application's user settings between Properties.Settings.Default and the shared Ayarlar
 * object in both directions. Oku builds a new Ayarlar, turning stored hour and minute values into
 * Time pairs, mapping the language text to the Dil enum and pairing each task with its duration.
 * Kaydet writes every field back and calls Save, so the next Oku returns what was saved.
 */
#region Referanslar
using System;
using System.Security.Principal;
using System.Security.Permissions;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Collections.Specialized;
using SimpleDailyTaskTimer.Surum._2.Ortak;
#endregion

namespace SimpleDailyTaskTimer.Surum._2.IsKatmani
{
    #region Ayarlar
    public class Ayarlar
    {
        /// <summary>
        /// Returns a new Ayarlar on each call, and Gorevler and Sureler are never null, even when
        /// nothing was stored.
        /// </summary>
        public SimpleDailyTaskTimer.Surum._2.Ortak.Ayarlar Oku()
        {
            var Ayarlar = new SimpleDailyTaskTimer.Surum._2.Ortak.Ayarlar();
            #region Settings
            // Each Time is built from an hour and a minute setting passed through
            // HelperLayer.ToByte: WH settings give the working day, LB settings the lunch break.
            Ayarlar.MesaiBaslangic = new Time(HelperLayer.ToByte(SimpleDailyTaskTimer.Properties.Settings.Default.WHStartHour), HelperLayer.ToByte(SimpleDailyTaskTimer.Properties.Settings.Default.WHStartMin));
            Ayarlar.MesaiBitis = new Time(HelperLayer.ToByte(SimpleDailyTaskTimer.Properties.Settings.Default.WHEndHour), HelperLayer.ToByte(SimpleDailyTaskTimer.Properties.Settings.Default.WHEndMin));
            Ayarlar.TatilBaslangic = new Time(HelperLayer.ToByte(SimpleDailyTaskTimer.Properties.Settings.Default.LBStartHour), HelperLayer.ToByte(SimpleDailyTaskTimer.Properties.Settings.Default.LBStartMin));
            Ayarlar.TatilBitis = new Time(HelperLayer.ToByte(SimpleDailyTaskTimer.Properties.Settings.Default.LBEndHour), HelperLayer.ToByte(SimpleDailyTaskTimer.Properties.Settings.Default.LBEndMin));
            // The match is exact and case sensitive, so only TR-TR selects Turkish and any other
            // value, such as tr-tr or EN-US, falls to English.
            switch (SimpleDailyTaskTimer.Properties.Settings.Default.Language.ToString())
            {
                case @"TR-TR":
                    Ayarlar.ArayuzDil = SimpleDailyTaskTimer.Surum._2.Ortak.Ayarlar.Dil.Turkce;
                    break;
                default:
                    Ayarlar.ArayuzDil = SimpleDailyTaskTimer.Surum._2.Ortak.Ayarlar.Dil.English;
                    break;
            }
            Ayarlar.GorevleriSakla = HelperLayer.ToBoolean(SimpleDailyTaskTimer.Properties.Settings.Default.KeepTasks);
            Ayarlar.BitenleriSil = HelperLayer.ToBoolean(SimpleDailyTaskTimer.Properties.Settings.Default.DeleteFinishedTasks);
            Ayarlar.BaslangicOlarakSuAniKullan = HelperLayer.ToBoolean(SimpleDailyTaskTimer.Properties.Settings.Default.UseCurrentTimeAsStart);
            Ayarlar.AlarmCal = HelperLayer.ToBoolean(SimpleDailyTaskTimer.Properties.Settings.Default.SoundOn);
            int counter = 0;
            Ayarlar.Gorevler = new StringCollection();
            Ayarlar.Sureler = new StringCollection();
            // When no task list was ever saved, both collections stay empty.
            if (SimpleDailyTaskTimer.Properties.Settings.Default.Tasks != null)
            {
                foreach (string gorev in SimpleDailyTaskTimer.Properties.Settings.Default.Tasks)
                {
                    counter++;
                    Ayarlar.Gorevler.Add(gorev);
                    // counter pairs each task with the duration at the same position, so Sureler
                    // gets one entry per task. Example: tasks A and B with Durations null give "0"
                    // and "0"; with Durations 15 and 30, A gets 15 and B gets 30.
                    if (SimpleDailyTaskTimer.Properties.Settings.Default.Durations != null)
                    {
                        Ayarlar.Sureler.Add(SimpleDailyTaskTimer.Properties.Settings.Default.Durations[counter - 1]);
                    }
                    else
                    {
                        Ayarlar.Sureler.Add("0");
                    }
                }
            }
            #endregion
            return Ayarlar;
        }

        public void Kaydet(SimpleDailyTaskTimer.Surum._2.Ortak.Ayarlar Ayarlar)
        {
            // Any exception from the assignments or from Save is caught and discarded. A failed
            // save gives the caller no signal, and fields set before the failure stay changed in
            // memory.
            try
            {
                #region Settings
                SimpleDailyTaskTimer.Properties.Settings.Default.WHStartHour = Ayarlar.MesaiBaslangic.Hour;
                SimpleDailyTaskTimer.Properties.Settings.Default.WHStartMin = Ayarlar.MesaiBaslangic.Minute;
                SimpleDailyTaskTimer.Properties.Settings.Default.WHEndHour = Ayarlar.MesaiBitis.Hour;
                SimpleDailyTaskTimer.Properties.Settings.Default.WHEndMin = Ayarlar.MesaiBitis.Minute;
                SimpleDailyTaskTimer.Properties.Settings.Default.LBStartHour = Ayarlar.TatilBaslangic.Hour;
                SimpleDailyTaskTimer.Properties.Settings.Default.LBStartMin = Ayarlar.TatilBaslangic.Minute;
                SimpleDailyTaskTimer.Properties.Settings.Default.LBEndHour = Ayarlar.TatilBitis.Hour;
                SimpleDailyTaskTimer.Properties.Settings.Default.LBEndMin = Ayarlar.TatilBitis.Minute;
                // Writes TR-TR for Turkish and EN-US otherwise, the text Oku reads back to pick
                // the language.
                switch (Ayarlar.ArayuzDil)
                {
                    case Surum._2.Ortak.Ayarlar.Dil.Turkce:
                        SimpleDailyTaskTimer.Properties.Settings.Default.Language = @"TR-TR";
                        break;
                    default:
                        SimpleDailyTaskTimer.Properties.Settings.Default.Language = @"EN-US";
                        break;
                }
                SimpleDailyTaskTimer.Properties.Settings.Default.KeepTasks = Ayarlar.GorevleriSakla;
                SimpleDailyTaskTimer.Properties.Settings.Default.DeleteFinishedTasks = Ayarlar.BitenleriSil;
                SimpleDailyTaskTimer.Properties.Settings.Default.SoundOn = Ayarlar.AlarmCal;
                // Oku later reads Durations by each task's index, so it relies on Sureler holding
                // at least as many entries as Gorevler.
                SimpleDailyTaskTimer.Properties.Settings.Default.Tasks = Ayarlar.Gorevler;
                SimpleDailyTaskTimer.Properties.Settings.Default.Durations = Ayarlar.Sureler;
                SimpleDailyTaskTimer.Properties.Settings.Default.UseCurrentTimeAsStart = Ayarlar.BaslangicOlarakSuAniKullan;
                // Save persists the values set above to the user settings store. Until it runs,
                // they exist only in memory.
                SimpleDailyTaskTimer.Properties.Settings.Default.Save();
                #endregion
            }
            catch
            {

            }
        }
    }
    #endregion
}
