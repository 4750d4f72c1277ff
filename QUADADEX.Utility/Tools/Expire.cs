/*
 * Decides whether a 40-day period has run out. The start of that period is a marker kept in the
 * default value of a fixed key under HKEY_CLASSES_ROOT. On first use the key is created and given
 * a GUID-shaped string with the current two-digit month, day and year at fixed positions. Later
 * calls read those digits back, rebuild the start date and report expiry once more than 40 days
 * have passed.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace QUADADEX.Utility.Tools
{
    class Expire
    {
        private Boolean IsExpired()
        {
            RegistryKey myKey = Registry.ClassesRoot.OpenSubKey("CLSID\\{ED6227D7-889F-483E-AEF4-C090D24BFEE1}\\TypeLib");
            if (myKey != null && myKey.GetValue("") != null && myKey.GetValue("").ToString().Length > 0)
            {
                DateTime baseDate;
                string getString = myKey.GetValue("").ToString();
                // The offsets match the string built below. The month follows the 3-character
                // prefix at index 3, the day sits at index 11 and the year at index 33, each two
                // digits long.
                string getMonth = getString.Substring(3, 2);
                string getDay = getString.Substring(11, 2);
                string getYear = getString.Substring(33, 2);
                try
                {
                    // The year is taken as 2000 plus the two digits. Digits that do not form a
                    // valid date count as expired.
                    baseDate = new DateTime(Convert.ToInt32(2000 + Convert.ToInt32(getYear)), Convert.ToInt32(getMonth), Convert.ToInt32(getDay));
                }
                catch
                {
                    return true;
                }
                // Expired only when strictly more than 40 days separate today from the stored
                // date, so a start 40 days ago still passes and 41 days does not.
                return ((DateTime.Today - baseDate > TimeSpan.FromDays(40)));
            }
            else
            {
                try
                {
                    // Any failure to create or write the key reports expired. A successful first
                    // write reports not expired.
                    myKey = Registry.ClassesRoot.CreateSubKey("CLSID\\{ED6227D7-889F-483E-AEF4-C090D24BFEE1}\\TypeLib");
                    if (myKey != null)
                    {
                        string theDay = DateTime.Now.ToString("dd");
                        string theMonth = DateTime.Now.ToString("MM");
                        string theYear = DateTime.Now.ToString("yy");
                        String getString = "{B9" + theMonth + "B5E1-3" + theDay + "F-47D2-25D6-09E1D4F7" + theYear + "6A}";
                        myKey.SetValue("", getString);
                    }
                }
                catch { return true; }
                return false;
            }
        }
    }
}
