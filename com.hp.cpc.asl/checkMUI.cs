// The user's interface language, which decides the texts the form shows.
using System;
using System.Globalization;

namespace com.hp.cpc.asl
{
    public class checkMUI
    {
        // The name of the user's interface language, e.g. "fr-FR"; throws where there is none.
        public string GetMUILocale()
        {
            string name = CultureInfo.CurrentUICulture.Name;
            if (name == "")
            {
                throw new InvalidOperationException("No user interface language is set.");
            }
            return name;
        }
    }
}
