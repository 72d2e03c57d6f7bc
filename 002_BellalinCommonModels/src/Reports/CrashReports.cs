/*
 * Data-contract wrapper carrying a list of crash reports; the constructor starts it as an empty
 * list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bellalin.Common.Models.Reports
{
    [DataContract]
    public class CrashReports
    {
		public CrashReports()
        {
            this.Reports = new List<CrashReport>();
        }
		
        [DataMember]
        public List<CrashReport> Reports { get; set; }
    }
}
