using System.Windows.Forms;
using AxTestControl;
using Xunit;

namespace SolraRel.Tests.TestControl
{
    public class AxControlHWTests
    {
        // Without the ActiveX control (no COM here) the wrapper's ocx stays null: every member must
        // refuse with InvalidActiveXStateException naming itself, not fail with a null reference.
        [Fact]
        public void CallsBeforeTheControlExistsRaiseInvalidActiveXStateNamingTheMember()
        {
            AxControlHW ax = new AxControlHW();
            string command = "*IDN?";

            AxHost.InvalidActiveXStateException call = Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.SendCommand(ref command));
            AxHost.InvalidActiveXStateException set = Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.GPIBaddress = 5);

            Assert.Contains("SendCommand", call.ToString());
            Assert.Contains("GPIBaddress", set.ToString());
        }
    }
}
