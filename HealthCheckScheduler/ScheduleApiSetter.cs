using System;
using HP.ActiveSupportLibrary;

namespace HealthCheckScheduler
{
    /// <summary>
    /// Chooses a random weekly day and hour for the automatic health check so that checks spread
    /// over the week, and passes each to the support agent.
    /// </summary>
    public static class ScheduleApiSetter
    {
        public static void setHealthCheckScheduleFreq(ActiveSupportLibrary api)
        {
            //Set HealthCheck Scheduling Frequency Day Of Week (Random Day)
            try
            {
                string strArandNumber = DayOfWeek.Sunday.ToString();
                Random RandomClass = new Random();
                // The upper bound of Next is exclusive, so this yields 1 to 7, one value for each
                // case below. Every value is matched, so the Sunday default is only kept if the
                // range changes.
                int intRandomNumber = RandomClass.Next(1, 8);

                switch (intRandomNumber)
                {
                    case 1:
                        strArandNumber = DayOfWeek.Sunday.ToString();
                        break;

                    case 2:
                        strArandNumber = DayOfWeek.Monday.ToString();
                        break;

                    case 3:
                        strArandNumber = DayOfWeek.Tuesday.ToString();
                        break;

                    case 4:
                        strArandNumber = DayOfWeek.Wednesday.ToString();
                        break;

                    case 5:
                        strArandNumber = DayOfWeek.Thursday.ToString();
                        break;

                    case 6:
                        strArandNumber = DayOfWeek.Friday.ToString();
                        break;

                    case 7:
                        strArandNumber = DayOfWeek.Saturday.ToString();
                        break;
                }
                
                api.setHCFrequency(strArandNumber);
            }
            catch
            {
                // Any failure above, including from the call to setHCFrequency, ends in a second
                // call with Saturday as the fixed fallback day.
                api.setHCFrequency(DayOfWeek.Saturday.ToString());
            }
        }

        public static void setHealthCheckScheduleTime(ActiveSupportLibrary api)
        {
            //Set HealthCheck Scheduling Time (Random Hour)
            try
            {
                string strArandNumber = "11:00 AM";
                // Each call creates a new Random, which on .NET Framework is seeded from the
                // clock, so calls made close together can produce the same number.
                Random RandomClass = new Random();
                // This yields 9 to 21, which is 13 values, and each one has a case below. The
                // resulting times run from 8:00 AM to 8:00 PM in one-hour steps.
                int intRandomNumber = RandomClass.Next(9, 22);

                switch (intRandomNumber)
                {
                    case 9:
                        strArandNumber = "8:00 AM";
                        break;

                    case 10:
                        strArandNumber = "9:00 AM";
                        break;

                    case 11:
                        strArandNumber = "10:00 AM";
                        break;

                    case 12:
                        strArandNumber = "11:00 AM";
                        break;

                    case 13:
                        strArandNumber = "12:00 PM";
                        break;

                    case 14:
                        strArandNumber = "1:00 PM";
                        break;

                    case 15:
                        strArandNumber = "2:00 PM";
                        break;

                    case 16:
                        strArandNumber = "3:00 PM";
                        break;

                    case 17:
                        strArandNumber = "4:00 PM";
                        break;

                    case 18:
                        strArandNumber = "5:00 PM";
                        break;

                    case 19:
                        strArandNumber = "6:00 PM";
                        break;

                    case 20:
                        strArandNumber = "7:00 PM";
                        break;

                    case 21:
                        strArandNumber = "8:00 PM";
                        break;

                }
                api.setHCTime(strArandNumber);
            }
            catch
            {
                // Any failure falls back to a fixed 4:00 PM time.
                api.setHCTime("4:00 PM");
            }
        }
    }
}
