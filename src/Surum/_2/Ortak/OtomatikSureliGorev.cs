/*
 * Models a task of fixed length Sure placed against a lunch break. BitisiHesapla sets Bitis and
 * moves the task around OgleTatili. KalanSure reports the minutes left from the current time
 * without counting the rest of the break, and it reads Bitis, so BitisiHesapla should run first.
 */
namespace SimpleDailyTaskTimer.Surum._2.Ortak
{
    public class OtomatikSureliGorev : IGorev
    {
        public int SiraNo { get;  set; }

        public string Ad { get; set; }

        public Time Baslangic { get; set; }

        public Time Bitis { get;  set; }

        public decimal Sure { get; set; }

        public bool Bitti { get; set; }

        public bool Bildirildi { get; set; }

        /// <summary>
        /// The task and lunch are compared as HelperLayer.TimeRange values; a task whose end is not
        /// after its start becomes an empty range that matches no case, and a task identical to the
        /// lunch is also left unchanged.
        /// </summary>
        public void BitisiHesapla(OgleTatili OgleTatili)
        {

            Bitis = Baslangic.Add(Sure);


            HelperLayer.TimeRange cOgleTatili = new HelperLayer.TimeRange(OgleTatili.Baslangic.Hour, OgleTatili.Baslangic.Minute, OgleTatili.Bitis.Hour, OgleTatili.Bitis.Minute);
            HelperLayer.TimeRange cGorev = new HelperLayer.TimeRange(Baslangic.Hour, Baslangic.Minute, Bitis.Hour, Bitis.Minute);
            switch (cGorev.CheckCollapseWith(cOgleTatili))
            {
                case HelperLayer.TimeRangesCollapseCheckResult.EndOfFirstTimeRangeCollapsesWithSecondTimeRange:
                    
                    Bitis = OgleTatili.Bitis.Add(Bitis.Difference(OgleTatili.Baslangic));

                    break;

                case HelperLayer.TimeRangesCollapseCheckResult.SecondTimeRangeIsInsideFirstTimeRange:
                    Bitis = Bitis.Add(OgleTatili.Bitis.Difference(OgleTatili.Baslangic));
                    break;

                // A task starting inside the break, or exactly at its start while ending after it,
                // restarts at the break end with its full Sure.
                case HelperLayer.TimeRangesCollapseCheckResult.StartOfFirstTimeRangeCollapsesWithSecondTimeRange:

                    Baslangic = OgleTatili.Bitis;
                    Bitis = Baslangic.Add(Sure);
                    break;

                case HelperLayer.TimeRangesCollapseCheckResult.FirstTimeRangeIsInsideSecondTimeRange:

                    Baslangic = OgleTatili.Bitis;
                    Bitis = Baslangic.Add(Sure);

                    break;

                
            }
        }

        /// <summary>
        /// Example: Baslangic 12:00, Bitis 14:00, lunch 12:30–13:30; at 13:00 it returns 14:00
        /// minus 13:30, 30 minutes instead of 60, and after Bitis it returns 0.
        /// </summary>
        public decimal KalanSure(OgleTatili OgleTatili)
        {
            Time buAn = new Time().Now();
            decimal sure = (this.Bitis.TotalMinutes - buAn.TotalMinutes);
            if (this.Bitis.TotalMinutes >= OgleTatili.Bitis.TotalMinutes && this.Baslangic.TotalMinutes <= OgleTatili.Baslangic.TotalMinutes)
            {
                if (buAn.TotalMinutes >= OgleTatili.Baslangic.TotalMinutes && buAn.TotalMinutes <= OgleTatili.Bitis.TotalMinutes)
                    sure = (this.Bitis.TotalMinutes - OgleTatili.Bitis.TotalMinutes);
                
            }
            if(sure < 0)
                return 0;

            return sure;
        }
    }

}
