/*
 * Gives line-oriented random access to a file by byte offset. Reading at an offset returns the
 * text up to the next newline, and writing at an offset overwrites bytes in place. Index records
 * where the last read stopped, so a caller can step to the next line. Close releases the stream,
 * after which the other members cannot be used.
 */
using System;
using System.IO;
using System.Text;

namespace SolraRel.Utilities
{
    public class LargeFileHandler
    {
        public string strFileName = string.Empty;
        private Stream _stream;
        private long _index;

        /// <summary>
        /// FileMode.Open requires the file to exist and opens it for reading and writing; open
        /// errors are rethrown to the caller.
        /// </summary>
        public LargeFileHandler(string fileName)
        {
            try
            {
                strFileName = fileName;
                _stream = new FileStream(fileName, FileMode.Open);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public void Close()
        {
            _stream.Close();
            _stream = null;
        }

        public long Index
        {
            get { return _index; }
        }

        /// <summary>
        /// Reads at most 4096 bytes from index, so longer lines come back cut, and each byte
        /// becomes one char. For "ab\r\ncd" at index 0 it stops on the '\n' at i 3, sets Index to 3
        /// and returns "ab", so the next line starts at Index + 1. If no bytes are read it returns
        /// "EOF" and leaves Index unchanged.
        /// </summary>
        public string this[long index]
        {
            get
            {
                string rsUnRead = string.Empty;
                byte[] buffer = new byte[4096];
                StringBuilder s = new StringBuilder();
                int i = 0;
                int br = 0;

                _stream.Seek(index, SeekOrigin.Begin);
                br = _stream.Read(buffer, 0, buffer.Length);

                while (br > 0 && i < br)
                {
                    char c = Convert.ToChar(buffer[i]);
                    s.Append(c);
                    if (c == '\n')
                    {
                        break;
                    }
                    i++;
                }
                if (br <= 0)
                {
                    rsUnRead = "EOF";
                }
                else
                {
                    _index = index + i;
                    rsUnRead = s.ToString().TrimEnd('\r', '\n');
                }
                return rsUnRead;
            }

            // Writes each char as one byte at index, overwriting what is there, and adds no
            // newline; a char above 255 makes Convert.ToByte throw.
            set
            {
                byte[] buffer = new byte[value.Length];
                for (int i = 0; i < value.Length; i++)
                {
                    buffer[i] = Convert.ToByte(value[i]);
                }
                _stream.Seek(index, SeekOrigin.Begin);
                _stream.Write(buffer, 0, buffer.Length);
            }
        }

        /// <summary>
        /// Moves the stream position to the end; the indexer seeks before each use, so reads are
        /// not disturbed.
        /// </summary>
        public long Length
        {
            get
            {
                return (_stream.Seek(0, SeekOrigin.End));
            }
        }
    }
}
