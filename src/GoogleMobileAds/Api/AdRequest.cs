/*
 * Collects the targeting for an ad load. The Builder wraps a single AdRequest that each setter
 * changes before returning the builder, so calls can be chained. Build returns that same instance
 * rather than a copy, so calling the builder again after Build still changes the request already
 * returned. Gender, Birthday and ChildDirectedTreatment stay null unless set, which leaves them
 * unspecified.
 */
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Targeting for an ad load, made with its Builder.
    /// </summary>
    public class AdRequest
    {
        public readonly List<string> TestDevices = new List<string>();
        public readonly List<string> Keywords = new List<string>();
        public readonly Dictionary<string, string> Extras = new Dictionary<string, string>();
        public Gender? Gender;
        public DateTime? Birthday;
        public bool? ChildDirectedTreatment;

        public class Builder
        {
            /// <summary>
            /// One request per builder. Every call changes this object.
            /// </summary>
            private AdRequest request = new AdRequest();

            public Builder AddTestDevice(string deviceId)
            {
                // Lists keep duplicates and insertion order.
                request.TestDevices.Add(deviceId);
                return this;
            }

            public Builder AddKeyword(string keyword)
            {
                request.Keywords.Add(keyword);
                return this;
            }

            public Builder SetGender(Gender gender)
            {
                request.Gender = gender;
                return this;
            }

            public Builder SetBirthday(DateTime birthday)
            {
                request.Birthday = birthday;
                return this;
            }

            public Builder TagForChildDirectedTreatment(bool tagForChildDirectedTreatment)
            {
                request.ChildDirectedTreatment = tagForChildDirectedTreatment;
                return this;
            }

            public Builder AddExtra(string key, string value)
            {
                // The indexer overwrites, so for a repeated key the last value wins.
                request.Extras[key] = value;
                return this;
            }

            public AdRequest Build()
            {
                return request;
            }
        }
    }
}
