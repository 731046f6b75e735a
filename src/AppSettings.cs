/*
 * Holds a set of user-adjustable settings: a phone format, a phone-initial filter, a username and
 * password, a boolean flag, three Min/Max integer pairs for list, next-page and detail intervals,
 * and a URL filter string. Each value sits in a private field behind a plain get/set property with
 * no validation or side effects. The constructor assigns every field a default, so a new instance
 * is usable without further setup.
 */
using System.Diagnostics;

namespace Obsalin
{
    public class AppSettings
    {
        /// <summary>
        /// DebuggerBrowsable with Never hides each backing field from debugger variable windows, so
        /// each value appears once, through its matching property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string phoneFormat;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string filterPhoneInitial;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string username;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string password;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isSaveOnlyHasPhone;

        /// <summary>
        /// The interval fields come in Min/Max pairs, and nothing here checks that Min stays at or
        /// below Max, so any code setting one side must keep the pair ordered itself.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int intervalListMin;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int intervalListMax;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int intervalNextPageMin;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int intervalNextPageMax;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int intervalDetailMin;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int intervalDetailMax;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string filterUrls;

        /// <summary>
        /// Every property below is a pass-through: the getter returns its field and the setter
        /// stores the value as given, including null, with no change notification.
        /// </summary>
        public string PhoneFormat
        {
            get
            {
                return phoneFormat;
            }
            set
            {
                this.phoneFormat = value;
            }
        }

        public string FilterPhoneInitial
        {
            get
            {
                return filterPhoneInitial;
            }
            set
            {
                this.filterPhoneInitial = value;
            }
        }

        public string Username
        {
            get
            {
                return username;
            }
            set
            {
                this.username = value;
            }
        }

        public string Password
        {
            get
            {
                return password;
            }
            set
            {
                this.password = value;
            }
        }

        public bool IsSaveOnlyHasPhone
        {
            get
            {
                return isSaveOnlyHasPhone;
            }
            set
            {
                this.isSaveOnlyHasPhone = value;
            }
        }

        public int IntervalListMin
        {
            get
            {
                return intervalListMin;
            }
            set
            {
                this.intervalListMin = value;
            }
        }

        public int IntervalListMax
        {
            get
            {
                return intervalListMax;
            }
            set
            {
                this.intervalListMax = value;
            }
        }

        public int IntervalNextPageMin
        {
            get
            {
                return intervalNextPageMin;
            }
            set
            {
                this.intervalNextPageMin = value;
            }
        }

        public int IntervalNextPageMax
        {
            get
            {
                return intervalNextPageMax;
            }
            set
            {
                this.intervalNextPageMax = value;
            }
        }

        public int IntervalDetailMin
        {
            get
            {
                return intervalDetailMin;
            }
            set
            {
                this.intervalDetailMin = value;
            }
        }

        public int IntervalDetailMax
        {
            get
            {
                return intervalDetailMax;
            }
            set
            {
                this.intervalDetailMax = value;
            }
        }

        public string FilterUrls
        {
            get
            {
                return filterUrls;
            }
            set
            {
                this.filterUrls = value;
            }
        }

        /// <summary>
        /// Defaults are assigned through the properties rather than the fields, which has the same
        /// effect because the setters only store the value.
        /// </summary>
        public AppSettings()
        {
            // Credentials start as empty strings rather than null, so reading them before any
            // assignment yields a usable string.
            Username = "";
            Password = "";
            // The phone format and phone-initial filter defaults are the return values of
            // Module1.SERT called with the given string and integer, not the literals themselves.
            PhoneFormat = Module1.SERT("", 119560870);
            FilterPhoneInitial = Module1.SERT("唓", 2022855979);
            IsSaveOnlyHasPhone = false;
            // Each interval pair defaults to 1 and 5, so every Min starts below its Max, and all
            // three pairs begin with the same range.
            IntervalListMin = 1;
            IntervalListMax = 5;
            IntervalNextPageMin = 1;
            IntervalNextPageMax = 5;
            IntervalDetailMin = 1;
            IntervalDetailMax = 5;
            // The URL filter default is likewise the return value of Module1.SERT, called with one
            // long string and an integer.
            FilterUrls = Module1.SERT("၍၎၂ခ၁ၝဂ။၎ၛ၎ခ၁၊ၛၓ၌ၝ၆ၛ၊၀ခ၌၀၂ၓ။၀ၚ၍၃၊၌၃၆၌၄ခ၁၊ၛၓ၉၎၌၊၍၀၀၄ခ၁၊ၛၓ၉၌၈ဂ၎ၟ၆ခ၊ၗၟ၀၁၊၎ခ၌၀၂ၓ၈၀၀၈၃၊ဂ၎၁၎၃ၖၛ၆၌ၜခ၌၀၂ၓ၈၀၀၈၃၊၎။ၜ၊ၝၙ၆၌၊ၜခ၌၀၂ၓ၈၀၀၈၃၊ၜၖ၁။၆၌၎ၛ၆၀၁ခ၌၀၂ၓ၈၀၀၈၃၊ၚၜ၊ၝ၌၀၁ၛ၊၁ၛခ၌၀၂ၓ၈ၜၛ၎ၛ၆၌ခ၌၀၂ၓ၂၈၆။ခ၌၀၂ၓၛ၆၄ၛ၀၄ခ၌၀၂ၓၛၝ၎၌၄၆၁၈ခ၀၃ၗဂၜၛခ၌၀၂ၓၘၕၝ၄ၛခ၌၀၂ၓ၈၀ခ၊ၝ၀ဂ၎။ၙ၊ၝၛ၆ၜ၆၁၈ခ၌၀၂ၓ၈၀ခ၊ၝ၀ဂ၎။ၙ၊ၝၛ၆ၜ၆၁၈ခ၌၀၂က၊၎၌ၛၝ၃ခ၈၀ၓ၆ခ၍၁၈ၟၝ၂ခ၌၀၂ၓ၍၀၁၈၎၌၎၂ၜခ၌၀၂ၓၜၛ၎ၛ၆၌ခ၊၎၍၆။ၜခ၌၀၂", 545984559);
        }
    }
}
