namespace SimpleDailyTaskTimer.Surum._2.Ortak
{
    /// <summary>
    /// Görev arayüzüdür.
    /// </summary>
    public interface IGorev
    {
        /// <summary>
        /// Görev numarasını alır veya atar.
        /// </summary>
        int SiraNo { get; set; }
        /// <summary>
        /// Görev adını alır veya atar.
        /// </summary>
        string Ad { get; set; }
        /// <summary>
        /// Görev başlangıcını alır veya atar.
        /// </summary>
        Time Baslangic { get; set; }
        /// <summary>
        /// Görev bitişini alır veya atar.
        /// </summary>
        Time Bitis { get; set; }
        /// <summary>
        /// Toplam görev süresini alır veya atar. Birimi dakikadır.
        /// </summary>
        decimal Sure { get; set; }
        /// <summary>
        /// Görevin o gün tamamlandığını belirten mantıksal değeri alır veya atar.
        /// </summary>
        bool Bitti { get; set; }
        /// <summary>
        /// Görevin bitim zamanı gelip gelmediğine ilişkin bilgiyi alır veya atar.
        /// </summary>
        bool Bildirildi { get; set; }
        /// <summary>
        /// Görevin bitişini hesaplar.
        /// </summary>
        /// <param name="OgleTatili">Öğle tatili</param>
        void BitisiHesapla(Surum._2.Ortak.OgleTatili OgleTatili);
        /// <summary>
        /// Görevin kalan süresini hesaplar. Birimi dakikadır.
        /// </summary>
        /// <param name="OgleTatili">Öğle tatili</param>
        decimal KalanSure(Surum._2.Ortak.OgleTatili OgleTatili);
    }
}
