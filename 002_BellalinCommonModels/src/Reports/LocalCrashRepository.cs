using System.IO;
using System.Runtime.Serialization;

namespace Bellalin.Common.Models.Reports
{
    /// <summary>
    /// Keeps the crash reports in one file of the data folder, oldest first.
    /// </summary>
    public class LocalCrashRepository : ICrashRepository
    {
        public const string FileName = "CrashReports.xml";

        private readonly string directory;

        public LocalCrashRepository(string directory)
        {
            this.directory = directory;
        }

        /// <summary>
        /// Set for shows, where the machine is looked after by the staff at hand.
        /// </summary>
        public static bool UseExpoOverrides { get; set; }

        public void SaveReport(CrashReport report)
        {
            var serializer = new DataContractSerializer(typeof(CrashReports));
            string path = Path.Combine(this.directory, FileName);

            CrashReports reports = null;
            if (File.Exists(path))
            {
                using (FileStream stream = File.OpenRead(path))
                {
                    reports = (CrashReports)serializer.ReadObject(stream);
                }
            }

            if (reports == null || reports.Reports == null)
            {
                reports = new CrashReports();
            }

            reports.Reports.Add(report);

            Directory.CreateDirectory(this.directory);
            using (FileStream stream = File.Create(path))
            {
                serializer.WriteObject(stream, reports);
            }
        }
    }
}
