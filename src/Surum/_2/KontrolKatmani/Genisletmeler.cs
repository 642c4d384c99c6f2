/*
 * Copies a list of task rows into a new list with a new GorevListesiSatiri for each row, copying
 * the nine fields one by one, so adding, removing or reassigning rows in the copy leaves the
 * original list as it was.
 */
using System.Collections.Generic;

namespace SimpleDailyTaskTimer.Surum._2.KontrolKatmani
{
    public static class Genisletmeler
    {
        /// <summary>
        /// An empty list gives an empty list. A field added to GorevListesiSatiri must also be
        /// copied here, or copies will keep that field's default value.
        /// </summary>
        public static List<GorevListesiSatiri> Kopyala(this List<GorevListesiSatiri> Liste)
        {
            List<GorevListesiSatiri> KopyalanmisListe = new List<GorevListesiSatiri>();
            foreach (GorevListesiSatiri GorevListesiSatiri in Liste)
            {
                GorevListesiSatiri KopyalanmisGorevListesiSatiri = new GorevListesiSatiri();
                KopyalanmisGorevListesiSatiri.dEndTime = GorevListesiSatiri.dEndTime;
                KopyalanmisGorevListesiSatiri.dStartTime = GorevListesiSatiri.dStartTime;
                KopyalanmisGorevListesiSatiri.iDuration = GorevListesiSatiri.iDuration;
                KopyalanmisGorevListesiSatiri.iOrderNo = GorevListesiSatiri.iOrderNo;
                KopyalanmisGorevListesiSatiri.sEnd = GorevListesiSatiri.sEnd;
                KopyalanmisGorevListesiSatiri.sStart = GorevListesiSatiri.sStart;
                KopyalanmisGorevListesiSatiri.sTask = GorevListesiSatiri.sTask;
                KopyalanmisGorevListesiSatiri.tAlarmTriggered = GorevListesiSatiri.tAlarmTriggered;
                KopyalanmisGorevListesiSatiri.tLunchBreak = GorevListesiSatiri.tLunchBreak;
                KopyalanmisListe.Add(KopyalanmisGorevListesiSatiri);
            }
            return KopyalanmisListe;
        }
    }
}
