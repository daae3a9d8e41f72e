using System.IO;

namespace SolraRel.Reporting
{
    public partial class TTFFReport : Report
    {
        /// <summary>
        /// The reset report of a folder of decoded logs (*.gps, their header from the _ttff.csv
        /// beside them when there is one): readGPSFile writes one reset CSV per log into
        /// dir\ResetCSV, and Summary_Reset sums that folder up (summary_reset.xml/.html in dir;
        /// TTFFReportV2 writes its summary in the CSV folder). TTFFReportAiding reads the aided
        /// resets (11,128 to 11,128) of the logs.
        /// </summary>
        public void DoReportFromGps()
        {
            string csvDir = Path.Combine(m_Dir, "ResetCSV");
            Directory.CreateDirectory(csvDir);
            foreach (FileInfo gps in new DirectoryInfo(m_Dir).GetFiles("*.gps"))
            {
                readGPSFile(gps.FullName, Path.Combine(csvDir, Path.GetFileNameWithoutExtension(gps.Name) + ".csv"));
            }
            Summary_Reset(m_Dir, csvDir);
        }
    }
}
