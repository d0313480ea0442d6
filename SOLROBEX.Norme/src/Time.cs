/*
 * Reads a time of day from text and writes it back as four digits; TryParse reduces the text to
 * one number whose hundreds are the hours and whose last two digits are the minutes.
 */
namespace SOLROBEX.Norme {
    using System;
    using System.Globalization;

    /// <summary>
    /// Une heure de la journée, lue "HH:mm" ou "HHmm", écrite "HHmm".
    /// </summary>
    public struct Time {

        private readonly int hours;
        private readonly int minutes;

        public Time(int hours, int minutes) {
            this.hours = hours;
            this.minutes = minutes;
        }

        public static bool TryParse(string s, out Time time) {
            time = new Time();
            if (string.IsNullOrEmpty(s)) {
                return false;
            }
            string digits = s.Trim().Replace(":", string.Empty).Replace("h", string.Empty);
            int value;
            // NumberStyles.None refuses signs and inner spaces, and three digits allow a one-digit
            // hour: "9:05" becomes 905, so 9 h 05.
            if (digits.Length < 3 || digits.Length > 4 || !int.TryParse(digits, NumberStyles.None, CultureInfo.InvariantCulture, out value)) {
                return false;
            }
            if (value / 100 > 23 || value % 100 > 59) {
                return false;
            }
            time = new Time(value / 100, value % 100);
            return true;
        }

        public override string ToString() {
            // Each part is padded to two digits: Time(9, 5) gives "0905".
            return string.Format(CultureInfo.InvariantCulture, "{0:00}{1:00}", hours, minutes);
        }
    }
}
