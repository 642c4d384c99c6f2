/*
 * Builds and maintains the day's task list: loads it from saved settings, adds, edits and moves
 * tasks, plans start and end times, marks finished tasks and finds the running one. Fixed-duration
 * tasks (SabitSureliGorev) keep their own Sure, while automatic tasks (OtomatikSureliGorev) split
 * the minutes left after the fixed ones equally. SiraNo is a 1-based position that lunch items
 * don't take part in, and several methods index the list by SiraNo minus 1. Most methods change
 * the given list in place and return the same list. Settings are read again inside each
 * calculation rather than being passed in.
 */
using System;
using System.Collections.Generic;
using SimpleDailyTaskTimer.Surum._2.IsKatmani;

namespace SimpleDailyTaskTimer.Surum._2.IsKatmani
{
    public class Gorev
    {
        /// <summary>
        /// Each method calls Oku on this object when it runs instead of keeping settings in a
        /// field.
        /// </summary>
        Ayarlar ayarlarIsKatmani = new Ayarlar();
        /// <summary>
        /// Durations is read in parallel with Tasks by index. A saved duration of 0 makes an
        /// automatic task and any other value makes a fixed task. If Durations is null, every task
        /// stays at 0 and so becomes automatic.
        /// </summary>
        public List<Ortak.IGorev> KayitliGorevListesi()
        {
            List<Ortak.IGorev> GorevListesi = new List<Ortak.IGorev>();
            int siraNo = 0;
            int Duration = 0;
            if (Properties.Settings.Default.Tasks != null)
            {
                foreach (String Task in Properties.Settings.Default.Tasks)
                {
                    siraNo++;
                    if (Properties.Settings.Default.Durations != null) Duration = HelperLayer.ToInteger(Properties.Settings.Default.Durations[siraNo - 1]);
                    Ortak.IGorev sdtGorev;
                    if (Duration == 0) 
                    {
                        sdtGorev = new Ortak.OtomatikSureliGorev();
                    }
                    else 
                    {
                        sdtGorev = new Ortak.SabitSureliGorev(); 
                    }
                    sdtGorev.SiraNo = GorevListesi.Count + 1;
                    sdtGorev.Ad = Task;
                    sdtGorev.Baslangic = new Time();
                    sdtGorev.Bitis = new Time();
                    sdtGorev.Sure = Duration;
                    // Each task is inserted at SiraNo minus 1, so it takes the next place in the
                    // list; a task that Ekle leaves out for want of time leaves no gap.
                    GorevListesi = Ekle(GorevListesi, sdtGorev);
                }
            }
            return GorevListesi;
        }
        /// <summary>
        /// Returns the first task whose SiraNo matches, as the list's own object rather than a
        /// copy, or null if no task matches.
        /// </summary>
        public Ortak.IGorev Oku(List<Ortak.IGorev> GorevListesi, int SiraNo)
        {
            Ortak.IGorev Gorev = null;
            foreach (Ortak.IGorev item in GorevListesi)
            {
                if (item.SiraNo == SiraNo)
                {
                    Gorev = item;
                    break;
                }
            }
            return Gorev;
        }
        /// <summary>
        /// Refuses the new task, returning the list unchanged, when planned time is left but no
        /// unreserved minutes remain. After inserting, every automatic task gets an equal share of
        /// the time left after fixed tasks, and all times are planned again.
        /// </summary>
        public List<Ortak.IGorev> Ekle(List<Ortak.IGorev> Gorevler, Ortak.IGorev Gorev)
        {
            SimpleDailyTaskTimer.Surum._2.Ortak.Ayarlar ayarlar = ayarlarIsKatmani.Oku();
            decimal dSabitSureToplam = KalanSabitSureyiAl(Gorevler);
            decimal dToplamSure = ToplamSureyiAl();
            
            if (Gorev is Ortak.OtomatikSureliGorev)
            {
                // An automatic task is refused only when KalanSabitSureyiAl is zero and planned
                // time is left. If ToplamSureyiAl is zero, for example after working hours, the
                // task is still inserted.
                if (dSabitSureToplam <= 0 & dToplamSure > 0) return Gorevler;
                Gorevler.Insert(Gorev.SiraNo-1, Gorev);
                
                int iOtomatikGorevSayisi = OtomatikSureliGorevlerinMiktariniAl(Gorevler);
                // For example, with 420 planned minutes, 120 minutes of fixed tasks and three
                // counted automatic tasks, each share is (420 - 120) / 3 = 100.
                decimal Sure = (dToplamSure - SabitSurelerinToplaminiAl(Gorevler)) / Convert.ToDecimal(iOtomatikGorevSayisi);
                // Once working hours are over, the task stays inserted, but shares are not handed
                // out and times are not planned again.
                if (ayarlar.MesaiBitis.TotalMinutes < new Time().Now().TotalMinutes) return Gorevler;
                foreach (Ortak.IGorev item in Gorevler)
                {
                    if (item is Ortak.OtomatikSureliGorev)
                    {
                        item.Sure = Sure;
                    }
                }
            }
            else
            {
                // A fixed task needs only one unreserved minute to be accepted; its own Sure is
                // not compared with what remains.
                if (dSabitSureToplam < 1 & dToplamSure > 0) return Gorevler;
                Gorevler.Insert(Gorev.SiraNo-1, Gorev);
            }
            return SaatleriAyarla(Gorevler, false);
        }

        /// <summary>
        /// When planning starts from the current moment, finished automatic tasks are left out,
        /// since their time has already passed. Otherwise every automatic task is counted.
        /// </summary>
        public int OtomatikSureliGorevlerinMiktariniAl(List<Ortak.IGorev> Gorevler)
        {
            int iOtomatikGorevSayisi = 0;
            SimpleDailyTaskTimer.Surum._2.Ortak.Ayarlar ayarlar = ayarlarIsKatmani.Oku();
            Boolean BaslangicOlarakSuAniKullan = ayarlar.BaslangicOlarakSuAniKullan;
            foreach (Ortak.IGorev Gorev in Gorevler)
            {
                if ((Gorev.Bitti == false | BaslangicOlarakSuAniKullan == false) & Gorev is Ortak.OtomatikSureliGorev)
                {
                    iOtomatikGorevSayisi++;
                }
            }
            return iOtomatikGorevSayisi;
        }

        /// <summary>
        /// Follows the same rule about finished tasks as the automatic count, so the two figures
        /// fit the share calculation together.
        /// </summary>
        public decimal SabitSurelerinToplaminiAl(List<Ortak.IGorev> Gorevler)
        {
            decimal dToplamSabitSure = 0;
            SimpleDailyTaskTimer.Surum._2.Ortak.Ayarlar ayarlar = ayarlarIsKatmani.Oku();
            Boolean BaslangicOlarakSuAniKullan = ayarlar.BaslangicOlarakSuAniKullan;
            foreach (Ortak.IGorev Gorev in Gorevler)
            {
                if ((Gorev.Bitti == false | BaslangicOlarakSuAniKullan == false) & Gorev is Ortak.SabitSureliGorev)
                {
                    dToplamSabitSure = dToplamSabitSure + Gorev.Sure;
                }
            }
            return dToplamSabitSure;
        }
        
        /// <summary>
        /// Starts from ToplamSureyiAl, subtracts the Sure of each unfinished fixed or lunch task,
        /// and reserves one minute for each other unfinished task. For example, 300 - (120 + 60) -
        /// 2 = 118 for two fixed tasks and two automatic tasks. The result is held at 0 or more.
        /// </summary>
        public decimal KalanSabitSureyiAl(List<Ortak.IGorev> Gorevler) 
        {
            decimal dKalanSabitSure = ToplamSureyiAl();
            foreach (Ortak.IGorev Gorev in Gorevler)
            {
                if (Gorev.Bitti == false)
                {
                    if (Gorev is Ortak.SabitSureliGorev | Gorev is Ortak.OgleTatili)
                    {
                        dKalanSabitSure = dKalanSabitSure - Gorev.Sure;
                    }
                    else
                    {
                        dKalanSabitSure--;
                    }
                }
            }
            if (dKalanSabitSure < 0) dKalanSabitSure = 0;
            return dKalanSabitSure;
        }
        /// <summary>
        /// Walks the list once with a time cursor. Each unfinished non-lunch task starts at the
        /// cursor, gets its end from BitisiHesapla with the lunch bounds, and moves the cursor to
        /// that end. Lunch items move the cursor to their own end. Finished tasks keep their times
        /// and don't move the cursor.
        /// </summary>
        public List<Ortak.IGorev> SaatleriAyarla(List<Ortak.IGorev> Gorevler, bool AktifGorevHaric)
        {
            SimpleDailyTaskTimer.Surum._2.Ortak.Ayarlar ayarlar = ayarlarIsKatmani.Oku();
            Boolean BaslangicOlarakSuAniKullan = ayarlar.BaslangicOlarakSuAniKullan;
            Time dtBaslangic = ayarlar.MesaiBaslangic;
            if (BaslangicOlarakSuAniKullan)
            {
                // AktifGorevHaric is passed on, so the running task can be planned again from its
                // own start instead of from the current moment.
                dtBaslangic = PlanlamaBaslangicZamani(Gorevler, AktifGorevHaric);
            }
            // This lunch object carries only the start and end from settings; BitisiHesapla
            // receives it to place each task around the break.
            Ortak.OgleTatili ogle = new Ortak.OgleTatili();
            ogle.Baslangic = ayarlar.TatilBaslangic;
            ogle.Bitis = ayarlar.TatilBitis;
            int iSiraNo = 0;

            decimal dToplamSure = ToplamSureyiAl();
            int iOtomatikGorevSayisi = OtomatikSureliGorevlerinMiktariniAl(Gorevler);
            decimal Sure = 0;
            if (iOtomatikGorevSayisi > 0)
            {
                Sure = (dToplamSure - SabitSurelerinToplaminiAl(Gorevler)) / Convert.ToDecimal(iOtomatikGorevSayisi);
            }
            // The share is held at 0 when fixed tasks already take more than the planned minutes.
            if (Sure < 0) Sure = 0;
            foreach (Ortak.IGorev Gorev in Gorevler)
            {
                // When the plan is built from the start of working hours, the finished and
                // notified flags are cleared, so the whole day is played again.
                if (BaslangicOlarakSuAniKullan==false) 
                {
                    Gorev.Bitti = false;
                    Gorev.Bildirildi = false;
                }
                if (Gorev is Ortak.OtomatikSureliGorev & Gorev.Bitti == false)
                {
                    Gorev.Sure = Sure;
                }
                if (!(Gorev is Ortak.OgleTatili))
                {
                    iSiraNo++;
                    Gorev.SiraNo = iSiraNo;
                }
                if (Gorev.Bitti == false & !(Gorev is Ortak.OgleTatili))
                {
                    // A task that would start at or after the end of working hours gets 00:00 for
                    // both start and end. BitenGorevleriIsaretle and AktifGorev then pass over
                    // such tasks because their start equals their end.
                    if (dtBaslangic.TotalMinutes < ayarlar.MesaiBitis.TotalMinutes)
                    {
                        Gorev.Baslangic = dtBaslangic;
                        Gorev.BitisiHesapla(ogle);
                        dtBaslangic = Gorev.Bitis;
                    }
                    else
                    {
                        Gorev.Baslangic = new Time();
                        Gorev.Bitis = new Time();
                    }
                }
                if (Gorev is Ortak.OgleTatili)
                {
                    dtBaslangic = Gorev.Bitis;
                }
            }
            return Gorevler;
        }

        /// <summary>
        /// If an active task is running and AktifGorevHaric is set, its start is returned.
        /// Otherwise the current time is used, with seconds dropped, moved up to the start of
        /// working hours if earlier, and moved to the end of lunch if it falls strictly inside the
        /// lunch break.
        /// </summary>
        public Time PlanlamaBaslangicZamani(List<Ortak.IGorev> GorevListesi, Boolean AktifGorevHaric)
        {
             if (AktifGorevHaric && AktifGorev(GorevListesi) != null) 
             { 
                 return AktifGorev(GorevListesi).Baslangic;
             }
             else
             {
                 SimpleDailyTaskTimer.Surum._2.Ortak.Ayarlar ayarlar  = new Ayarlar().Oku();
                 Time dtBaslangic = new Time( HelperLayer.ToByte(DateTime.Now.Hour), HelperLayer.ToByte( DateTime.Now.Minute ));
                 if (dtBaslangic.TotalMinutes < ayarlar.MesaiBaslangic.TotalMinutes)
                 {
                     dtBaslangic = ayarlar.MesaiBaslangic;
                 }
                 // The comparison is strict, so exactly at the lunch start the time stays where it
                 // is.
                 if(dtBaslangic.TotalMinutes > ayarlar.TatilBaslangic.TotalMinutes & dtBaslangic.TotalMinutes < ayarlar.TatilBitis.TotalMinutes )
                 {
                     dtBaslangic = ayarlar.TatilBitis;
                 }
                 return dtBaslangic;
            }
        }



        /// <summary>
        /// Gives the minutes that can still be planned: the length of working hours from the
        /// reference point, with lunch removed. For example, with work 09:00–17:00 and lunch
        /// 12:00–13:00, 10:30 gives 1020 - 630 - 60 = 330; 12:30 gives 1020 - 780 = 240; 14:00
        /// gives 180. From the end of working hours onward the result stays 0.
        /// </summary>
        public decimal ToplamSureyiAl()
        { 
            SimpleDailyTaskTimer.Surum._2.Ortak.Ayarlar ayarlar = ayarlarIsKatmani.Oku();
            Boolean BaslangicOlarakSuAniKullan = ayarlar.BaslangicOlarakSuAniKullan;
            decimal hesaplanmaDakikasi = 0;
            Time dtSuan = (new Time()).Now();
            // When the plan is not built from the current moment, the reference is the start of
            // working hours, which gives the full day minus lunch (420 in the example).
            if (BaslangicOlarakSuAniKullan == false) dtSuan = ayarlar.MesaiBaslangic;
            if (dtSuan.TotalMinutes < ayarlar.MesaiBaslangic.TotalMinutes )
            {
                hesaplanmaDakikasi = ayarlar.MesaiBitis.TotalMinutes - ayarlar.MesaiBaslangic.TotalMinutes - (ayarlar.TatilBitis.TotalMinutes - ayarlar.TatilBaslangic.TotalMinutes);
            }
            if (dtSuan.TotalMinutes < ayarlar.MesaiBitis.TotalMinutes & dtSuan.TotalMinutes >= ayarlar.MesaiBaslangic.TotalMinutes)
            {
                if (dtSuan.TotalMinutes < ayarlar.TatilBaslangic.TotalMinutes ) hesaplanmaDakikasi = ayarlar.MesaiBitis.TotalMinutes - dtSuan.TotalMinutes - (ayarlar.TatilBitis.TotalMinutes - ayarlar.TatilBaslangic.TotalMinutes);
                if (dtSuan.TotalMinutes >= ayarlar.TatilBitis.TotalMinutes ) hesaplanmaDakikasi = ayarlar.MesaiBitis.TotalMinutes - dtSuan.TotalMinutes;
                if (dtSuan.TotalMinutes >= ayarlar.TatilBaslangic.TotalMinutes & dtSuan.TotalMinutes < ayarlar.TatilBitis.TotalMinutes) hesaplanmaDakikasi = ayarlar.MesaiBitis.TotalMinutes - ayarlar.TatilBitis.TotalMinutes;
            }

            return hesaplanmaDakikasi; 
        }
        /// <summary>
        /// Returns the list together with a flag that is set only if this call marked at least one
        /// task as finished.
        /// </summary>
        public class BitenGorevKontrolSonucu
        {
            public List<Ortak.IGorev> Gorevler;
            public bool BitenGorevVar;
        }
        /// <summary>
        /// A task is marked finished once its end is at or before the current moment, seconds
        /// included. Tasks whose start equals their end, such as tasks that were not placed in the
        /// day, are never marked.
        /// </summary>
        public BitenGorevKontrolSonucu BitenGorevleriIsaretle(List<Ortak.IGorev> Gorevler)
        {
            BitenGorevKontrolSonucu sonuc = new BitenGorevKontrolSonucu();
            sonuc.BitenGorevVar = false;
            Time dtSuan = (new Time()).Now();
            foreach (Ortak.IGorev Gorev in Gorevler)
            {
                if (Gorev.Bitis != null & Gorev.Baslangic != null)
                    if (Gorev.Bitis.TotalMinutes <= dtSuan.TotalMinutes & Gorev.Bitti == false & Gorev.Baslangic.TotalMinutes != Gorev.Bitis.TotalMinutes)
                    {
                        Gorev.Bitti = true;
                        sonuc.BitenGorevVar = true;
                    }
            }
            sonuc.Gorevler = Gorevler;
            return sonuc;
        }

        /// <summary>
        /// True only when HelperLayer.CheckCollapseWith reports that a one-millisecond range at the
        /// current moment lies inside the lunch range from settings.
        /// </summary>
        public bool OgleTatiliBasladi() {
            SimpleDailyTaskTimer.Surum._2.Ortak.Ayarlar ayarlar = ayarlarIsKatmani.Oku();
            HelperLayer.TimeRange cOgleTatili = new HelperLayer.TimeRange(ayarlar.TatilBaslangic, ayarlar.TatilBitis);
            HelperLayer.TimeRange cSuAn = new HelperLayer.TimeRange(DateTime.Now, DateTime.Now.AddMilliseconds(1));
            return HelperLayer.CheckCollapseWith(cOgleTatili,cSuAn) == HelperLayer.TimeRangesCollapseCheckResult.SecondTimeRangeIsInsideFirstTimeRange;
        }

        /// <summary>
        /// Sets the name and Sure of the task with the given SiraNo. When the new Sure moves a task
        /// between kinds (0 for a fixed task, more than 0 for an automatic one), the task is
        /// replaced by a new object of the other kind. Start and end times are not recomputed here.
        /// </summary>
        public List<Ortak.IGorev> Guncelle(List<Ortak.IGorev> Gorevler, int SiraNo, string Ad, decimal Sure)
        {
            bool turDegisecek = false;
            int iSiraNo = 0;
            foreach (Ortak.IGorev Gorev in Gorevler)
            {
                if (Gorev.SiraNo == SiraNo)
                {
                    if (Sure == 0 & Gorev is Ortak.SabitSureliGorev) { turDegisecek = true; iSiraNo = Gorev.SiraNo; }
                    if (Sure > 0 & Gorev is Ortak.OtomatikSureliGorev) { turDegisecek = true; iSiraNo = Gorev.SiraNo; }
                    Gorev.Ad = Ad;
                    Gorev.Sure = Sure;
                    break;
                }
            }

            if (turDegisecek)
            {
                // The replacement is found at SiraNo minus 1, so this relies on SiraNo equal to
                // the task's 1-based position in the list. For example, a fixed task 3 given Sure
                // 0 becomes an automatic task in slot 2 with Sure 0.
                if (Gorevler[iSiraNo-1] is Ortak.OtomatikSureliGorev)
                {
                    Ortak.SabitSureliGorev yeniGorev = new Ortak.SabitSureliGorev();
                    yeniGorev.SiraNo = Gorevler[iSiraNo - 1].SiraNo;
                    yeniGorev.Ad = Gorevler[iSiraNo - 1].Ad;
                    yeniGorev.Baslangic = Gorevler[iSiraNo - 1].Baslangic;
                    yeniGorev.Bitis = Gorevler[iSiraNo - 1].Bitis;
                    yeniGorev.Bitti = Gorevler[iSiraNo - 1].Bitti;
                    yeniGorev.Sure = Gorevler[iSiraNo - 1].Sure;
                    Gorevler[iSiraNo - 1] = yeniGorev;
                }
                else if (Gorevler[iSiraNo - 1] is Ortak.SabitSureliGorev)
                {
                    Ortak.OtomatikSureliGorev yeniGorev = new Ortak.OtomatikSureliGorev();
                    yeniGorev.SiraNo = Gorevler[iSiraNo - 1].SiraNo;
                    yeniGorev.Ad = Gorevler[iSiraNo - 1].Ad;
                    yeniGorev.Baslangic = Gorevler[iSiraNo - 1].Baslangic;
                    yeniGorev.Bitis = Gorevler[iSiraNo - 1].Bitis;
                    yeniGorev.Bitti = Gorevler[iSiraNo - 1].Bitti;
                    yeniGorev.Sure = Gorevler[iSiraNo - 1].Sure;
                    Gorevler[iSiraNo - 1] = yeniGorev;
                }
            }
            return Gorevler; 
        }
        //Gorevin yerini değiştiriyor.
        public List<Ortak.IGorev> GorevinYeriniDegistir(List<Ortak.IGorev> GorevListesi, int KaynakSiraNo, int HedefSiraNo)
        {
            Ortak.IGorev GorevKaynak;

            // The source task is read before the loops overwrite its slot. For example, moving 2
            // to 4 shifts tasks 3 and 4 up to positions 2 and 3 and puts a copy of the source at
            // 4. When source and target are equal, the copy replaces the original in place.
            // Positions are taken as SiraNo minus 1.
            GorevKaynak = Oku(GorevListesi, KaynakSiraNo);

            if (KaynakSiraNo < HedefSiraNo)
            {
                for (int i = (KaynakSiraNo + 1); i <= HedefSiraNo; i++)
                {
                    GorevListesi[i - 2] = GorevListesi[i - 1];
                    GorevListesi[i - 2].SiraNo = i - 1;
                }
                GorevKaynak.SiraNo = HedefSiraNo;
                GorevListesi[(HedefSiraNo - 1)] = GorevKaynak.Kopyala();
            }
            else
            {
                for (int i = (KaynakSiraNo); i > HedefSiraNo; i--)
                {
                    GorevListesi[i - 1] = GorevListesi[i - 2];
                    GorevListesi[i - 1].SiraNo = i;
                }
                GorevKaynak.SiraNo = HedefSiraNo;
                GorevListesi[(HedefSiraNo - 1)] = GorevKaynak.Kopyala();
            }
            return GorevListesi;
        }

        
        /// <summary>
        /// Returns a copy of the first unfinished non-lunch task whose start is at or before the
        /// current moment and whose end is after it, or null if there is none. Changes to the copy
        /// don't reach the list.
        /// </summary>
        public Ortak.IGorev AktifGorev(List<Ortak.IGorev> GorevListesi)
        {
            Ortak.IGorev aktifGorev = null;
            Time zaman = new Time().Now();
            foreach (Ortak.IGorev Gorev in GorevListesi)
            {
                if (!Gorev.Bitti & !(Gorev is Ortak.OgleTatili) & Gorev.Baslangic.TotalSeconds <= zaman.TotalSeconds & Gorev.Bitis.TotalSeconds > zaman.TotalSeconds)
                { return Gorev.Kopyala(); }
            }
            return aktifGorev;
        }
        /// <summary>
        /// Like ToplamSureyiAl, but always measured from the current time. Up to the lunch start,
        /// the whole lunch length is removed; inside the lunch, counting starts from its end.
        /// </summary>
        public decimal KalanSure()
        {
            Time dtSuan = new Time().Now();
            SimpleDailyTaskTimer.Surum._2.Ortak.Ayarlar ayarlar = ayarlarIsKatmani.Oku();
            // Exactly at the lunch start still counts as before lunch. At or before the start of
            // working hours, the result comes from ToplamSureyiAl. For example, with work ending
            // at 17:00 and lunch ending at 13:00, 13:30 gives 1020 - 810 = 210.
            if (ayarlar.MesaiBitis.TotalMinutes <= dtSuan.TotalMinutes ) { return 0; }
            if (ayarlar.MesaiBaslangic.TotalMinutes >= dtSuan.TotalMinutes ) { return ToplamSureyiAl(); }
            if (ayarlar.TatilBaslangic.TotalMinutes >= dtSuan.TotalMinutes ) { return ayarlar.MesaiBitis.TotalMinutes - dtSuan.TotalMinutes - (ayarlar.TatilBitis.TotalMinutes - ayarlar.TatilBaslangic.TotalMinutes); }
            if (ayarlar.TatilBitis.TotalMinutes > dtSuan.TotalMinutes ) { return ayarlar.MesaiBitis.TotalMinutes - ayarlar.TatilBitis.TotalMinutes; }
            return ayarlar.MesaiBitis.TotalMinutes - dtSuan.TotalMinutes ;
        }
        /// <summary>
        /// Numbers non-lunch tasks 1, 2, 3… in list order and leaves lunch items' SiraNo untouched,
        /// the same numbering SaatleriAyarla applies, without changing any times.
        /// </summary>
        public List<Ortak.IGorev> GorevleriSirala(List<Ortak.IGorev> Gorevler)
        {
            int SiraNo = 0;
            foreach (Ortak.IGorev gorev in Gorevler)
            {
                if (!(gorev is Ortak.OgleTatili))
                {
                    SiraNo++;
                    gorev.SiraNo = SiraNo;
                }
            }
            return Gorevler;
        }
    }
}
