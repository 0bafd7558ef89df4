/*
 * Holds the mutable state of one session: its code and name, search settings, paging positions,
 * status flags, the collected targets, results, logs and id lists, three counters and a UTC
 * timestamp. The constructor fills every property with a starting value, and SetData later swaps
 * in new result and log lists and moves the timestamp forward.
 */
using System;
using System.Collections.Generic;

namespace Obsalin
{
    public class AppSession
    {


        public string Code { get; set; }
        public string Name { get; set; }
        public string LastProcess { get; set; }
        public string SearchKeyword { get; set; }
        public string Category { get; set; }
        public int TargetLimit { get; set; }
        public bool IsDebug { get; set; }
        public bool IsLoadImage { get; set; }
        public int Page { get; set; }
        public int ScrollKe { get; set; }
        public bool IsProcessing { get; set; }
        public bool IsStopScroll { get; set; }
        public AppSettings Cfg { get; set; }
        public List<LeadTarget> Targets { get; set; }
        public List<Lead> Results { get; set; }
        public List<Log> Logs { get; set; }
        public List<string> ListIds { get; set; }
        public List<string> ListIdsStr { get; set; }
        public int JmlInsert { get; set; }
        public int JmlUpdate { get; set; }
        public int JmlIgnored { get; set; }
        public DateTime LastUpdate { get; set; }

        /// <summary>
        /// this session
        /// </summary>
        /// <param name="code"></param>
        /// <param name="name"></param>
        /// <param name="cfg"></param>
        public AppSession(string code, string name, AppSettings cfg)
        {
            this.Code = code;
            this.Name = name;
            this.LastProcess = "";
            this.SearchKeyword = "";
            this.Category = "";
            // Starting values: TargetLimit is 10, Page and ScrollKe count from 1 rather than 0,
            // and every flag starts false.
            this.TargetLimit = 10;
            this.IsDebug = false;
            this.IsLoadImage = false;
            this.Page = 1;
            this.ScrollKe = 1;
            this.IsProcessing = false;
            this.IsStopScroll = false;
            this.Cfg = cfg;
            // Each list starts empty rather than null, so callers can add items to a new session
            // without null checks.
            this.Targets = new List<LeadTarget>();
            this.Results = new List<Lead>();
            this.Logs = new List<Log>();
            this.ListIds = new List<string>();
            this.ListIdsStr = new List<string>();
            this.JmlInsert = 0;
            this.JmlUpdate = 0;
            this.JmlIgnored = 0;
            // LastUpdate is taken in UTC, the same clock SetData uses, so the two times can be
            // compared directly.
            this.LastUpdate = DateTime.UtcNow;
        }

        /// <summary>
        /// set data
        /// </summary>
        /// <param name="results"></param>
        /// <param name="logs"></param>
        public void SetData(List<Lead> results, List<Log> logs)
        {
            // The given lists are stored by reference and replace the old ones. Passing null
            // leaves Results or Logs null.
            this.Results = results;
            this.Logs = logs;
            this.LastUpdate = DateTime.UtcNow;
        }

    }
}
