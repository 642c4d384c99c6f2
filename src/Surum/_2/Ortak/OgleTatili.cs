/*
 * Models the lunch break as an IGorev whose end is its start plus its duration, and KalanSure
 * reports the minutes left until that end.
 */
using System;

namespace SimpleDailyTaskTimer.Surum._2.Ortak
{
    #region OgleTatili
    public class OgleTatili : IGorev
    {
        public int SiraNo { get; set; }
        public string Ad { get; set; }
        public Time Baslangic { get; set; }
        public Time Bitis { get; set; }
        public decimal Sure { get; set; }
        public Boolean Bitti { get; set; }
        public Boolean Bildirildi { get; set; }

        public void BitisiHesapla(OgleTatili OgleTatili)
        {
            this.Bitis = this.Baslangic.Add(this.Sure);
        }

        public decimal KalanSure(OgleTatili OgleTatili)
        {
            Time Simdi = new Time().Now();
            // This is the difference of the two TotalMinutes values, clamped to 0 once the end has
            // passed: 780 against 760 gives 20, but against 790 gives -10 and so 0.
            decimal KalanSure = this.Bitis.TotalMinutes - Simdi.TotalMinutes;
            if (KalanSure < 0)
                return 0;
            else
                return KalanSure;
        }
    }
    #endregion
}
