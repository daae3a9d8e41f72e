// Stand-in for the temperature chamber's controller (a device on a TCP socket that can't be had
// here), as Classes/OvenController.cs and Classes/OvenManager/OvenCommandInterface.cs drive it:
// newline-terminated ASCII commands, case ignored. Queries (ending in '?') get one reply line, the
// other commands none:
//   IDEN?        identity, containing the controller model "3800" the program checks for
//   PVAR1?       chamber temperature          FVAL1? / FVAL1,n   final value of the manual ramp
//   SETP1,n      set point                    MRMP1,r            manual ramp rate, degrees a minute
//   RUNM         run in manual mode           STOP               stop
//   HOLD / RESM  hold / resume                INIT               stop and back to the defaults
//   STAT?        status word: 0 stopped, 16 running in manual mode, 32 held in manual mode
//   DEVN1,n / OPTN...   deviation band, options: kept, no effect here
// While it runs, the chamber's temperature moves toward the set point at the ramp rate (rate 0 or
// above the chamber's own limit: at that limit). Held or stopped, it stays where it is.
//
//   mono Oven.exe [--port 5000] [--speed 1] [--start 25] [--max-rate 5]
// --speed runs the chamber's clock that many times faster than real time; --port 0 takes a free
// port. The port is printed: "Oven stand-in listening on 127.0.0.1:<port>".
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Stubs.Oven
{
    class Program
    {
        static int Main(string[] args)
        {
            int port = 5000;
            double speed = 1, start = 25, maxRate = 5;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                double value = double.Parse(args[i + 1], CultureInfo.InvariantCulture);
                switch (args[i])
                {
                    case "--port": port = (int)value; break;
                    case "--speed": speed = value; break;
                    case "--start": start = value; break;
                    case "--max-rate": maxRate = value; break;
                    default:
                        Console.Error.WriteLine("usage: Oven.exe [--port 5000] [--speed 1] [--start 25] [--max-rate 5]");
                        return 2;
                }
            }

            Chamber chamber = new Chamber(start, speed, maxRate);
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Oven stand-in listening on 127.0.0.1:{0}", ((IPEndPoint)listener.LocalEndpoint).Port);
            Console.Out.Flush();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client, chamber)) { IsBackground = true }.Start();
            }
        }

        static void Serve(TcpClient client, Chamber chamber)
        {
            Console.WriteLine("Connected: " + client.Client.RemoteEndPoint);
            try
            {
                using (NetworkStream stream = client.GetStream())
                {
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        string reply;
                        try
                        {
                            reply = chamber.Execute(line.Trim());
                        }
                        catch (InvalidDataException e)
                        {
                            Console.WriteLine("<- {0}   ({1}, ignored)", line.Trim(), e.Message);
                            continue;
                        }
                        Console.WriteLine("<- {0}{1}", line.Trim(), reply == null ? "" : "   -> " + reply);
                        if (reply != null)
                        {
                            byte[] bytes = Encoding.ASCII.GetBytes(reply + "\r\n");
                            stream.Write(bytes, 0, bytes.Length);
                        }
                    }
                }
            }
            catch (IOException)
            {
            }
            client.Close();
            Console.WriteLine("Disconnected");
        }
    }

    class Chamber
    {
        const int STOPPED = 0, RUNNING = 16, HELD = 32;
        const double AMBIENT = 25;

        readonly double _speed, _maxRate;
        readonly object _lock = new object();
        double _temperature, _setPoint = AMBIENT, _finalValue = AMBIENT, _rate, _deviation;
        string _options = string.Empty;
        int _status = STOPPED;
        DateTime _last = DateTime.Now;

        public Chamber(double start, double speed, double maxRate)
        {
            _temperature = start;
            _speed = speed;
            _maxRate = maxRate;
        }

        /// <summary>Runs one command; returns the reply line of a query, null for other commands.</summary>
        public string Execute(string command)
        {
            lock (_lock)
            {
                Advance();
                string name = command.ToUpperInvariant();
                string argument = string.Empty;
                int comma = name.IndexOf(',');
                if (comma >= 0)
                {
                    argument = name.Substring(comma + 1);
                    name = name.Substring(0, comma);
                }

                switch (name)
                {
                    case "IDEN?": return "Temperature chamber controller 3800 (stand-in),1.0";
                    case "PVAR1?": return Format(_temperature);
                    case "FVAL1?": return Format(_finalValue);
                    case "STAT?": return _status.ToString(CultureInfo.InvariantCulture);
                    case "FVAL1": _finalValue = Number(argument); break;
                    case "SETP1": _setPoint = Number(argument); break;
                    case "MRMP1": _rate = Math.Abs(Number(argument)); break;
                    case "RUNM": _status = RUNNING; break;
                    case "STOP": _status = STOPPED; break;
                    case "HOLD": if (_status == RUNNING) _status = HELD; break;
                    case "RESM": if (_status == HELD) _status = RUNNING; break;
                    case "INIT":
                        _status = STOPPED;
                        _setPoint = _finalValue = AMBIENT;
                        _rate = 0;
                        break;
                    case "DEVN1": _deviation = Number(argument); break;
                    default:
                        if (name.StartsWith("OPTN"))
                            _options = command.Substring(4);
                        else
                            Console.WriteLine("   (unknown command, ignored)");
                        break;
                }
                return null;
            }
        }

        /// <summary>Moves the temperature on by the chamber time passed since the last command.</summary>
        void Advance()
        {
            DateTime now = DateTime.Now;
            double minutes = (now - _last).TotalMinutes * _speed;
            _last = now;
            if (_status != RUNNING)
                return;
            double rate = (_rate > 0 && _rate < _maxRate) ? _rate : _maxRate;
            double difference = _setPoint - _temperature;
            _temperature += Math.Sign(difference) * Math.Min(Math.Abs(difference), rate * minutes);
        }

        static string Format(double value)
        {
            return value.ToString("0.0", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The program writes numbers with its own culture, so "2,5" (a comma as decimal separator)
        /// stands for 2.5 too.
        /// </summary>
        static double Number(string text)
        {
            double value;
            if (!double.TryParse(text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                throw new InvalidDataException("not a number: " + text);
            return value;
        }
    }
}
