using System;
using System.Collections;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Xml;
using SolraRel.Analysis;
using SolraRel.Data;

namespace SolraRel.Reporting
{
    /// <summary>
    /// One navigation fix with its satellites, as the decoders fill it and the reports, plots and
    /// views read it, plus the reference position the errors are measured against. -9999 marks a
    /// value that was not measured.
    /// The named reference locations come from Protocols\ReferenceLocation.xml:
    /// &lt;ReferenceLocations default="name"&gt;&lt;Location name="" lat="" lon="" alt=""/&gt;...
    /// (degrees, metres above the ellipsoid).
    /// </summary>
    public class NavigationAnalysisData
    {
        public const double NOT_MEASURED = -9999;

        private string _refLocationFile;
        private XmlDocument _refLocations;

        // fix
        public bool Valid;
        public bool IsNav;
        public bool IsTrack;
        public bool RxResetAck;
        public double TOW;
        public uint TOWSubmsec;
        public byte TimeAccuracy;
        public ushort GPSWeek;
        public ushort WeekNumber;
        public double Msg4TOW;
        public ushort Msg4Week;
        public int UTCYear;
        public int UTCMonth;
        public int UTCDay;
        public int UTCHour;
        public int UTCMinute;
        // milliseconds
        public int UTCSecond;
        public ushort NavType;
        public ushort NavValid;
        public int AdditionInfo;
        public double MeasLat;
        public double MeasLon;
        public double MeasAlt;
        public double MeasHeading;
        public double Heading;
        public double SpeedOverGround;
        public double MeasSOG;
        public double HDOP;
        public double EstHrzError;
        public double EstVertError;

        // errors against the reference position
        public double Nav2DPositionError;
        public double Nav3DPositionError;
        public double NavVerticalPositionError;

        // the first fix after a reset
        public double FirstFixTOW;
        public double FirstFixMeasLat;
        public double FirstFixMeasLon;
        public double FirstFixMeasAlt;
        public double FirstFix2DPositionError;
        public double FirstFix3DPositionError;
        public double FirstFixVerticalPositionError;
        public double FirstFixHDop;
        public double FirstFixEHPE;

        // satellites
        public int NumSVsInFix;
        public int NumSVsInFix_Msg67;
        public int NumSVsInFix_Glonass;
        public int NumSVsInFix_SBAS;
        public int NumGPSSVsInFix_Msg67;
        public int NumQZSSSVsInFix_Msg67;
        public int NumQZSSSVsInFix_Msg2;
        public int NumGeoBDSSVsInFix;
        public int NumMeoIgsoBDSSVsInFix;
        public int NumGALSVsInFix;
        public int NumGPSSVsInTrack_Msg41;
        public int NumGPSSVsInTrack_Msg67;
        public int NumSVsInTrack_GPS;
        public int NumSVsInTrack_Glonass;
        public int NumSVsInTrack_SBAS;
        public int NumSVsInTrack_BDS;
        public int NumSVsInTrack_GAL;
        public string SVIDUsedInFix;
        public string SVIDUsedInFixGPS;
        public string SVIDUsedInFixGLONASS;
        public string SVIDUsedInFixSBAS;
        public string SVIDUsedInFixBDSGEO;
        public string SVIDUsedInFixQZSS;
        public string SVIDUsedInFixGALILEO;
        // SVInfo by PRN
        public Hashtable SVInfoHash = new Hashtable();

        // signal levels
        public string CNoValueString;
        public string CNoValueStringMsg67;
        public double AvgCNoValue;
        public double AvgCNoValueMsg67;
        public double CnoValues_GPS;
        public double CnoValues_Glonass;
        public double CnoValues_BDS;
        public double CnoValues_GAL;

        public TTFFDataClass TTFFData;

        // reference position
        public string RefLocationName = string.Empty;
        public double RefLat = NOT_MEASURED;
        public double RefLon = NOT_MEASURED;
        public double RefAlt = NOT_MEASURED;

        /// <summary>
        /// The reference locations are read, when first needed, from
        /// Protocols\ReferenceLocation.xml under the installed folder.
        /// </summary>
        public NavigationAnalysisData()
        {
            initialize();
        }

        public NavigationAnalysisData(string refLocationFile)
        {
            _refLocationFile = refLocationFile;
            initialize();
            LoadReferenceLocations();
        }

        public int NumBDSSVsInFix
        {
            get { return NumGeoBDSSVsInFix + NumMeoIgsoBDSSVsInFix; }
        }

        /// <summary>
        /// Position errors are computed only when there is a reference position.
        /// </summary>
        public bool ValidatePosition
        {
            get
            {
                return new PositionInLatLonAlt { latitude = RefLat, longitude = RefLon, altitude = RefAlt }.IsValid();
            }
        }

        /// <summary>
        /// Clears the fix, satellite and signal values for the next fix; the reference position
        /// is kept.
        /// </summary>
        public void initialize()
        {
            Valid = false;
            IsNav = false;
            IsTrack = false;
            RxResetAck = false;
            TOW = 0;
            TOWSubmsec = 0;
            TimeAccuracy = 0;
            GPSWeek = 0;
            WeekNumber = 0;
            Msg4TOW = 0;
            Msg4Week = 0;
            UTCYear = UTCMonth = UTCDay = UTCHour = UTCMinute = UTCSecond = 0;
            NavType = 0;
            NavValid = 0;
            AdditionInfo = 0;
            MeasLat = MeasLon = MeasAlt = 0;
            MeasHeading = Heading = SpeedOverGround = MeasSOG = 0;
            HDOP = 0;
            EstHrzError = EstVertError = 0;
            Nav2DPositionError = Nav3DPositionError = NavVerticalPositionError = NOT_MEASURED;
            FirstFixTOW = FirstFixMeasLat = FirstFixMeasLon = FirstFixMeasAlt = NOT_MEASURED;
            FirstFix2DPositionError = FirstFix3DPositionError = FirstFixVerticalPositionError = NOT_MEASURED;
            FirstFixHDop = FirstFixEHPE = NOT_MEASURED;
            NumSVsInFix = NumSVsInFix_Msg67 = NumSVsInFix_Glonass = NumSVsInFix_SBAS = 0;
            NumGPSSVsInFix_Msg67 = NumQZSSSVsInFix_Msg67 = NumQZSSSVsInFix_Msg2 = 0;
            NumGeoBDSSVsInFix = NumMeoIgsoBDSSVsInFix = NumGALSVsInFix = 0;
            NumGPSSVsInTrack_Msg41 = NumGPSSVsInTrack_Msg67 = 0;
            NumSVsInTrack_GPS = NumSVsInTrack_Glonass = NumSVsInTrack_SBAS = NumSVsInTrack_BDS = NumSVsInTrack_GAL = 0;
            SVIDUsedInFix = SVIDUsedInFixGPS = SVIDUsedInFixGLONASS = SVIDUsedInFixSBAS = string.Empty;
            SVIDUsedInFixBDSGEO = SVIDUsedInFixQZSS = SVIDUsedInFixGALILEO = string.Empty;
            SVInfoHash.Clear();
            // -9999 (not measured): the readers of the analysis window's files take it as a number.
            CNoValueString = "-9999";
            CNoValueStringMsg67 = string.Empty;
            AvgCNoValue = AvgCNoValueMsg67 = 0;
            CnoValues_GPS = CnoValues_Glonass = CnoValues_BDS = CnoValues_GAL = NOT_MEASURED;
            TTFFData = new TTFFDataClass();
        }

        /// <summary>
        /// Fills the fix from a 67,1 line of a .gps file, read through the message library. The
        /// errors are measured against refPosition when it is valid. Throws when the line is not a
        /// 67,1 message.
        /// </summary>
        public void getMsg6701DataFromGpsLine(string line, PositionInLatLonAlt refPosition)
        {
            Msg.BaseMessage msg = Msg.Factory.Instance().CreateFromString(line);
            FixData fix = FixData.CreateFromMessage67_1(msg);
            SatellitesInFixData satellites = SatellitesInFixData.GetDataFromMsg6701(msg);

            Valid = fix.IsValid;
            NavType = fix.SolutionInfo;
            NavValid = fix.navValid;
            TOW = fix.TOW;
            WeekNumber = (ushort)fix.GPSWeek;
            Heading = fix.Heading;
            HDOP = fix.HDOP;
            EstHrzError = fix.EHPE;
            if (!Valid)
            {
                return;
            }
            if (fix.UTCTime.Ticks != 0)
            {
                UTCYear = fix.UTCTime.Year;
                UTCMonth = fix.UTCTime.Month;
                UTCDay = fix.UTCTime.Day;
                UTCHour = fix.UTCTime.Hour;
                UTCMinute = fix.UTCTime.Minute;
                UTCSecond = fix.UTCTime.Second * 1000 + fix.UTCTime.Millisecond;
            }
            MeasLat = fix.MeasPosition.latitude;
            MeasLon = fix.MeasPosition.longitude;
            MeasAlt = fix.MeasPosition.altitude;
            MeasSOG = fix.MeasSOG;
            NumSVsInFix = fix.NumSVsInFix;
            NumGPSSVsInFix_Msg67 = satellites.GpsCount();
            NumSVsInFix_Glonass = satellites.GlonassCount();
            NumSVsInFix_SBAS = satellites.SbasCount();
            NumQZSSSVsInFix_Msg67 = satellites.QzssCount();
            NumGeoBDSSVsInFix = satellites.BdsGeoCount();
            NumMeoIgsoBDSSVsInFix = satellites.BdsIgsoCount() + satellites.BdsMeoCount();
            NumGALSVsInFix = satellites.GalCount();
            SVIDUsedInFix = satellites.GetFreqPrnList(false, ",");

            if (refPosition.IsValid())
            {
                PositionErrorCalc error = fix.CalculateError(refPosition);
                Nav2DPositionError = error.HorizontalError;
                Nav3DPositionError = error.Position3DError;
                NavVerticalPositionError = error.VerticalErrorInMeter;
            }
        }

        /// <summary>
        /// Names of the reference locations in file order.
        /// </summary>
        public ArrayList GetReferenceLocationName()
        {
            ArrayList names = new ArrayList();
            foreach (XmlElement location in GetLocationElements())
            {
                names.Add(location.GetAttribute("name"));
            }
            return names;
        }

        /// <summary>
        /// The named reference location; an unknown name gives the name "Error" and -9999
        /// coordinates.
        /// </summary>
        public PositionInLatLonAlt GetReferencePosition(string name)
        {
            XmlElement location = FindLocation(name);
            if (location == null)
            {
                PositionInLatLonAlt unknown = PositionInLatLonAlt.GetInvalid();
                unknown.name = "Error";
                return unknown;
            }
            PositionInLatLonAlt position = new PositionInLatLonAlt();
            position.name = name;
            position.latitude = Convert.ToDouble(location.GetAttribute("lat"), CultureInfo.InvariantCulture);
            position.longitude = Convert.ToDouble(location.GetAttribute("lon"), CultureInfo.InvariantCulture);
            position.altitude = Convert.ToDouble(location.GetAttribute("alt"), CultureInfo.InvariantCulture);
            return position;
        }

        /// <summary>
        /// Stores the location (adding it when the name is new) as the default one and saves the
        /// file. With updateRefPosition set, it also becomes the reference position of this data.
        /// Throws when a coordinate is not a number.
        /// </summary>
        public void SetDefaultReferencePosition(string name, string lat, string lon, string alt, bool updateRefPosition)
        {
            double dLat = Convert.ToDouble(lat);
            double dLon = Convert.ToDouble(lon);
            double dAlt = Convert.ToDouble(alt);
            LoadReferenceLocations();
            XmlElement location = FindLocation(name);
            if (location == null)
            {
                location = _refLocations.CreateElement("Location");
                location.SetAttribute("name", name);
                _refLocations.DocumentElement.AppendChild(location);
            }
            location.SetAttribute("lat", dLat.ToString("R", CultureInfo.InvariantCulture));
            location.SetAttribute("lon", dLon.ToString("R", CultureInfo.InvariantCulture));
            location.SetAttribute("alt", dAlt.ToString("R", CultureInfo.InvariantCulture));
            _refLocations.DocumentElement.SetAttribute("default", name);
            _refLocations.Save(_refLocationFile);
            RefLocationName = name;
            if (updateRefPosition)
            {
                RefLat = dLat;
                RefLon = dLon;
                RefAlt = dAlt;
            }
        }

        /// <summary>
        /// Reads the location file once. A missing file gives an empty list, and the default name
        /// becomes the current reference location name.
        /// </summary>
        private void LoadReferenceLocations()
        {
            if (_refLocations != null)
            {
                return;
            }
            if (_refLocationFile == null)
            {
                _refLocationFile = ConfigurationManager.AppSettings["InstalledDirectory"] + "\\Protocols\\ReferenceLocation.xml";
            }
            _refLocations = new XmlDocument();
            if (File.Exists(_refLocationFile))
            {
                _refLocations.Load(_refLocationFile);
                RefLocationName = _refLocations.DocumentElement.GetAttribute("default");
            }
            else
            {
                _refLocations.AppendChild(_refLocations.CreateElement("ReferenceLocations"));
            }
        }

        private XmlNodeList GetLocationElements()
        {
            LoadReferenceLocations();
            return _refLocations.DocumentElement.GetElementsByTagName("Location");
        }

        private XmlElement FindLocation(string name)
        {
            foreach (XmlElement location in GetLocationElements())
            {
                if (location.GetAttribute("name") == name)
                {
                    return location;
                }
            }
            return null;
        }
    }
}
