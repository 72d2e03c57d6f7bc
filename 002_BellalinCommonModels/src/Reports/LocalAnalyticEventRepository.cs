using System.IO;
using System.Runtime.Serialization;

namespace Bellalin.Common.Models.Reports
{
    /// <summary>
    /// Keeps the analytic events in one file of the data folder; each save adds the events of the
    /// run to those already there.
    /// </summary>
    public class LocalAnalyticEventRepository
    {
        public const string FileName = "AnalyticEvents.xml";

        private readonly string directory;

        public LocalAnalyticEventRepository(string directory)
        {
            this.directory = directory;
        }

        public void SaveReports(AnalyticEvents events)
        {
            var serializer = new DataContractSerializer(typeof(AnalyticEvents));
            string path = Path.Combine(this.directory, FileName);

            AnalyticEvents saved = null;
            // With no file yet, saved stays null and a fresh collection is started below. If the
            // file is malformed, ReadObject throws, and this run's events are then not written
            // either.
            if (File.Exists(path))
            {
                using (FileStream stream = File.OpenRead(path))
                {
                    saved = (AnalyticEvents)serializer.ReadObject(stream);
                }
            }

            if (saved == null || saved.Events == null)
            {
                saved = new AnalyticEvents();
            }

            saved.Events.AddRange(events.Events);

            // The folder is created only before writing, because File.Exists above just returns
            // false when the folder is missing.
            Directory.CreateDirectory(this.directory);
            // File.Create truncates, so the whole merged list is written out again on every save.
            using (FileStream stream = File.Create(path))
            {
                serializer.WriteObject(stream, saved);
            }
        }
    }
}
