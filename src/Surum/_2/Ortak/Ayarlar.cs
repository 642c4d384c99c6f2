using System.ComponentModel;
using System.Collections.Specialized;

namespace SimpleDailyTaskTimer.Surum._2.Ortak
{
    /// <summary>
    /// Ayarlara ilişkin özellikleri içerir.
    /// </summary>
    public class Ayarlar
    {
        /// <summary>
        /// Desteklenen diller.
        /// </summary>
        public enum Dil
        {
            /// <summary>
            /// Türkçe
            /// </summary>
            [Description("TR-TR")]
            Turkce = 1,
            /// <summary>
            /// İngilizce
            /// </summary>
            [Description("EN-US")]
            English = 2
        }

        /// <summary>
        /// Mesai başlangıcı
        /// </summary>
        public Time MesaiBaslangic { get; set; }

        /// <summary>
        /// Mesai bitişi
        /// </summary>
        public Time MesaiBitis { get; set; }

        /// <summary>
        /// Tatil başlangıcı
        /// </summary>
        public Time TatilBaslangic { get; set; }

        /// <summary>
        /// Tatil bitişi
        /// </summary>
        public Time TatilBitis { get; set; }

        /// <summary>
        /// Arayüz dili
        /// </summary>
        public Surum._2.Ortak.Ayarlar.Dil ArayuzDil { get; set; }

        /// <summary>
        /// Görevlerin son durumu hatırlansın mı?
        /// </summary>
        public bool GorevleriSakla { get; set; }

        /// <summary>
        /// Tamamlanmış görevler silinsin mi?
        /// </summary>
        public bool BitenleriSil { get; set; }

        /// <summary>
        /// Gün başlangıcı olarak şu an kullanılsın mı?
        /// </summary>
        public bool BaslangicOlarakSuAniKullan { get; set; }

        /// <summary>
        /// Bitirilmemiş görev varken uyarı çalsın mı?
        /// </summary>
        public bool AlarmCal { get; set; }

        /// <summary>
        /// Kayıtlı görevlerin isimlerini alır veya atar.
        /// </summary>
        public StringCollection Gorevler { get; set; }

        /// <summary>
        /// Kayıtlı görevlerin sürelerini alır veya atar.
        /// </summary>
        public StringCollection Sureler { get; set; }
    }
}
