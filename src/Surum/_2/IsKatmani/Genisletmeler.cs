/*
 * Copies a task into a new object of the same concrete type. Only OgleTatili, OtomatikSureliGorev
 * and SabitSureliGorev are recognized, and the seven shared IGorev fields are copied one by one.
 */
using SimpleDailyTaskTimer.Surum._2.Ortak;
using SimpleDailyTaskTimer;

namespace SimpleDailyTaskTimer.Surum._2.IsKatmani
{
    public static class Genisletmeler
    {
        public static IGorev Kopyala(this IGorev Gorev)
        {
            IGorev KopyalananGorev = null;
            // The checks are separate ifs rather than else-ifs, so if a task matched more than one
            // type, the last match would decide the type of the copy.
            if (Gorev is OgleTatili) KopyalananGorev = new OgleTatili();
            if (Gorev is OtomatikSureliGorev) KopyalananGorev = new OtomatikSureliGorev();
            if (Gorev is SabitSureliGorev) KopyalananGorev = new SabitSureliGorev();
            KopyalananGorev.Ad = Gorev.Ad;
            KopyalananGorev.Baslangic = Gorev.Baslangic;
            KopyalananGorev.Bildirildi = Gorev.Bildirildi;
            KopyalananGorev.Bitis = Gorev.Bitis;
            KopyalananGorev.Bitti = Gorev.Bitti;
            KopyalananGorev.SiraNo = Gorev.SiraNo;
            KopyalananGorev.Sure = Gorev.Sure;
            return KopyalananGorev;
        }
    }
}
