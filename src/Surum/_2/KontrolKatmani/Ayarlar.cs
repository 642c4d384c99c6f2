/*
 * Passes reading and saving of settings straight through to a new IsKatmani.Ayarlar created for
 * each call.
 */
using SimpleDailyTaskTimer.Surum._2.IsKatmani;
using SimpleDailyTaskTimer.Surum._2.Ortak;
using SimpleDailyTaskTimer.Surum._2.KontrolKatmani;

namespace SimpleDailyTaskTimer.Surum._2.KontrolKatmani
{
    public class Ayarlar
    {
        public SimpleDailyTaskTimer.Surum._2.Ortak.Ayarlar Oku()
        {
            IsKatmani.Ayarlar ayarlarIsKatmani = new IsKatmani.Ayarlar();
            return ayarlarIsKatmani.Oku();
        }
        public void Kaydet(SimpleDailyTaskTimer.Surum._2.Ortak.Ayarlar Ayarlar)
        {
            IsKatmani.Ayarlar ayarlarIsKatmani = new IsKatmani.Ayarlar();
            ayarlarIsKatmani.Kaydet(Ayarlar);
        }
    }
}
