/*
 * Represents a time of day as hour, minute and second bytes. Setters and the numeric constructors
 * throw ArgumentOutOfRangeException for an hour outside 0–23 or a minute or second outside 0–59.
 * TotalMinutes (decimal, with seconds as a fraction) and TotalSeconds are the figures used for
 * comparing and planning times. Add moves a time forward without wrapping into the next day, and
 * the Text members format it. Now is an instance method that ignores its instance, so callers
 * write new Time().Now().
 */
using System;
using System.Globalization;

namespace SimpleDailyTaskTimer
{
    public class Time
    {
        /// <summary>
        /// The DateTime constructor writes these fields without the range checks, because DateTime
        /// components are already within range.
        /// </summary>
        private byte bHour;
        private byte bMinute;
        private byte bSecond;

        #region Properties
        public byte Hour
        {
            get
            {
                return bHour;
            }
            set
            {
                if (value >= 0 & value < 24)
                {
                    bHour = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException();
                }
            }
        }
        public byte Minute
        {
            get
            {
                return bMinute;
            }
            set
            {
                if (value >= 0 & value < 60)
                {
                    bMinute = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException();
                }
            }
        }
        public byte Second
        {
            get
            {
                return bSecond;
            }
            set
            {
                if (value >= 0 & value < 60)
                {
                    bSecond = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException();
                }
            }
        }
        /// <summary>
        /// Seconds add a fraction: for example, 10:15:30 gives 615.5.
        /// </summary>
        public decimal TotalMinutes
        {
            get 
            {
                return (bHour * 60) + bMinute + (Convert.ToDecimal(bSecond) / 60);
            }
        }
        public int TotalSeconds
        {
            get
            {
                return (bHour * 60 * 60) + (bMinute * 60) + bSecond;
            }
        }
        #endregion Properties

        #region Constructors

        /// <summary>
        /// Leaves all fields at zero, i.e. 00:00:00, which other code treats as an unplaced time.
        /// </summary>
        public Time()
        {
        }
        
        public Time(DateTime DateTime)
        {
            this.bHour = HelperLayer.ToByte(DateTime.Hour);
            this.bMinute = HelperLayer.ToByte(DateTime.Minute);
            this.bSecond = HelperLayer.ToByte(DateTime.Second);
        }
        
        public Time(byte Hour, byte Minute)
        {
            if (Hour >= 0 & Hour < 24 & Minute >= 0 & Minute < 60)
            {
                bHour = Hour;
                bMinute = Minute;
            }
            else
            {
                throw new ArgumentOutOfRangeException();
            }
        }
        
        public Time(byte Hour, byte Minute, byte Second)
        {
            if (Hour >= 0 & Hour < 24 & Minute >= 0 & Minute < 60 & Second >= 0 & Second < 60)
            {
                bHour = Hour;
                bMinute = Minute;
                bSecond = Second;
            }
            else
            {
                throw new ArgumentOutOfRangeException();
            }
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Splits the new minute total back into parts. For example, 10:15:30 plus 20 gives 635.5,
        /// which is 10:35:30. An hour above 23 is held at 23, and minutes or seconds above 59 are
        /// held at 59, so the result stays on the same day.
        /// </summary>
        public Time Add(decimal Minutes)
        {
            decimal dTotalMinutes = this.TotalMinutes + Minutes;
            byte bHour = HelperLayer.ToByte(System.Math.Floor(dTotalMinutes / 60));
            if (bHour > 23)
            {
                bHour = 23;
            }
            byte bMinute = HelperLayer.ToByte(Math.Floor(dTotalMinutes - (bHour * 60)));
            byte bSecond = HelperLayer.ToByte((dTotalMinutes - (bHour * 60) - bMinute) * 60);
            if (bMinute > 59)
            {
                bMinute = 59;
            }
            if (bSecond > 59)
            {
                bSecond = 59;
            }
            return new Time(bHour, bMinute, bSecond);
        }
        /// <summary>
        /// Returns minutes, positive when this time is later. For example, 10:30 minus 09:45 gives
        /// 45.
        /// </summary>
        public decimal Difference(Time Time)
        {
            return this.TotalMinutes - Time.TotalMinutes;
        }
        /// <summary>
        /// Always shows 24-hour HH:mm with zero padding and leaves out seconds.
        /// </summary>
        public string Text
        {
            get
            {
                return bHour.ToString().PadLeft(2, Convert.ToChar("0")) + ":" + bMinute.ToString().PadLeft(2, Convert.ToChar("0")); 
            }
        }
        /// <summary>
        /// Puts this time on today's date and formats it with the standard short-time pattern "t"
        /// of the named culture, so both the layout and the AM/PM style follow the culture.
        /// </summary>
        public string TextWithCulture(string Culture)
        {
            DateTime dtNow = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, bHour, bMinute, bSecond);
            return dtNow.ToString("t", CultureInfo.CreateSpecificCulture(Culture));
        }
        public Time Now()
        {
            DateTime dtNow = DateTime.Now;
            return new Time(HelperLayer.ToByte(dtNow.Hour), HelperLayer.ToByte(dtNow.Minute), HelperLayer.ToByte(dtNow.Second));
        }
        #endregion Methods
    }
}
