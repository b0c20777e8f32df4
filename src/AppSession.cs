/*
 * A plain state holder: the constructor fills every field with a start value, and callers then
 * read and write the public properties directly while a session runs. SetData swaps in new result
 * and log lists together and stamps the time. The properties give out and take list references as
 * they are, so every holder of this session shares the same lists. No member checks for null or
 * locks anything.
 */
using System;
using System.Collections.Generic;
namespace Obsalin
{
    public class AppSession
    {
        /// <summary>The LastProcess that ReadyCrawling writes: a session stopped there resumes in the detail step.</summary>
        public static readonly string DetailStep = global::Module1.SERT("丰并串丨串\u4f2d丬仱丱", 2052343073);
        /// <summary>Separates the entries of Cfg.FilterUrls.</summary>
        public const string FilterUrlSeparator = ";";
        private string code;
        private string name;
        private string lastProcess;
        private string searchKeyword;
        private string category;
        private int targetLimit;
        private bool isDebug;
        private bool isLoadImage;
        private int page;
        private int scrollKe;
        private bool isProcessing;
        private bool isStopScroll;
        private AppSettings cfg;
        private List<LeadTarget> targets;
        private List<Lead> results;
        private List<Log> logs;
        private List<string> listIds;
        private List<string> listIdsStr;
        private int jmlInsert;
        private int jmlUpdate;
        private int jmlIgnored;
        private DateTime lastUpdate;
        /// <summary>
        /// Every property is a bare get/set pair with no checks, so a caller can set any value,
        /// including null for a list or a negative count.
        /// </summary>
        public string Code { get => code; set => code = value; }
        public string Name { get => name; set => name = value; }
        public string LastProcess { get => lastProcess; set => lastProcess = value; }
        public string SearchKeyword { get => searchKeyword; set => searchKeyword = value; }
        public string Category { get => category; set => category = value; }
        public int TargetLimit { get => targetLimit; set => targetLimit = value; }
        public bool IsDebug { get => isDebug; set => isDebug = value; }
        public bool IsLoadImage { get => isLoadImage; set => isLoadImage = value; }
        public int Page { get => page; set => page = value; }
        public int ScrollKe { get => scrollKe; set => scrollKe = value; }
        public bool IsProcessing { get => isProcessing; set => isProcessing = value; }
        public bool IsStopScroll { get => isStopScroll; set => isStopScroll = value; }
        public AppSettings Cfg { get => cfg; set => cfg = value; }
        public List<LeadTarget> Targets { get => targets; set => targets = value; }
        public List<Lead> Results { get => results; set => results = value; }
        public List<Log> Logs { get => logs; set => logs = value; }
        public List<string> ListIds { get => listIds; set => listIds = value; }
        public List<string> ListIdsStr { get => listIdsStr; set => listIdsStr = value; }
        public int JmlInsert { get => jmlInsert; set => jmlInsert = value; }
        public int JmlUpdate { get => jmlUpdate; set => jmlUpdate = value; }
        public int JmlIgnored { get => jmlIgnored; set => jmlIgnored = value; }
        public DateTime LastUpdate { get => lastUpdate; set => lastUpdate = value; }
        /// <summary>
        /// Every list starts empty and not null, so callers can add to them at once. The three
        /// counts start at zero, and Page and ScrollKe start at 1. The cfg argument is kept as the
        /// same reference, not copied.
        /// </summary>
        public AppSession(string code, string name, AppSettings cfg)
        {
            this.Code = code;
            this.Name = name;
            this.LastProcess = "";
            this.SearchKeyword = "";
            this.Category = "";
            // The target limit is 10 until a caller sets TargetLimit.
            this.TargetLimit = 10;
            this.IsDebug = false;
            this.IsLoadImage = false;
            this.Page = 1;
            this.ScrollKe = 1;
            this.IsProcessing = false;
            this.IsStopScroll = false;
            this.Cfg = cfg;
            this.Targets = new List<LeadTarget>();
            this.Results = new List<Lead>();
            this.Logs = new List<Log>();
            this.ListIds = new List<string>();
            this.ListIdsStr = new List<string>();
            this.JmlInsert = 0;
            this.JmlUpdate = 0;
            this.JmlIgnored = 0;
            // LastUpdate holds UTC time, here and in SetData, so compare it against
            // DateTime.UtcNow, not local time.
            this.LastUpdate = DateTime.UtcNow;
        }
        /// <summary>
        /// SetData keeps the caller's lists themselves, not copies, so later changes through those
        /// references show up here. Null is stored as given. Other state, such as Targets, the id
        /// lists and the counts, stays as it was.
        /// </summary>
        public void SetData(List<Lead> results, List<Log> logs)
        {
            this.Results = results;
            this.Logs = logs;
            this.LastUpdate = DateTime.UtcNow;
        }
    }
}
