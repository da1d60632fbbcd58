/*
 * Turns a picked DateTime and a precision code, the strings "0" to "5" for year, month, day, hour,
 * minute and second, into date text. convert builds a month-first boundary string: it cuts off
 * every field below the chosen unit and fills those fields with 00:00:00 or 23:59:59, optionally
 * after moving one unit forward. convertToPattern returns the matching format string, and
 * convertToDate returns a fixed 1 January date of the current year for each code. convertForHeader
 * formats day-first display text. Each method catches its own exceptions, shows them in an error
 * box and returns whatever value it had reached.
 */
using System;
using System.Windows.Forms;

namespace PrivoRio
{
    public class ConvertDateToString
    {
        /// <summary>
        /// Supplies only the caption, getMessage(1), of the error boxes the methods show.
        /// </summary>
        Culture getCulture = new Culture();
        /// <summary>
        /// timeType 0 or 1 gives the start of the period and any other value gives its end. correct
        /// true first moves the date one unit of the chosen precision forward. An unrecognised code
        /// skips the shift and returns the full month-first timestamp.
        /// </summary>
        public string convert(string accurate, DateTime myDateTimePicker, int timeType, bool correct)
        {
            string tmp = "";
            try
            {
                DateTime dx = myDateTimePicker;
                // Example: 2024-02-10 10:00 with accurate "2", correct true and timeType 0 becomes
                // 2024-02-11 and yields "02-11-2024 00:00:00". A step past DateTime.MaxValue
                // throws and lands in the catch below.
                if (correct== true)
                {
                    if (accurate == "0")
                    {
                        dx = myDateTimePicker.AddYears(1);
                    }

                    else if (accurate == "1")
                    {
                        dx = myDateTimePicker.AddMonths(1);
                    }

                    else if (accurate == "2")
                    {
                        dx = myDateTimePicker.AddDays(1);
                    }

                    else if (accurate == "3")
                    {
                        dx = myDateTimePicker.AddHours(1);
                    }

                    else if (accurate == "4")
                    {
                        dx = myDateTimePicker.AddMinutes(1);
                    }

                    else if (accurate == "5")
                    {
                        dx = myDateTimePicker.AddSeconds(1);
                    }
                }

                tmp = dx.ToString("MM-dd-yyyy HH':'mm':'ss");

                // The defaults mark the last second of a unit. timeType 0 and 1 both replace them
                // with midnight, so the two codes give the same output here.
                string hr = " 23";
                string min = ":59";
                string sec = ":59";
                if (timeType == 0)
                {
                    hr = " 00";
                    min = ":00";
                    sec = ":00";
                }
                else if (timeType == 1)
                {
                    hr = " 00";
                    min = ":00";
                    sec = ":00";
                }
                // Gives the day of the month-end string for code "1". For example, February 2024
                // gives 29, so timeType 2 yields "02-29-2024 23:59:59". The day always has two
                // digits because months have 28 to 31 days.
                int tempCurrentMonth = System.DateTime.DaysInMonth(dx.Year, dx.Month);
                if (accurate == "0")
                {
                    // The last day of the year: dx 2024-02-10 with timeType 2 gives
                    // "12-31-2024 23:59:59".
                    tmp = "12-31-" + dx.ToString("yyyy") + hr + min + sec;
                }
                else if (accurate == "1")
                {
                    tmp = dx.ToString("MM") + "-" + tempCurrentMonth + "-" + dx.ToString("yyyy") + hr + min + sec;
                }
                else if (accurate == "2")
                {
                    tmp = dx.ToString("MM-dd-yyyy") + hr + min + sec;
                }
                else if (accurate == "3")
                {
                    // Keeps the hour from dx and pads the rest: 14:37:05 gives "14:00:00" with
                    // timeType 0 and "14:59:59" with timeType 2.
                    tmp = dx.ToString("MM-dd-yyyy HH") + min + sec;
                }
                else if (accurate == "4")
                {
                    tmp = dx.ToString("MM-dd-yyyy HH':'mm") + sec;
                }
                else if (accurate == "5")
                {
                    tmp = dx.ToString("MM-dd-yyyy HH':'mm':'ss");
                }
            }
            catch (Exception ec)
            {
                // After the box is shown, the caller receives tmp as it stood when the exception
                // was thrown, normally empty.
                MessageBox.Show(ec.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return tmp;
        }

        /// <summary>
        /// Returns the format string for a precision code. inverse picks month-first order, as
        /// convert writes it, and is ignored for codes "0" and "1". Unknown codes give an empty
        /// string.
        /// </summary>
        public string convertToPattern(string accurate,Boolean inverse)
        {
            string tmp="";
            try
            {
                if (accurate == "0")
                {
                    tmp = "yyyy";
                    
                }

                else if (accurate == "1")
                {
                    tmp = "MM-yyyy";
                    
                }

                else if (accurate == "2")
                {
                    tmp = "dd-MM-yyyy";
                    if (inverse == true)
                    {
                        tmp = "MM-dd-yyyy";
                    }
                    
                }

                else if (accurate == "3")
                {
                    tmp = "dd-MM-yyyy HH";
                    if (inverse == true)
                    {
                        tmp = "MM-dd-yyyy HH";
                    }
                }

                else if (accurate == "4")
                {
                    tmp = "dd-MM-yyyy HH':'mm";
                    if (inverse == true)
                    {
                        tmp = "MM-dd-yyyy HH':'mm";
                    }
                }

                else if (accurate == "5")
                {
                    tmp = "dd-MM-yyyy HH':'mm':'ss";
                    if (inverse == true)
                    {
                        tmp = "MM-dd-yyyy HH':'mm':'ss";
                    }
                }

                
            }
            catch (Exception ec)
            {
                MessageBox.Show(ec.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return tmp;
        }

        /// <summary>
        /// Every result falls on 1 January of the current year. Codes "3", "4" and "5" set the time
        /// to 01:00:00, 01:01:00 and 01:01:01. All other codes, including unknown ones, give
        /// midnight, which unknown codes get from the value set before the try.
        /// </summary>
        public DateTime convertToDate(string accurate)
        {
            DateTime tempDate;
            DateTime dx;
            dx = System.DateTime.Today;
            tempDate = new DateTime(dx.Year, 1, 1);
            try
            {
                if (accurate == "0")
                {
                    tempDate = new DateTime(System.DateTime.Today.Year, 1, 1);

                }

                else if (accurate == "1")
                {
                    tempDate = new DateTime(System.DateTime.Today.Year, 1, 1);

                }

                else if (accurate == "2")
                {
                    tempDate = new DateTime(System.DateTime.Today.Year, 1, 1);
                }

                else if (accurate == "3")
                {
                    tempDate = new DateTime(System.DateTime.Today.Year, 1, 1, 1, 0, 0);
                }

                else if (accurate == "4")
                {
                    tempDate = new DateTime(System.DateTime.Today.Year, 1, 1, 1, 1, 0);

                }

                else if (accurate == "5")
                {
                    tempDate = new DateTime(System.DateTime.Today.Year, 1, 1, 1, 1, 1);
                }
            }
            catch (Exception ec)
            {
                MessageBox.Show(ec.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return tempDate;
        }

        /// <summary>
        /// Produces day-first display text without the shift or padding that convert applies. No
        /// branch handles "5", so it and any unknown code keep the full dd-MM-yyyy HH:mm:ss text
        /// set first.
        /// </summary>
        public string convertForHeader(string accurate, DateTime myDateTimePicker)
        {
            string tmp = "";
            try
            {
                 tmp = myDateTimePicker.ToString("dd-MM-yyyy HH':'mm':'ss");
                 int tempCurrentMonth = System.DateTime.DaysInMonth(myDateTimePicker.Year, myDateTimePicker.Month);
                if (accurate == "0")
                {
                    tmp = myDateTimePicker.ToString("yyyy");
                }

                else if (accurate == "1")
                {
                    tmp = myDateTimePicker.ToString("MM") + "-" + myDateTimePicker.ToString("yyyy");
                }

                else if (accurate == "2")
                {
                    tmp = myDateTimePicker.ToString("dd-MM-yyyy");
                }

                else if (accurate == "3")
                {
                    tmp = myDateTimePicker.ToString("dd-MM-yyyy HH");
                }

                else if (accurate == "4")
                {
                    tmp = myDateTimePicker.ToString("dd-MM-yyyy HH':'mm");
                }
            }
            catch (Exception ec)
            {
                MessageBox.Show(ec.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return tmp;
        }
    }
}
