/*
 * Drives ClsSwitchMode against the unit at DeviceFixture.IPAddress, checking the unit's mode both
 * through ClsHouseCom and through a Modbus read of the parent's register 1081. ChangeMode first
 * puts the unit in a known mode, using a connection of its own. Each test then opens one
 * ClsHouseCom connection, calls SwitchMode, works with the unit, and closes the connection.
 * Afterwards SwitchRunMode is given the previousMode that SwitchMode returned, and the register
 * shows whether the unit runs again.
 */
using System;
using SoltaRio.Data;
using SoltaRio.Util;
using Xunit;

namespace SoltaRio.Tests
{
    /// <summary>
    /// ClsSwitchMode against the control-unit stand-in, in the order a job calls it. The wrong
    /// password path is left out: ClsHouseCom.GetErrorMessage shows a message box there whether or
    /// not a processing dialog is passed.
    /// </summary>
    [Collection(DeviceCollection.Name)]
    public class SwitchModeTests
    {
        /// <summary>
        /// Taken from DeviceFixture, so it is the same password the device collection's other tests
        /// use.
        /// </summary>
        private const string C_PASSWORD = DeviceFixture.SettingPassword;

        /// <summary>The parent's control mode register 1081 (1 run, 0 stop).</summary>
        private static int ReadControlMode()
        {
            var modbusCom = new ClsModbusCom(DeviceFixture.IPAddress);
            string errorCode = null;
            byte[] response = null;
            // The connection is closed in the finally block, so a failed read does not leave it
            // open.
            modbusCom.EstablishConnection();
            try
            {
                // Reads one register at 1081 from the parent's Modbus id; the error code and the
                // response come back through ref.
                Assert.True(modbusCom.RegisterRead(ClsModbusData.ParentID_Modbus, 1081, 1, ref errorCode, ref response));
            }
            finally
            {
                modbusCom.CloseConnection();
            }
            // Decoded big-endian, starting at index 1 of the response bytes.
            return ClsConvertUtil.toUint16(response, 1, ClsConvertUtil.Endian.Big);
        }

        /// <summary>Sends one ChangeMode on a connection of its own.</summary>
        private static void ChangeMode(byte mode)
        {
            var houseCom = new ClsHouseCom(DeviceFixture.IPAddress);
            string errorCode = string.Empty;
            houseCom.EstablishConnection();
            try
            {
                houseCom.ChangeMode(mode, C_PASSWORD, ref errorCode);
            }
            finally
            {
                houseCom.CloseConnection();
            }
            // An empty error code after the call means the unit accepted the change.
            Assert.Equal(string.Empty, errorCode);
        }

        [Fact]
        public void SwitchMode_FromRun_StopsInSettingMode_AndSwitchRunModeRunsAgain()
        {
            // Starts from run mode, so SwitchMode has to stop the unit.
            ChangeMode(ClsHouseCom.C_RUN_MODE);
            var houseCom = new ClsHouseCom(DeviceFixture.IPAddress);
            // The switcher is given the same ClsHouseCom that is connected below.
            var switchMode = new ClsSwitchMode(null, houseCom);
            // -1 cannot equal any byte mode constant, so the later assert shows that SwitchMode
            // set it.
            int previousMode = -1;
            string errorCode = string.Empty;
            byte[] mode = null;

            houseCom.EstablishConnection();
            try
            {
                // With false, the unit is stopped and put in setting mode; the second test passes
                // true and stops only.
                Assert.True(switchMode.SwitchMode(C_PASSWORD, false, ref previousMode, null));

                // The mode is read while the unit is still in setting mode; its two bytes are
                // checked after the connection closes.
                houseCom.ReadMode(C_PASSWORD, ref errorCode, ref mode);
                // A clock write is taken in setting mode only.
                houseCom.WriteClock(DateTime.Now, C_PASSWORD, ref errorCode);
                // An empty error code shows the clock write was accepted.
                Assert.Equal(string.Empty, errorCode);

                // Leaves setting mode but keeps the unit stopped, as the register read of 0 after
                // the close shows.
                Assert.True(switchMode.ReleaseSettingMode(C_PASSWORD, null));
            }
            finally
            {
                houseCom.CloseConnection();
            }

            Assert.Equal(ClsHouseCom.C_RUN_MODE, previousMode);
            // The two mode bytes read earlier: the stopped mode, then the setting state.
            Assert.Equal(new byte[] { ClsHouseCom.C_STOP_MODE, ClsHouseCom.C_STATE_SETTING }, mode);
            Assert.Equal(0, ReadControlMode());

            // Passing the saved run mode back brings the register to 1.
            Assert.True(switchMode.SwitchRunMode(C_PASSWORD, previousMode));
            Assert.Equal(1, ReadControlMode());
        }

        [Fact]
        public void SwitchMode_StopOnly_KeepsSettingModeClosed_AndAStoppedUnitStaysStopped()
        {
            ChangeMode(ClsHouseCom.C_STOP_MODE);
            // The finally block returns the unit to run mode even when an assert fails.
            try
            {
                var houseCom = new ClsHouseCom(DeviceFixture.IPAddress);
                var switchMode = new ClsSwitchMode(null, houseCom);
                int previousMode = -1;
                string errorCode = string.Empty;

                houseCom.EstablishConnection();
                try
                {
                    // With true, the unit is stopped without entering setting mode.
                    Assert.True(switchMode.SwitchMode(C_PASSWORD, true, ref previousMode, null));
                    // The clock write is made without setting mode, so errorCode is expected to
                    // come back as C_ERR_SETTING.
                    houseCom.WriteClock(DateTime.Now, C_PASSWORD, ref errorCode);
                }
                finally
                {
                    houseCom.CloseConnection();
                }

                // The unit was already stopped, so the stop mode is what gets saved.
                Assert.Equal(ClsHouseCom.C_STOP_MODE, previousMode);
                Assert.Equal(ClsHouseCom.C_ERR_SETTING, errorCode);

                // Restoring a stopped previous mode leaves the register at 0.
                Assert.True(switchMode.SwitchRunMode(C_PASSWORD, previousMode));
                Assert.Equal(0, ReadControlMode());
            }
            finally
            {
                // The stand-in starts in run mode; the other tests expect it so.
                ChangeMode(ClsHouseCom.C_RUN_MODE);
            }
        }
    }
}
