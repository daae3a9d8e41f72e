using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using IronPython.Hosting;
using Microsoft.Scripting.Hosting;
using SolraRel.General;

namespace SolraRel.GUI.PythonInterface
{
    /// <summary>
    /// The Python console: an IronPython engine whose output shows in the window (and on the
    /// program's console). Scripts run in the console's scope, where mainFrame is the main window;
    /// the modules they import are searched in scripts\ and scripts\core\ of the installed folder.
    /// ExecuteFile lets the engine's SyntaxErrorException and SystemExitException reach its caller.
    /// </summary>
    public class frmPython : Form
    {
        private TextBox textBoxOutput;
        private TextBox textBoxInput;
        private ScriptEngine _engine;
        private ScriptScope _scope;
        private readonly object _outputLock = new object();

        public frmPython()
        {
            InitializeComponent();

            _engine = Python.CreateEngine();
            string scripts = Path.Combine(clsGlobal.InstalledDirectory, "scripts");
            ICollection<string> searchPaths = _engine.GetSearchPaths();
            searchPaths.Add(scripts);
            searchPaths.Add(Path.Combine(scripts, "core"));
            _engine.SetSearchPaths(searchPaths);
            // The scripts import the program's classes (import SolraRel...) without clr.AddReference.
            _engine.Runtime.LoadAssembly(typeof(clsGlobal).Assembly);
            ConsoleStream output = new ConsoleStream(this);
            _engine.Runtime.IO.SetOutput(output, Encoding.UTF8);
            _engine.Runtime.IO.SetErrorOutput(output, Encoding.UTF8);

            _scope = _engine.CreateScope();
            _scope.SetVariable("mainFrame", clsGlobal.g_objfrmMDIMain);
        }

        private void InitializeComponent()
        {
            this.textBoxOutput = new TextBox();
            this.textBoxInput = new TextBox();
            this.SuspendLayout();
            this.textBoxOutput.Dock = DockStyle.Fill;
            this.textBoxOutput.Multiline = true;
            this.textBoxOutput.ReadOnly = true;
            this.textBoxOutput.ScrollBars = ScrollBars.Both;
            this.textBoxOutput.WordWrap = false;
            this.textBoxOutput.Font = new System.Drawing.Font(clsGlobal.SolraRelMainFont, 9F);
            this.textBoxOutput.Name = "textBoxOutput";
            this.textBoxInput.Dock = DockStyle.Bottom;
            this.textBoxInput.Font = new System.Drawing.Font(clsGlobal.SolraRelMainFont, 9F);
            this.textBoxInput.Name = "textBoxInput";
            this.textBoxInput.KeyDown += new KeyEventHandler(this.textBoxInput_KeyDown);
            this.ClientSize = new System.Drawing.Size(640, 360);
            this.Controls.Add(this.textBoxOutput);
            this.Controls.Add(this.textBoxInput);
            this.Icon = SolraRel.Properties.Resources.MivoMex;
            this.Name = "frmPython";
            this.Text = "Python Console";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Runs a script file with sys.argv = [path] + args, in the console's scope or, with
        /// newScope, in a scope of its own.
        /// </summary>
        public object ExecuteFile(string path, string[] args, bool newScope)
        {
            if (!File.Exists(path))
            {
                WriteLine("Cannot find script " + path);
                return null;
            }
            List<object> argv = new List<object>();
            argv.Add(path);
            if (args != null)
            {
                argv.AddRange(args);
            }
            ScriptScope sys = Python.GetSysModule(_engine);
            object argvList = _engine.Operations.Invoke(_engine.GetBuiltinModule().GetVariable<object>("list"), new object[] { argv.ToArray() });
            sys.SetVariable("argv", argvList);
            WriteLine(">>> " + Path.GetFileName(path));
            ScriptScope scope = _scope;
            if (newScope)
            {
                scope = _engine.CreateScope();
                scope.SetVariable("mainFrame", clsGlobal.g_objfrmMDIMain);
            }
            return _engine.CreateScriptSourceFromFile(path).Execute(scope);
        }

        /// <summary>
        /// Runs one line typed into the console.
        /// </summary>
        public void Execute(string code)
        {
            WriteLine(">>> " + code);
            try
            {
                object result = _engine.CreateScriptSourceFromString(code, Microsoft.Scripting.SourceCodeKind.InteractiveCode).Execute(_scope);
                if (result != null)
                {
                    WriteLine(_engine.Operations.Format(result));
                }
            }
            catch (Exception ex)
            {
                WriteLine(_engine.GetService<ExceptionOperations>().FormatException(ex));
            }
        }

        public void WriteLine(string text)
        {
            Write(text + Environment.NewLine);
        }

        /// <summary>
        /// Adds text to the console; callable from any thread (also while the window's thread
        /// waits, as in the -scripts mode, where the program's console shows the text).
        /// </summary>
        public void Write(string text)
        {
            lock (_outputLock)
            {
                Console.Write(text);
            }
            if (textBoxOutput.IsHandleCreated && textBoxOutput.InvokeRequired)
            {
                textBoxOutput.BeginInvoke(new Action<string>(textBoxOutput.AppendText), text);
            }
            else
            {
                textBoxOutput.AppendText(text);
            }
        }

        private void textBoxInput_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                string code = textBoxInput.Text;
                textBoxInput.Clear();
                e.SuppressKeyPress = true;
                Execute(code);
            }
        }

        /// <summary>
        /// The engine's standard output and error: the bytes written become console text.
        /// </summary>
        private class ConsoleStream : Stream
        {
            private frmPython _console;
            private Decoder _decoder = Encoding.UTF8.GetDecoder();

            public ConsoleStream(frmPython console)
            {
                _console = console;
            }

            public override void Write(byte[] buffer, int offset, int count)
            {
                char[] chars = new char[Encoding.UTF8.GetMaxCharCount(count)];
                int n = _decoder.GetChars(buffer, offset, count, chars, 0);
                if (n > 0)
                {
                    _console.Write(new string(chars, 0, n).Replace("\r\n", "\n").Replace("\n", Environment.NewLine));
                }
            }

            public override bool CanRead { get { return false; } }
            public override bool CanSeek { get { return false; } }
            public override bool CanWrite { get { return true; } }
            public override long Length { get { throw new NotSupportedException(); } }
            public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
            public override void Flush() { }
            public override int Read(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
            public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
            public override void SetLength(long value) { throw new NotSupportedException(); }
        }
    }
}
