/*
 * Checks that, with no SOFTWARE\WMCore key under HKEY_LOCAL_MACHINE, each RegistryHandler getter
 * returns its fallback value.
 */
using Calvalin.MBM;
using Logic.Common;
using Microsoft.Win32;
using Xunit;

namespace SolraRel.Tests.Logic
{
    public class RegistryHandlerTests
    {
        [Fact]
        public void WithoutTheInstallersKeysTheDefaultsAreTheFallbacks()
        {
            // This guards the rest: if the installer's key existed, the values below could come
            // from it rather than from the defaults.
            Assert.Null(Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WMCore"));

            Assert.Equal(7, RegistryHandler.GetNbrOfDigitsForContactMatch());
            Assert.Equal(1, RegistryHandler.GetDefaultSMSMaxLength());
            Assert.Equal(RadioMode.AUTO, RegistryHandler.GetDefaultRadioAccessTecno());
            Assert.Equal(string.Empty, RegistryHandler.GetWMCorePath());
            Assert.False(RegistryHandler.GetHideBandSelection());
            Assert.False(RegistryHandler.GetAutoStartSetting());
        }
    }
}
