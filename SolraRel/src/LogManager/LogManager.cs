using System;
using System.IO;
using QXDMLib;

namespace LogManagerClassLibrary
{
    /// <summary>
    /// The log file of one receiver link. Text goes to filename; raw bytes go to a file of the
    /// same name with the extension .bin. With IsBin set the log is binary only and text is not
    /// written; with IsGpsandBin set both files are written. A new file starts with a header
    /// naming the program version, the receiver's software version, the receiver and the link.
    /// </summary>
    public class LogManager
    {
        public string filename = string.Empty;
        public string PhysicalConnection = string.Empty;
        public string FirmwareSWVersion = string.Empty;
        public string DUTName = string.Empty;
        public bool IsBin = false;
        public bool IsGpsandBin = false;
        /// <summary>The diagnostic host program's window of a QXDM link.</summary>
        public AutomationWindow QXDMAutoWnd = null;

        private readonly object _lock = new object();
        private StreamWriter _textWriter = null;
        private FileStream _binWriter = null;

        /// <summary>
        /// Opens fileName for logging, closing any file open before. append true goes on at the
        /// end of an existing file without a new header. Returns false if the file can't be opened.
        /// </summary>
        public bool OpenFile(string fileName, bool append = false)
        {
            lock (_lock)
            {
                closeWriters();
                if (string.IsNullOrEmpty(fileName))
                    return false;
                try
                {
                    string dir = Path.GetDirectoryName(fileName);
                    if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                        Directory.CreateDirectory(dir);
                    filename = fileName;
                    if (!IsBin)
                    {
                        bool isNew = !append || !File.Exists(fileName);
                        _textWriter = new StreamWriter(fileName, append);
                        _textWriter.AutoFlush = true;
                        if (isNew)
                            writeHeader();
                    }
                    if (IsBin || IsGpsandBin)
                    {
                        _binWriter = new FileStream(binFileName(fileName), append ? FileMode.Append : FileMode.Create, FileAccess.Write, FileShare.Read);
                    }
                    return true;
                }
                catch (Exception)
                {
                    closeWriters();
                    return false;
                }
            }
        }

        public bool IsFileOpen()
        {
            lock (_lock)
            {
                return _textWriter != null || _binWriter != null;
            }
        }

        /// <summary>Closes the log; filename keeps the name so the file can be reopened.</summary>
        public void CloseFile()
        {
            lock (_lock)
            {
                closeWriters();
            }
        }

        /// <summary>Writes text as it is; does nothing when no log is open.</summary>
        public void Write(string text)
        {
            lock (_lock)
            {
                if (_textWriter != null && text != null)
                    _textWriter.Write(text);
            }
        }

        /// <summary>Writes raw bytes to the binary log; does nothing when none is open.</summary>
        public void Write(byte[] data)
        {
            lock (_lock)
            {
                if (_binWriter != null && data != null)
                {
                    _binWriter.Write(data, 0, data.Length);
                    _binWriter.Flush();
                }
            }
        }

        /// <summary>Writes text and a line break.</summary>
        public void WriteLine(string text)
        {
            lock (_lock)
            {
                if (_textWriter != null)
                    _textWriter.WriteLine(text);
            }
        }

        /// <summary>Writes an error report as a line of the log.</summary>
        public void ErrorWriteLine(string text)
        {
            WriteLine(text);
        }

        private void writeHeader()
        {
            _textWriter.WriteLine("SolraRel Version: " + SolraRel.GUI.General.SolraRelVersion.VersionNum);
            if (!string.IsNullOrEmpty(FirmwareSWVersion))
            {
                if (FirmwareSWVersion.Contains("SW Version"))
                    _textWriter.WriteLine(FirmwareSWVersion);
                else
                    _textWriter.WriteLine("SW Version: " + FirmwareSWVersion);
            }
            _textWriter.WriteLine("DUT Name: " + DUTName);
            _textWriter.WriteLine("Physical Connection: " + PhysicalConnection);
        }

        private static string binFileName(string fileName)
        {
            return Path.ChangeExtension(fileName, ".bin");
        }

        private void closeWriters()
        {
            if (_textWriter != null)
            {
                try { _textWriter.Close(); }
                catch (Exception) { }
                _textWriter = null;
            }
            if (_binWriter != null)
            {
                try { _binWriter.Close(); }
                catch (Exception) { }
                _binWriter = null;
            }
        }
    }
}
