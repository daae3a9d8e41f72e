/*
 * Plain data holders for reporting: a test-result summary, per-satellite values with a reset
 * method, and a TTFF record whose properties the TTFF, time, frequency and aiding-flag report
 * fields copy from. None of them validates the values assigned to it.
 */
using SolraRel.Analysis;

namespace SolraRel.Reporting
{
	/// <summary>
	/// Public mutable fields with no checks. The status starts as UNKNOWN, paths and text start
	/// empty, and ErrorsCount and rtRaiseCnt start at 0.
	/// </summary>
	public class HighLevelTestStatus
	{
        public int ErrorsCount;
		public eTestStatus passFail = eTestStatus.UNKNOWN;
		public string shortComments = string.Empty;
		public string detailReportPath = string.Empty;
		public string rawDataPath = string.Empty;
        public string configDataPath = string.Empty;
		public string swVersion = string.Empty;
        public string rtRaiseFileSubPath = string.Empty;
        public int rtRaiseCnt = 0;
	}

    public class SVInfo
    {
        public int SVID;
        public int State;
        public double AvgCNO;
        public double Elv;
        public double Azmth;

        /// <summary>
        /// Sets all five fields to 0, so one instance can be reused between satellites without
        /// creating a new one.
        /// </summary>
        public void Init()
        {
            SVID = 0;
            AvgCNO = 0;
            Elv = 0;
            Azmth = 0;
            State = 0;
        }
    }

    /// <summary>
    /// Every TTFF time starts at -9999 and every time or frequency text starts at "-9999" until
    /// assigned. The properties are plain pass-throughs that accept any value, and the report
    /// fields copy them raw.
    /// </summary>
    public class TTFFDataClass
    {
        public double TTFF_TOW;
        private double _ttffReset = -9999;
        private double _ttffAided = -9999;
        private double _ttffFirstNav = -9999;
        private double _ttffSolraRel = -9999;
        private double _ttffSolraRelDR = -9999;
        private double _ttffBDS = -9999;
        private double _ttffReport = -9999;
        private double _ttffReportDR = -9999;
        private string _ttffLogTime = "";
        /// <summary>
        /// These are strings, not numbers, because the matching report fields are
        /// StringReportField. The placeholder is therefore the text "-9999", and the aiding flags
        /// start as "0".
        /// </summary>
        private string _tUncer = "-9999";
        private string _fUncer = "-9999";
        private string _tErr = "-9999";
        private string _fErr = "-9999";
        private string _aidingFlags = "0";

        /// <summary>
        /// Repeats the field initialisers. _ttffSolraRelDR and _ttffReportDR are not reset here,
        /// but they already hold -9999 from their initialisers.
        /// </summary>
        public TTFFDataClass()
        {
            _ttffReset = -9999;
            _ttffAided = -9999;
            _ttffFirstNav = -9999;
            _ttffSolraRel = -9999;
            _ttffReport = -9999;
            _ttffLogTime = "";
            // TTFF_TOW has no field initializer, so this line is what gives it -9999 rather than
            // 0.
            TTFF_TOW = -9999;
            _tUncer = "-9999";
            _fUncer = "-9999";
            _tErr = "-9999";
            _fErr = "-9999";
            _ttffBDS = -9999;
            _aidingFlags = "0";
        }

        public double TTFFBDS
        {
            get
            {
                return _ttffBDS;
            }
            set
            {
                _ttffBDS = value;
            }
        }
        public double TTFFSolraRel
        {
            get
            {
                return _ttffSolraRel;
            }
            set
            {
                _ttffSolraRel = value;
            }
        }
        public double TTFFSolraRelDR
        {
            get
            {
                return _ttffSolraRelDR;
            }
            set
            {
                _ttffSolraRelDR = value;
            }
        }
        public double TTFFReport
        {
            get
            {
                return _ttffReport;
            }
            set
            {
                _ttffReport = value;
            }
        }
        public double TTFFReportDR
        {
            get
            {
                return _ttffReportDR;
            }
            set
            {
                _ttffReportDR = value;
            }
        }
        public double TTFFReset
        {
            get
            {
                return _ttffReset;
            }
            set
            {
                _ttffReset = value;
            }
        }
        public double TTFFAided
        {
            get
            {
                return _ttffAided;
            }
            set
            {
                _ttffAided = value;
            }
        }
        public double TTFFFirstNav
        {
            get
            {
                return _ttffFirstNav;
            }
            set
            {
                _ttffFirstNav = value;
            }
        }

        public string TimeUncer
        {
            get
            {
                return _tUncer;
            }
            set
            {
                _tUncer = value;
            }
        }
        public string FreqUncer
        {
            get
            {
                return _fUncer;
            }
            set
            {
                _fUncer= value;
            }
        }
        public string TimeErr
        {
            get
            {
                return _tErr;
            }
            set
            {
                _tErr = value;
            }
        }
        public string FreqErr
        {
            get
            {
                return _fErr;
            }
            set
            {
                _fErr = value;
            }
        }
        /// <summary>
        /// Read as text by AidingFlagsReportField, so whatever string is stored here appears in the
        /// report as is.
        /// </summary>
        public string AidingFlags
        {
            get
            {
                return _aidingFlags;
            }
            set
            {
                _aidingFlags = value;
            }
        }

        public string TTFFLogTime
        {
            get
            {
                return _ttffLogTime;
            }
            set
            {
                _ttffLogTime = value;
            }
        }
		
	}
}
