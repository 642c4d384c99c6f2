#region Referanslar
using System;
using System.Security.Principal;
using System.Security.Permissions;
using System.Windows.Forms;
#endregion

namespace SimpleDailyTaskTimer.Surum._2.KontrolKatmani
{
    #region GorevListesiSatiri
    /// <summary>
    /// One row of the task list; order number, start, end and duration are kept as text for
    /// display, alongside DateTime values and flags.
    /// </summary>
    public class GorevListesiSatiri
    {
        /// <summary>
        /// Sıra No
        /// </summary>
        public string iOrderNo { get; set; }

        /// <summary>
        /// Görev
        /// </summary>
        public string sTask { get; set; }

        /// <summary>
        /// Başlangıç
        /// </summary>
        public string sStart { get; set; }

        /// <summary>
        /// Bitiş
        /// </summary>
        public string sEnd { get; set; }

        /// <summary>
        /// Alarm Çaldı
        /// false = sessiz
        /// true = çaldı
        /// </summary>
        public bool tAlarmTriggered { get; set; }

        /// <summary>
        /// Başlangıç
        /// </summary>
        public DateTime dStartTime { get; set; }

        /// <summary>
        /// Bitiş
        /// </summary>
        public DateTime dEndTime { get; set; }

        /// <summary>
        /// Öğle Tatili
        /// </summary>
        public Boolean tLunchBreak { get; set; }

        /// <summary>
        /// Otomatik Süre
        /// </summary>
        public Boolean tAutomaticDuration { get; set; }

        /// <summary>
        /// Süre
        /// </summary>
        public string iDuration { get; set; }
    }
    #endregion
}
