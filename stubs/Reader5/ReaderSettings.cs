// Stand-in for Reader5.ReaderSettings (settings of the meter search of the meter reader library): which meters the
// window looks for and how. The meter models are the names the program uses.
using System.Collections.Generic;

namespace Reader5
{
    public class ReaderSettings
    {
        public enum MeterModel
        {
            MPI530,
            MPI540,
            MPI502,
            MRU200,
            MRU201,
            MRU101,
            A1450eB2,
            A1014,
            MEG002,
            MIC005,
            MEG003,
            ML03
        }

        public enum DetectionType
        {
            Automatic,
            SearchByMeterModel,
            SearchKnownList
        }

        public enum MeterGroup
        {
            BadaniInstalacji
        }

        public DetectionType SearchType { get; set; } = DetectionType.Automatic;
        public List<MeterGroup> SearchGroup { get; set; } = new List<MeterGroup>();
        public List<MeterModel> SearchList { get; set; } = new List<MeterModel>();

        /// <summary>
        /// Text of what is looked for: the models of the list or the groups.
        /// </summary>
        public override string ToString()
        {
            return SearchType == DetectionType.SearchByMeterModel ? string.Join(", ", SearchGroup) : string.Join(", ", SearchList);
        }
    }
}
