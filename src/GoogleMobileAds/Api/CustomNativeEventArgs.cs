/*
 * Event data carrying the custom native template ad that an event concerns.
 */
using System;
using UnityEngine;

namespace GoogleMobileAds.Api {
    public class CustomNativeEventArgs : EventArgs {

        public CustomNativeTemplateAd nativeAd {
            get;
            set;
        }
    }
}
