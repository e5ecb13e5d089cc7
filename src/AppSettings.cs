/*
 * Plain settings bag; through BaseConfig its shared instance comes from AppSettings.json, and any
 * property missing there keeps the default below.
 */
namespace Obsalin
{
    /// <summary>The settings of a run; a new one holds the defaults. Intervals are in seconds.</summary>
    public class AppSettings : BaseConfig<AppSettings>
    {
        public string Username { get; set; } = "";
        public string Password { get; set; } = "";
        /// <summary>
        /// Same text as the first entry of the dialog's phone format list.
        /// </summary>
        public string PhoneFormat { get; set; } = "010-1234-5678";
        public string FilterPhoneInitial { get; set; } = "";
        public bool IsSaveOnlyHasPhone { get; set; } = false;
        /// <summary>
        /// Each delay is a Min/Max pair, such as 3 to 6 for list pages.
        /// </summary>
        public int IntervalListMin { get; set; } = 3;
        public int IntervalListMax { get; set; } = 6;
        public int IntervalNextPageMin { get; set; } = 2;
        public int IntervalNextPageMax { get; set; } = 4;
        public int IntervalDetailMin { get; set; } = 1;
        public int IntervalDetailMax { get; set; } = 3;
        public string FilterUrls { get; set; } = "";
    }
}
