/*
 * Keeps the day's task list in memory and hands all scheduling rules to a business-layer Gorev
 * instance, replacing the list with whatever list that layer returns. The list is loaded once in
 * the constructor. Edits either change task flags in place (stop, resume, reset) or swap in a new
 * list (add, remove, move, update), and several of them then ask the business layer to re-time the
 * remaining tasks. Tasks are found by SiraNo through Oku, a linear search.
 * GorevTablosuVeriKaynaginiAl and SimgeMesaji read the settings on every call and turn tasks into
 * table rows or a one-line status text in the interface language.
 */
using System;
using System.Collections.Generic;
using SimpleDailyTaskTimer.Surum._2.Ortak;
using SimpleDailyTaskTimer.Surum._2.IsKatmani;

namespace SimpleDailyTaskTimer.Surum._2.KontrolKatmani
{
    /// <summary>
    /// Görev listesi oluşturmayı sağlar.
    /// </summary>
    public class GorevListesi
    {
        #region Üyeler
        /// <summary>
        /// Görev listesini alır.
        /// </summary>
        public List<IGorev> Gorevler
        {
            get
            {
                // Returns the live field reference, not a copy. Cikart assigns a new list, so a
                // reference taken before a removal does not show later changes.
                return lGorevler;
            }
        }

        #region Değişkenler
        /// <summary>
        /// The empty list is only a placeholder. The constructor overwrites it with the saved list.
        /// </summary>
        private List<IGorev> lGorevler = new List<IGorev>();
        /// <summary>
        /// Field initializers run before the constructor body, so this instance already exists when
        /// the constructor calls KayitliGorevListesi on it.
        /// </summary>
        private IsKatmani.Gorev gorevIsKatmani = new Gorev();
        #endregion

        #endregion

        #region Yöntemler

        /// <summary>
        /// GörevListesi sınıfının yeni bir örneğini oluşturur.
        /// </summary>
        public GorevListesi()
        {
            lGorevler = gorevIsKatmani.KayitliGorevListesi();
        }
        /// <summary>
        /// Görevi sıra numarasına göre geri verir. Görev bulunamazsa null döner.
        /// </summary>
        /// <param name="SiraNo">Görev sıra numarası</param>
        public IGorev Oku(int SiraNo)
        {
            // If SiraNo values repeat, the first match in list order wins. If none match, the null
            // set here is returned.
            IGorev gResult = null;
            foreach (IGorev cGorev in lGorevler)
            {
                if (cGorev.SiraNo == SiraNo)
                {
                    gResult = cGorev;
                    break;
                }
            }
            return gResult;
        }
        /// <summary>
        /// Görevleri saatlerini ayarlayarak ekler.
        /// </summary>
        /// <param name="Gorev">Eklenecek görev</param>
        public void Ekle(IGorev Gorev)
        {
            lGorevler = gorevIsKatmani.Ekle(lGorevler, Gorev);
        }

        /// <summary>
        /// Görevi siler.
        /// </summary>
        /// <param name="SiraNo">Silinecek görevin sıra numarası</param>
        /// <param name="SaatleriAyarlama">Bu parametre true gönderilmediği takdirde geri kalan görevler sonraki müsait saatlere göre ayarlanacaktır.</param>
        public void Cikart(int SiraNo, bool SaatleriAyarlama)
        {
            // Builds a new list instead of removing in place, so every task with a matching number
            // is dropped, and the list is not changed while the foreach is still reading it.
            List<IGorev> lYeni = new List<IGorev>();
            foreach (IGorev cGorev in lGorevler)
            {
                if (cGorev.SiraNo != SiraNo)
                {
                    lYeni.Add(cGorev);
                }
            }
            lGorevler = lYeni;
            // With false, all remaining tasks get new times through SaatleriAyarla(false). With
            // true, the times stay and only GorevleriSirala is applied to the shortened list.
            if (!SaatleriAyarlama)
            {
                SaatleriAyarla(false);
            }
            else
            {
                lGorevler = gorevIsKatmani.GorevleriSirala(lGorevler);
            }
        }

        /// <summary>
        /// Görevi durdurur.
        /// </summary>
        /// <param name="SiraNo">Durdurulacak görevin sıra numarası</param>
        public void Durdur(int SiraNo)
        {
            // The active task is read before any flag changes below, so the comparison sees the
            // state from before this task was stopped.
            IGorev gAktifGorev = AktifGoreviAl();
            bool bDegistir = false;
            if (gAktifGorev != null)
            {
                // Only stopping the task that is currently active triggers a full re-timing.
                // Stopping any other task just sets its flags.
                bDegistir = gAktifGorev.SiraNo == SiraNo;
            }
            foreach (IGorev cGorev in lGorevler)
            {
                if (cGorev.SiraNo == SiraNo)
                {
                    cGorev.Bitti = true;
                    // Bildirildi is set together with Bitti, so a manually stopped task is treated
                    // as already announced.
                    cGorev.Bildirildi = true;
                    if (bDegistir)
                    {
                        SaatleriAyarla(false);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Görevi devam ettirir.
        /// </summary>
        /// <param name="SiraNo">Sürdürülecek görevin sıra numarası</param>
        public void Surdur(int SiraNo)
        {
            foreach (IGorev cGorev in lGorevler)
            {
                if (cGorev.SiraNo == SiraNo)
                {
                    // Only Bitti is cleared. Bildirildi stays as it was, and no re-timing happens
                    // here.
                    cGorev.Bitti = false;
                    break;
                }
            }
        }

        /// <summary>
        /// Toplam görev süresini döner.
        /// </summary>
        public decimal ToplamSure
        {
            get
            {
                // Takes no task list. The business layer answers from its own state.
                return gorevIsKatmani.ToplamSureyiAl();
            }
        }

        /// <summary>
        /// Verilmeyen görevlerin sadece sabit süreli olanlarının toplam süresini döner.
        /// </summary>
        /// <param name="Gorevler">Görev listesi</param>
        public decimal KalanSabitSure(List<IGorev> Gorevler)
        {
            // Works on the list passed in, which need not be the Gorevler field.
            return gorevIsKatmani.KalanSabitSureyiAl(Gorevler);
        }

        /// <summary>
        /// Şu anda çalışan görevin kalan süresini döner.
        /// </summary>
        public decimal KalanSure()
        {
            return gorevIsKatmani.KalanSure();
        }

        /// <summary>
        /// Görev tablosu veri kaynağını oluşturur.
        /// </summary>
        /// <param name="Gorevler">Görev listesi</param>
        public List<GorevListesiSatiri> GorevTablosuVeriKaynaginiAl(List<IGorev> Gorevler)
        {
            // Settings are read again on every call, so changes to the break times or the language
            // show up on the next refresh.
            IsKatmani.Ayarlar ayarIsKatmani = new IsKatmani.Ayarlar();
            Ortak.Ayarlar Ayarlar = ayarIsKatmani.Oku();
            if (Gorevler.Count > 0)
            {
                // Only the first task is checked. The re-timed list replaces just the local
                // Gorevler variable, and the field is not reassigned here.
                if (Gorevler[0].Baslangic.TotalMinutes == Gorevler[0].Bitis.TotalMinutes)
                {
                    //İlk görevin saatleri varsayılmış. Saatleri bugünkü ayarlara göre ilklendirmek gerekiyor.
                    Gorevler = gorevIsKatmani.SaatleriAyarla(Gorevler, Ayarlar.BaslangicOlarakSuAniKullan);
                }
            }
            // Break range used only for the overlap check below. The OgleTatili object built next
            // supplies the shown times and the name.
            HelperLayer.TimeRange cOgleTatili = new HelperLayer.TimeRange(Ayarlar.TatilBaslangic, Ayarlar.TatilBitis);
            List<GorevListesiSatiri> GorevSatirlari = new List<GorevListesiSatiri>();
            OgleTatili oOgleTatili = new OgleTatili();
            oOgleTatili.Baslangic = Ayarlar.TatilBaslangic;
            oOgleTatili.Bitis = Ayarlar.TatilBitis;
            oOgleTatili.Ad = Ayarlar.ArayuzDil == Ortak.Ayarlar.Dil.English ? "Lunch Break" : "Öğle Tatili";
            // The break length in minutes is the difference of the two TotalMinutes values. For
            // example, a break from 12:30 to 13:30 gives 60.
            oOgleTatili.Sure = oOgleTatili.Bitis.TotalMinutes - oOgleTatili.Baslangic.TotalMinutes;
            GorevListesiSatiri SatirNesnesi;
            // Ensures that at most one separate break row is inserted in the else branch. The
            // split branch sets it too.
            bool bOgleTatilineYer = false;
            foreach (IGorev Gorev in Gorevler)
            {
                HelperLayer.TimeRange cGorev = new HelperLayer.TimeRange(Gorev.Baslangic, Gorev.Bitis);
                // If either end of the range is DateTime.MinValue, the task falls to the last else
                // and is listed with blank times.
                if (cGorev.Start != DateTime.MinValue & cGorev.End != DateTime.MinValue)
                {
                    // A task that is not finished and covers the whole break becomes three rows:
                    // task start to break start, the break, and break end to task end. Finished
                    // tasks that span the break are not split.
                    if (HelperLayer.CheckCollapseWith(cGorev, cOgleTatili) == HelperLayer.TimeRangesCollapseCheckResult.SecondTimeRangeIsInsideFirstTimeRange & !Gorev.Bitti)
                    {
                        //Görev öğle arasına denk geliyor. Görevi ikiye bölerek yolluyoruz.
                        //Görev öğle tatilinin sol tarafı
                        SatirNesnesi = new GorevListesiSatiri();
                        // Both halves carry the task's full Sure, not the minutes before or after
                        // the break. For example, a 90-minute task from 12:00 to 15:00 with a
                        // 12:30–13:30 break shows 12:00–12:30 and 13:30–15:00, each labelled
                        // 90.00.
                        SatirNesnesi.iOrderNo = Gorev.SiraNo.ToString();
                        SatirNesnesi.sTask = Gorev.Ad;
                        SatirNesnesi.sStart = Gorev.Baslangic.TextWithCulture(HelperLayer.Aciklama(Ayarlar.ArayuzDil));
                        SatirNesnesi.sEnd = oOgleTatili.Baslangic.TextWithCulture(HelperLayer.Aciklama(Ayarlar.ArayuzDil));
                        SatirNesnesi.dStartTime = DateTime.MinValue;
                        SatirNesnesi.dEndTime = DateTime.MinValue;
                        SatirNesnesi.tAlarmTriggered = Gorev.Bitti;
                        SatirNesnesi.tLunchBreak = false;
                        // The duration is formatted with two decimals in the culture that
                        // HelperLayer.Aciklama gives for the interface language, so the decimal
                        // separator follows that language.
                        SatirNesnesi.iDuration = string.Format(new System.Globalization.CultureInfo(HelperLayer.Aciklama(Ayarlar.ArayuzDil)), "{0:0.00}", Gorev.Sure);
                        SatirNesnesi.tAutomaticDuration = Gorev.GetType() == typeof(OtomatikSureliGorev);
                        GorevSatirlari.Add(SatirNesnesi);
                        //Öğle arası bölümü
                        SatirNesnesi = new GorevListesiSatiri();
                        // The break row gets no iOrderNo, which keeps it from being taken for a
                        // task.
                        SatirNesnesi.sTask = oOgleTatili.Ad;
                        SatirNesnesi.sStart = oOgleTatili.Baslangic.TextWithCulture(HelperLayer.Aciklama(Ayarlar.ArayuzDil));
                        SatirNesnesi.sEnd = oOgleTatili.Bitis.TextWithCulture(HelperLayer.Aciklama(Ayarlar.ArayuzDil));
                        SatirNesnesi.dStartTime = DateTime.MinValue;
                        SatirNesnesi.dEndTime = DateTime.MinValue;
                        // Marks the break row once the current minute is strictly past the break
                        // start. With a 12:30 start, 12:30 gives false and 12:31 gives true.
                        SatirNesnesi.tAlarmTriggered = new Time(HelperLayer.ToByte(DateTime.Now.Hour), HelperLayer.ToByte(DateTime.Now.Minute)).TotalMinutes > oOgleTatili.Baslangic.TotalMinutes;
                        SatirNesnesi.tLunchBreak = true;
                        SatirNesnesi.iDuration = string.Format(new System.Globalization.CultureInfo(HelperLayer.Aciklama(Ayarlar.ArayuzDil)), "{0:0.00}", oOgleTatili.Sure);
                        SatirNesnesi.tAutomaticDuration = false;
                        GorevSatirlari.Add(SatirNesnesi);
                        //Görev öğle arasının sağ tarafı
                        SatirNesnesi = new GorevListesiSatiri();
                        SatirNesnesi.iOrderNo = Gorev.SiraNo.ToString();
                        SatirNesnesi.sTask = Gorev.Ad;
                        SatirNesnesi.sStart = oOgleTatili.Bitis.TextWithCulture(HelperLayer.Aciklama(Ayarlar.ArayuzDil));
                        SatirNesnesi.sEnd = Gorev.Bitis.TextWithCulture(HelperLayer.Aciklama(Ayarlar.ArayuzDil));
                        SatirNesnesi.dStartTime = DateTime.MinValue;
                        SatirNesnesi.dEndTime = DateTime.MinValue;
                        SatirNesnesi.tAlarmTriggered = Gorev.Bitti;
                        SatirNesnesi.tLunchBreak = false;
                        SatirNesnesi.iDuration = string.Format(new System.Globalization.CultureInfo(HelperLayer.Aciklama(Ayarlar.ArayuzDil)), "{0:0.00}", Gorev.Sure);
                        SatirNesnesi.tAutomaticDuration = Gorev.GetType() == typeof(OtomatikSureliGorev);
                        GorevSatirlari.Add(SatirNesnesi);

                        // Stops the else branch below from adding a second break row.
                        bOgleTatilineYer = true;
                    }
                    else if (Gorev.Bitis.TotalMinutes == Gorev.Baslangic.TotalMinutes | Gorev.Bitis.TotalMinutes > Ayarlar.MesaiBitis.TotalMinutes)
                    {
                        //Görev çakıştığı için tekrar planlanacak.
                        SatirNesnesi = new GorevListesiSatiri();
                        // Tasks with equal start and end, or that end after MesaiBitis, are listed
                        // with empty start and end texts, while their name and duration are still
                        // shown.
                        SatirNesnesi.iOrderNo = Gorev.SiraNo.ToString();
                        SatirNesnesi.sTask = Gorev.Ad;
                        SatirNesnesi.sStart = "";
                        SatirNesnesi.sEnd = "";
                        SatirNesnesi.dStartTime = DateTime.MinValue;
                        SatirNesnesi.dEndTime = DateTime.MinValue;
                        SatirNesnesi.tAlarmTriggered = Gorev.Bitti;
                        SatirNesnesi.tLunchBreak = false;
                        SatirNesnesi.iDuration = string.Format(new System.Globalization.CultureInfo(HelperLayer.Aciklama(Ayarlar.ArayuzDil)), "{0:0.00}", Gorev.Sure);
                        SatirNesnesi.tAutomaticDuration = Gorev.GetType() == typeof(OtomatikSureliGorev);
                        GorevSatirlari.Add(SatirNesnesi);
                    }
                    else
                    {
                        // The break row goes in front of the first task that starts at or after
                        // the break end. If no task does so and no task was split, the table has
                        // no break row at all.
                        if (!bOgleTatilineYer & Gorev.Baslangic.TotalMinutes >= oOgleTatili.Bitis.TotalMinutes)
                        {
                            SatirNesnesi = new GorevListesiSatiri();
                            SatirNesnesi.sTask = oOgleTatili.Ad;
                            SatirNesnesi.sStart = oOgleTatili.Baslangic.TextWithCulture(HelperLayer.Aciklama(Ayarlar.ArayuzDil));
                            SatirNesnesi.sEnd = oOgleTatili.Bitis.TextWithCulture(HelperLayer.Aciklama(Ayarlar.ArayuzDil));
                            SatirNesnesi.dStartTime = DateTime.MinValue;
                            SatirNesnesi.dEndTime = DateTime.MinValue;
                            SatirNesnesi.tAlarmTriggered = new Time(HelperLayer.ToByte(DateTime.Now.Hour), HelperLayer.ToByte(DateTime.Now.Minute)).TotalMinutes > oOgleTatili.Baslangic.TotalMinutes;
                            SatirNesnesi.tLunchBreak = true;
                            SatirNesnesi.iDuration = string.Format(new System.Globalization.CultureInfo(HelperLayer.Aciklama(Ayarlar.ArayuzDil)), "{0:0.00}", oOgleTatili.Sure);
                            SatirNesnesi.tAutomaticDuration = false;
                            GorevSatirlari.Add(SatirNesnesi);
                            bOgleTatilineYer = true;
                        }
                        //Görev normal.
                        SatirNesnesi = new GorevListesiSatiri();
                        // A plain task row shows the task's own start and end times.
                        SatirNesnesi.iOrderNo = Gorev.SiraNo.ToString();
                        SatirNesnesi.sTask = Gorev.Ad;
                        SatirNesnesi.sStart = Gorev.Baslangic.TextWithCulture(HelperLayer.Aciklama(Ayarlar.ArayuzDil));
                        SatirNesnesi.sEnd = Gorev.Bitis.TextWithCulture(HelperLayer.Aciklama(Ayarlar.ArayuzDil));
                        SatirNesnesi.dStartTime = DateTime.MinValue;
                        SatirNesnesi.dEndTime = DateTime.MinValue;
                        SatirNesnesi.tAlarmTriggered = Gorev.Bitti;
                        SatirNesnesi.tLunchBreak = false;
                        SatirNesnesi.iDuration = string.Format(new System.Globalization.CultureInfo(HelperLayer.Aciklama(Ayarlar.ArayuzDil)), "{0:0.00}", Gorev.Sure);
                        SatirNesnesi.tAutomaticDuration = Gorev.GetType() == typeof(OtomatikSureliGorev);
                        GorevSatirlari.Add(SatirNesnesi);
                    }
                }
                else
                {
                    // Tasks whose range has a DateTime.MinValue end get a row with blank times.
                    SatirNesnesi = new GorevListesiSatiri();
                    SatirNesnesi.iOrderNo = Gorev.SiraNo.ToString();
                    SatirNesnesi.sTask = Gorev.Ad;
                    SatirNesnesi.sStart = "";
                    SatirNesnesi.sEnd = "";
                    SatirNesnesi.dStartTime = DateTime.MinValue;
                    SatirNesnesi.dEndTime = DateTime.MinValue;
                    SatirNesnesi.tAlarmTriggered = Gorev.Bitti;
                    SatirNesnesi.tLunchBreak = false;
                    SatirNesnesi.iDuration = string.Format(new System.Globalization.CultureInfo(HelperLayer.Aciklama(Ayarlar.ArayuzDil)), "{0:0.00}", Gorev.Sure);
                    SatirNesnesi.tAutomaticDuration = Gorev.GetType() == typeof(OtomatikSureliGorev);
                    GorevSatirlari.Add(SatirNesnesi);
                }
            }
            return GorevSatirlari;
        }

        /// <summary>
        /// Görevleri başlangıç zamanına göre ayarlar. Bu yöntem sadece tüm görevlerin bitirilmiş olması (saatleri sıfırlanmış olması) şartında çalıştırılabilir.
        /// </summary>
        public void GorevleriSifirla()
        {
            // Every task, finished or not, loses both flags before the times are recomputed from
            // scratch.
            foreach (IGorev cGorev in lGorevler)
            {
                cGorev.Bitti = false;
                cGorev.Bildirildi = false;
            }
            // False means the active task's times are recomputed too.
            lGorevler = gorevIsKatmani.SaatleriAyarla(lGorevler, false);
        }

        /// <summary>
        /// Görevlerin saatlerini günün aktif gidişatına göre ayarlar. Eğer kayıt hazır değilse bu satırı çalıştırmayın. true gönderilirse aktif görevin zamanlarını değiştirmeden diğer görevlerin sıralanması sağlanır.
        /// </summary>
        /// <param name="AktifGorevHaric">Eğer başlangıç zamanına dokunulmayacaksa true gönderin. Bu durumda aktif görevin başlangıç zamanı bozulmayacaktır. Hedef ve kaynak aktif görev uyuşmazlıklarında işe yaramaz.</param>
        public void SaatleriAyarla(bool AktifGorevHaric)
        {
            // Overwrites the list with the one the business layer returns.
            lGorevler = gorevIsKatmani.SaatleriAyarla(lGorevler, AktifGorevHaric);
        }

        /// <summary>
        /// Gün içerisinde tamamlanan görevleri kontrol eder. Geriye bildirilmesi gereken yeni tamamlanmış görev olup olmadığı bilgisini döner. Geri kalan görevlerin saatlerini ayarlayarak listeyi günceller.
        /// </summary>
        public bool BitenGorevleriKontrolEt()
        {
            // The returned list is adopted only when a newly finished task is reported. Otherwise
            // the current list stays in place.
            Gorev.BitenGorevKontrolSonucu sonuc = gorevIsKatmani.BitenGorevleriIsaretle(lGorevler);
            if (sonuc.BitenGorevVar)
            {
                lGorevler = sonuc.Gorevler;
            }
            return sonuc.BitenGorevVar;
        }

        /// <summary>
        /// Bitti olarak işaretlenmemiş görevlerden öğle tatili başlamamışsa ve öğle tatili aktif bir görevin üstüne denk geliyorsa true döner.
        /// </summary>
        public bool OgleTatiliBasladi()
        {
            return gorevIsKatmani.OgleTatiliBasladi();
        }

        /// <summary>
        /// Görevi günceller.
        /// </summary>
        /// <param name="SiraNo">Güncellenecek görevin sıra numarası</param>
        /// <param name="Ad">Yeni görev adı</param>
        /// <param name="Sure">Yeni görev süresi</param>
        public void Guncelle(int SiraNo, string Ad, decimal Sure)
        {
            // Ad must not be null: & evaluates every operand, so Ad.Length is read even when the
            // number check fails. The range 1..Count assumes numbers run from 1 without gaps.
            // Invalid input is ignored without notice.
            if (SiraNo > 0 & SiraNo <= lGorevler.Count & Ad.Length > 0 & Sure >= 0)
            {
                lGorevler = gorevIsKatmani.Guncelle(lGorevler, SiraNo, Ad, Sure);
            }
        }
        /// <summary>
        /// Görevin yerini değiştirir. Bu işlemden sonra saatlerin ayarlanması otomatik olarak yapılacaktır.
        /// </summary>
        /// <param name="KaynakSiraNo">Hareket edecek görev</param>
        /// <param name="HedefSiraNo">Kaynak görevin geçeceği yerin bulunduğu görev</param>
        public bool GorevinYeriniDegistir(int KaynakSiraNo, int HedefSiraNo)
        {
            // Zero for either side means no selection. In that case nothing moves and false is
            // returned.
            if (KaynakSiraNo == 0 | HedefSiraNo == 0)
            {
                return false;
            }
            // Both tasks must exist before the business layer is asked to move anything. Otherwise
            // the list is left unchanged and false is returned.
            IGorev hedef = Oku(HedefSiraNo);
            if (hedef == null)
            {
                return false;
            }
            IGorev kaynak = Oku(KaynakSiraNo);
            if (kaynak == null)
            {
                return false;
            }
            lGorevler = gorevIsKatmani.GorevinYeriniDegistir(lGorevler, KaynakSiraNo, HedefSiraNo);
            // The active task is read from the list after the move.
            IGorev AktifGorev = AktifGoreviAl();
            if (AktifGorev != null)
            {
                // When the active task is the one moved or the target, its kept times would not
                // fit its new place, so all times are recomputed. Otherwise its times are
                // preserved.
                if (KaynakSiraNo == AktifGorev.SiraNo | HedefSiraNo == AktifGorev.SiraNo)
                {
                    SaatleriAyarla(false);
                }
                else
                {
                    SaatleriAyarla(true);
                }
            }
            else
            {
                SaatleriAyarla(true);
            }
            return true;
        }

        /// <summary>
        /// Görev sürdürülebilir.
        /// </summary>
        /// <param name="SiraNo">Görevin sıra numarası</param>
        public bool Surdurulebilir(int SiraNo)
        {
            // A number that matches no task, such as a stale selection, gives false.
            return SiraNo > 0 && Oku(SiraNo) != null && Oku(SiraNo).Bitti;
        }

        /// <summary>
        /// Görev durdurulabilir.
        /// </summary>
        /// <param name="SiraNo">Görevin sıra numarası</param>
        public bool Durdurulabilir(int SiraNo)
        {
            // Same rule as Surdurulebilir: an unknown number gives false.
            return SiraNo > 0 && Oku(SiraNo) != null && !Oku(SiraNo).Bitti;
        }

        /// <summary>
        /// Görev silinebilir.
        /// </summary>
        /// <param name="SiraNo">Görevin sıra numarası</param>
        public bool Silinebilir(int SiraNo)
        {
            // Checks only the number and never looks the task up, so any positive number gives
            // true even if no task has it.
            return SiraNo > 0;
        }

        /// <summary>
        /// Görev güncellenebilir.
        /// </summary>
        /// <param name="SiraNo">Görevin sıra numarası</param>
        public bool Guncellenebilir(int SiraNo)
        {
            // Same rule as Silinebilir: a positive number is enough.
            return SiraNo > 0;
        }

        /// <summary>
        /// Aktif görevi döner.
        /// </summary>
        public IGorev AktifGoreviAl()
        {
            // Always looks in the current Gorevler field.
            return gorevIsKatmani.AktifGorev(lGorevler);
        }

        /// <summary>
        /// Bildirim ekranındaki mesajı oluşturur.
        /// </summary>
        public string SimgeMesaji()
        {
            IsKatmani.Ayarlar ayarIsKatmani = new IsKatmani.Ayarlar();
            Ortak.Ayarlar Ayarlar = ayarIsKatmani.Oku();
            // If ArayuzDil matches neither case below, this empty text is returned.
            string sMesaj = "";
            IGorev oAktifGorev = AktifGoreviAl();
            // Only the start and end are filled. The name and length stay unset, since KalanSure
            // receives just the break range.
            OgleTatili oOgleTatili = new OgleTatili();
            oOgleTatili.Baslangic = Ayarlar.TatilBaslangic;
            oOgleTatili.Bitis = Ayarlar.TatilBitis;

            switch (Ayarlar.ArayuzDil)
            {
                case Ortak.Ayarlar.Dil.English:
                    sMesaj = "No Active Task";
                    if (oAktifGorev != null)
                    {
                        // The remaining minutes use two decimals with a dot. For example, 12.5
                        // minutes left on a task named Report gives "Active Task: Report, 12.50
                        // minute(s) left".
                        sMesaj = "Active Task: " + oAktifGorev.Ad + ", " + string.Format(new System.Globalization.CultureInfo("EN-US"), "{0:0.00}", oAktifGorev.KalanSure(oOgleTatili)) + " minute(s) left";
                    }
                    break;
                case Ortak.Ayarlar.Dil.Turkce:
                    sMesaj = "Aktif Görev Yok";
                    if (oAktifGorev != null)
                    {
                        // The TR-TR culture uses a comma, so the same 12.5 minutes appears as
                        // "12,50 dakika kaldı".
                        sMesaj = "Aktif Görev: " + oAktifGorev.Ad + ", " + string.Format(new System.Globalization.CultureInfo("TR-TR"), "{0:0.00}", oAktifGorev.KalanSure(oOgleTatili)) + " dakika kaldı";
                    }
                    break;
            }
            return sMesaj;
        }

        /// <summary>
        /// Görevlerin sıra numaralarını düzenler.
        /// </summary>
        /// <param name="Gorevler">Görev listesi</param>
        public List<IGorev> SiraNumaralariniDuzenle(List<IGorev> Gorevler)
        {
            // Returns the result for the list passed in. The Gorevler field is not updated here.
            return gorevIsKatmani.GorevleriSirala(Gorevler);
        }
        #endregion
    }
}
