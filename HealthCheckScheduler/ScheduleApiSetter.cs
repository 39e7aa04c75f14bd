/*
 * Picks a random day of the week and a random whole hour for a health check schedule, and passes
 * each as text to the given ActiveSupportLibrary object. The two methods are independent. Each
 * draws a number from its own new Random, maps it through a switch to a string, and hands that
 * string to the matching setter. If anything in a try block throws, that method calls the same
 * setter again with a fixed value, Saturday or 4:00 PM.
 */
using System;
using HP.ActiveSupportLibrary;

namespace HealthCheckScheduler
{
    public static class ScheduleApiSetter
    {
        public static void setHealthCheckScheduleFreq(ActiveSupportLibrary api)
        {
            //Set HealthCheck Scheduling Frequency Day Of Week (Random Day)
            try
            {
                string strDay = DayOfWeek.Sunday.ToString();
                Random RandomClass = new Random();
                // The upper bound is exclusive, so the draw is 1 to 7, one value for each case
                // below; for example, 4 gives Wednesday.
                int intRandomNumber = RandomClass.Next(1, 8);

                switch (intRandomNumber)
                {
                    case 1:
                        strDay = DayOfWeek.Sunday.ToString();
                        break;

                    case 2:
                        strDay = DayOfWeek.Monday.ToString();
                        break;

                    case 3:
                        strDay = DayOfWeek.Tuesday.ToString();
                        break;

                    case 4:
                        strDay = DayOfWeek.Wednesday.ToString();
                        break;

                    case 5:
                        strDay = DayOfWeek.Thursday.ToString();
                        break;

                    case 6:
                        strDay = DayOfWeek.Friday.ToString();
                        break;

                    case 7:
                        strDay = DayOfWeek.Saturday.ToString();
                        break;
                }
                
                // The string passed is the DayOfWeek enum name, such as Friday.
                api.setHCFrequency(strDay);
            }
            catch
            {
                // Runs after any exception in the try block, including one thrown by the first
                // setHCFrequency call; an exception from this call is not caught.
                api.setHCFrequency(DayOfWeek.Saturday.ToString());
            }
        }

        public static void setHealthCheckScheduleTime(ActiveSupportLibrary api)
        {
            //Set HealthCheck Scheduling Time (Random Hour)
            try
            {
                string strTime = "11:00 AM";
                Random RandomClass = new Random();
                // Draws 9 to 21 inclusive, thirteen values, each covered by a case below.
                int intRandomNumber = RandomClass.Next(9, 22);

                // Each case gives the hour one less than its number, on a 12-hour clock: 9 gives
                // 8:00 AM, 13 gives 12:00 PM and 21 gives 8:00 PM.
                switch (intRandomNumber)
                {
                    case 9:
                        strTime = "8:00 AM";
                        break;

                    case 10:
                        strTime = "9:00 AM";
                        break;

                    case 11:
                        strTime = "10:00 AM";
                        break;

                    case 12:
                        strTime = "11:00 AM";
                        break;

                    case 13:
                        strTime = "12:00 PM";
                        break;

                    case 14:
                        strTime = "1:00 PM";
                        break;

                    case 15:
                        strTime = "2:00 PM";
                        break;

                    case 16:
                        strTime = "3:00 PM";
                        break;

                    case 17:
                        strTime = "4:00 PM";
                        break;

                    case 18:
                        strTime = "5:00 PM";
                        break;

                    case 19:
                        strTime = "6:00 PM";
                        break;

                    case 20:
                        strTime = "7:00 PM";
                        break;

                    case 21:
                        strTime = "8:00 PM";
                        break;

                }
                api.setHCTime(strTime);
            }
            catch
            {
                // As with the day fallback, this runs after any exception above, and an exception
                // from this call escapes to the caller.
                api.setHCTime("4:00 PM");
            }
        }
    }
}
