namespace SimpleDailyTaskTimer.Surum._2.Ortak
{
    /// <summary>
    /// Sabit süreli göreve ilişkin bilgileri içerir.
    /// </summary>
    public class SabitSureliGorev : IGorev
    {
        #region IGorev üyeleri

        /// <summary>
        /// Görev numarasını alır veya atar.
        /// </summary>
        public int SiraNo { get; set; }

        /// <summary>
        /// Görev adını alır veya atar.
        /// </summary>
        public string Ad { get; set; }

        /// <summary>
        /// Görev başlangıcını alır veya atar.
        /// </summary>
        public Time Baslangic { get; set; }

        /// <summary>
        /// Görev bitişini alır veya atar.
        /// </summary>
        public Time Bitis { get; set; }

        /// <summary>
        /// Toplam görev süresini alır veya atar. Birimi dakikadır.
        /// </summary>
        public decimal Sure { get; set; }

        /// <summary>
        /// Görevin o gün tamamlandığını belirten mantıksal değeri alır veya atar.
        /// </summary>
        public bool Bitti { get; set; }

        /// <summary>
        /// Görevin bitim zamanı gelip gelmediğine ilişkin bilgiyi alır veya atar.
        /// </summary>
        public bool Bildirildi { get; set; }

        /// <summary>
        /// Görevin bitişini hesaplar.
        /// </summary>
        /// <param name="OgleTatili">Öğle tatili</param>
        public void BitisiHesapla(OgleTatili OgleTatili)
        {
            // The end is first computed as if the task ran straight through; the lunch break is
            // accounted for only below.
            Bitis = Baslangic.Add(Sure);
            //Görev öğle tatiline denk geliyor olabilir.
            HelperLayer.TimeRange cOgleTatili = new HelperLayer.TimeRange(OgleTatili.Baslangic.Hour, OgleTatili.Baslangic.Minute, OgleTatili.Bitis.Hour, OgleTatili.Bitis.Minute);
            HelperLayer.TimeRange cGorev = new HelperLayer.TimeRange(Baslangic.Hour, Baslangic.Minute, Bitis.Hour, Bitis.Minute);
            // Only an overlap at the task's end or a break fully inside the task pushes the end; a
            // task starting inside the break is left unchanged.
            switch (HelperLayer.CheckCollapseWith(cGorev, cOgleTatili))
            {
                case HelperLayer.TimeRangesCollapseCheckResult.EndOfFirstTimeRangeCollapsesWithSecondTimeRange:
                case HelperLayer.TimeRangesCollapseCheckResult.SecondTimeRangeIsInsideFirstTimeRange:
                    // Minutes of the task that fell after the break started; they are resumed
                    // after the break ends. Example: 12:00 plus 60 gives 13:00, break 12:30–13:30,
                    // so 30 minutes carry over and the end becomes 14:00.
                    decimal iFark = Bitis.Difference(OgleTatili.Baslangic);
                    Bitis = OgleTatili.Bitis.Add(iFark);
                    // If the shifted span minus the break length no longer equals the duration,
                    // both times are reset to zero so the task shows as unscheduled.
                    if (Bitis.TotalMinutes - Baslangic.TotalMinutes - cOgleTatili.Minutes != Sure)
                    {
                        Baslangic = new Time();
                        Bitis = new Time();
                    }
                    break;
            }
        }

        /// <summary>
        /// Görevin kalan süresini hesaplar.
        /// </summary>
        /// <param name="OgleTatili">Öğle tatili</param>
        public decimal KalanSure(OgleTatili OgleTatili)
        {
            Time Simdi = new Time().Now();
            decimal iKalan = Bitis.TotalMinutes - Simdi.TotalMinutes;
            // While the break is running and the task straddles it, the remaining time is counted
            // from the break's end, so the break itself is not counted down.
            if (Bitis.TotalMinutes >= OgleTatili.Bitis.TotalMinutes & (Baslangic.TotalMinutes <= OgleTatili.Baslangic.TotalMinutes & Simdi.TotalMinutes >= OgleTatili.Baslangic.TotalMinutes & Simdi.TotalMinutes <= OgleTatili.Bitis.TotalMinutes))
            {
                //Öğle tatili devam ediyor.
                iKalan = Bitis.TotalMinutes - OgleTatili.Bitis.TotalMinutes;
            }
            // Negative values are clamped to zero, so a task past its end reports 0 minutes left.
            if (iKalan < 0)
            {
                //Büyüklükler zaman farklarından dolayı bazen negatif çıkıyor.
                return 0;
            }
            else
            {
                return iKalan;
            }
        }

        #endregion
    }
}
