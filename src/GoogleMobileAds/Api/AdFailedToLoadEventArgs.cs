/*
 * Event data for a failed ad load, carrying a message string.
 */
using System;
using UnityEngine;


namespace GoogleMobileAds.Api {
    public class AdFailedToLoadEventArgs : EventArgs {

        public string Message {
            get;
            set;
        }
    }
}
