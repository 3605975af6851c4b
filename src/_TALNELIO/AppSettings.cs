/*
 * Holds two application preferences, the time of the last update check and whether update checks
 * run automatically, in a serializable object whose properties read and write private fields.
 */
using System;

namespace _TALNELIO {
    [Serializable]
    public class AppSettings {
        /// <summary>
        /// Stays at DateTime.MinValue until a check time is assigned.
        /// </summary>
        private DateTime dtLastUpdateCheck = DateTime.MinValue;
        public DateTime LastUpdateCheck {
            get {
                return dtLastUpdateCheck;
            }
            set {
                dtLastUpdateCheck = value;
            }
        }
        /// <summary>
        /// Automatic checking is off until set to true.
        /// </summary>
        private bool fAutomaticallyUpdateCheck = false;
        public bool AutomaticallyUpdateCheck {
            get {
                return fAutomaticallyUpdateCheck;
            }
            set {
                fAutomaticallyUpdateCheck = value;
            }
        }
    }
}
