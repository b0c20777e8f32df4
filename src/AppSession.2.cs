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

        /// <summary>
        /// The constructor starts Page and ScrollKe at 1, so both count from one.
        /// </summary>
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
        /// Every list starts empty and every counter at zero. cfg is stored as given, without a
        /// null check.
        /// </summary>
        public AppSession(string code, string name, AppSettings cfg)
        {
            Code = code;
            Name = name;
            LastProcess = "";
            SearchKeyword = "";
            Category = "";
            TargetLimit = 10;

            IsDebug = false;
            IsLoadImage = false;
            Page = 1;
            ScrollKe = 1;
 

            IsProcessing = false;
            IsStopScroll = false;
            Cfg = cfg;
            Targets = new List<LeadTarget>();
            Results = new List<Lead>();
            Logs = new List<Log>();
            ListIds =  new List<string>();
            ListIdsStr =  new List<string>();

            JmlInsert = 0;
            JmlUpdate = 0;
            JmlIgnored = 0;

            // Set in UTC, so convert it before showing local time.
            LastUpdate = DateTime.UtcNow;
        }

        /// <summary>
        /// Keeps the caller's lists by reference, not copies, so the caller's later edits show up
        /// here. Neither argument is checked, so either property can become null.
        /// </summary>
        public void SetData(List<Lead> results,List<Log> logs)
        {
            Results = results;
            Logs = logs;
            LastUpdate = DateTime.UtcNow;
        }
    }
}
