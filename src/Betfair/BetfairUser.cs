/*
 * Holds a Betfair account's login, currency, balances and status counters as an object a UI can
 * bind to, with every notifying setter going through one shared helper. Username and the three
 * integer counters notify under their own names, and only when the value changes. The four balance
 * setters notify on every set, under the name of the matching formatted Text property. Password
 * and Currency never raise a notification.
 */
using System.ComponentModel;

namespace CALTADEX.WindowsApp.Betfair {
    public class BetfairUser : INotifyPropertyChanged {
        string username;
        string password;
        string currency;
        double available;
        double exposure;
        double availableAUS;
        double exposureAUS;

        int apis;
        int oddsPing;
        int betsPing;

        /// <summary>
        /// Only the credentials and currency come from the caller. Every balance and counter starts
        /// at zero, so the Text properties show a zero amount in the current culture's currency
        /// format until the first update.
        /// </summary>
        public BetfairUser(string username, string password, string currency) {
            this.username = username;
            this.password = password;
            this.currency = currency;

            available = 0;
            exposure = 0;
            availableAUS = 0;
            exposureAUS = 0;
            apis = 0;
            oddsPing = 0;
            betsPing = 0;
        }

        public string Username {
            set {
                if (username != value) {
                    username = value;
                    OnPropertyChanged("Username");
                }
            }
            get {
                return username;
            }
        }

        public string Password {
            set {
                // The password is stored as given, with no change check and no notification, so
                // anything bound to it is not told of updates.
                password = value;
            }
            get {
                return password;
            }
        }

        /// <summary>
        /// Currency is fixed at construction because it has no setter. The Text properties do not
        /// use it; they format with the current culture instead.
        /// </summary>
        public string Currency {
            get {
                return currency;
            }
        }

        public double Available {
            set {
                available = value;
                // Notifies under AvailableText rather than Available, so listeners bound to the
                // formatted string refresh. There is no equality check, so this fires on every
                // assignment, even of the same value.
                OnPropertyChanged("AvailableText");
            }
            get {
                return available;
            }
        }

        public string AvailableText {
            get {
                // Formats with the current culture's currency pattern whatever Currency holds:
                // 1234.5 becomes "$1,234.50" under an en-US culture.
                return available.ToString("C");
            }
        }

        public double Exposure {
            set {
                exposure = value;
                // Follows the same pattern as Available: the notification names ExposureText and
                // fires on each set.
                OnPropertyChanged("ExposureText");
            }
            get {
                return exposure;
            }
        }

        public string ExposureText {
            get {
                return exposure.ToString("C");
            }
        }

        public double AvailableAUS
        {
            set
            {
                availableAUS = value;
                // The AUS pair mirrors Available and Exposure, with its own fields and its own
                // Text names in the notifications.
                OnPropertyChanged("AvailableAUSText");
            }
            get
            {
                return availableAUS;
            }
        }

        public string AvailableAUSText
        {
            get
            {
                return availableAUS.ToString("C");
            }
        }

        public double ExposureAUS
        {
            set
            {
                exposureAUS = value;
                OnPropertyChanged("ExposureAUSText");
            }
            get
            {
                return exposureAUS;
            }
        }

        public string ExposureAUSText
        {
            get
            {
                return exposureAUS.ToString("C");
            }
        }

        public int APIs {
            set {
                // Comparing first means that setting a repeated value, such as 3 when apis is
                // already 3, raises nothing.
                if (apis != value) {
                    apis = value;
                    OnPropertyChanged("APIs");
                }
            }
            get {
                return apis;
            }
        }

        public int OddsPing {
            set {
                if (oddsPing != value) {
                    oddsPing = value;
                    OnPropertyChanged("OddsPing");
                }
            }
            get {
                return oddsPing;
            }
        }

        public int BetsPing {
            set {
                if (betsPing != value) {
                    betsPing = value;
                    OnPropertyChanged("BetsPing");
                }
            }
            get {
                return betsPing;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Every notifying setter calls this helper, and the sender is always this instance. The
        /// null check skips raising the event when no handler is attached.
        /// </summary>
        private void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
