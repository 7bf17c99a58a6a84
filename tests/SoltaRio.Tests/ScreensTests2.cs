using System;
using System.Reflection;
using System.Windows.Forms;
using SoltaRio.Data;
using SoltaRio.UI;
using SoltaRio.Util;
using Xunit;

namespace SoltaRio.Tests
{
    /// <summary>
    /// The jobs of FrmChangeRunStop, FrmClockSetting, FrmPasswordChange and FrmTestAnalogOutput,
    /// through each screen's own communication method, against the control-unit stand-in. The
    /// screens' click handlers only add the input checks and message boxes around these methods.
    /// </summary>
    [Collection(DeviceCollection.Name)]
    public class ScreensTests2
    {
        private static readonly string C_IP = DeviceFixture.IPAddress;

        /// <summary>Calls a private method of a screen.</summary>
        private static object Call(Form form, string name, params object[] args)
        {
            MethodInfo method = form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic);
            return method.Invoke(form, args);
        }

        /// <summary>A private control of a screen.</summary>
        private static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>The parent's control mode register as FrmControlMonitor reads it (1 run, 0 stop).</summary>
        private static int ReadControlMode()
        {
            return ReadRegister(1081, 1);
        }

        private static int ReadRegister(int addr, int regCnt)
        {
            var modbusCom = new ClsModbusCom(C_IP);
            string errorCode = null;
            byte[] response = null;
            modbusCom.EstablishConnection();
            try
            {
                Assert.True(modbusCom.RegisterRead(ClsModbusData.ParentID_Modbus, addr, regCnt, ref errorCode, ref response));
            }
            finally
            {
                modbusCom.CloseConnection();
            }
            return (regCnt == 1)
                ? ClsConvertUtil.toUint16(response, 1, ClsConvertUtil.Endian.Big)
                : ClsConvertUtil.toInt32(response, 1, ClsConvertUtil.Endian.Big);
        }

        /// <summary>Sends one ChangeMode and returns the device's error code ("" when accepted).</summary>
        private static string ChangeMode(byte mode, string password)
        {
            var houseCom = new ClsHouseCom(C_IP);
            string errorCode = string.Empty;
            houseCom.EstablishConnection();
            try
            {
                houseCom.ChangeMode(mode, password, ref errorCode);
            }
            finally
            {
                houseCom.CloseConnection();
            }
            return errorCode;
        }

        [Fact]
        public void ChangeRunStop_StopsAndRunsTheUnit_AndHandsBackTheMonitorTexts()
        {
            using (var form = new FrmChangeRunStop())
            {
                form.ChangedMode = Resource.Application.ID012927;

                // ChangeMode's byte is 1 for stop, while register 1081 then reads 0.
                Assert.True((bool)Call(form, "changeRunStop", C_IP, DeviceFixture.OperationPassword, false));
                Assert.Equal(Resource.Application.ID012928, form.ChangedMode);
                Assert.Equal(0, ReadControlMode());

                Assert.True((bool)Call(form, "changeRunStop", C_IP, DeviceFixture.OperationPassword, true));
                Assert.Equal(Resource.Application.ID012927, form.ChangedMode);
                Assert.Equal(1, ReadControlMode());
            }
        }

        [Fact]
        public void ClockSetting_WritesInSettingMode_AndRestoresRunMode()
        {
            Assert.Equal(string.Empty, ChangeMode(ClsHouseCom.C_RUN_MODE, DeviceFixture.SettingPassword));

            using (var form = new FrmClockSetting())
            {
                Assert.True((bool)Call(form, "writeClock", C_IP, DeviceFixture.SettingPassword, new DateTime(2030, 1, 2, 3, 4, 5)));
                // Put the unit's clock back to the PC's time for the other tests.
                Assert.True((bool)Call(form, "writeClock", C_IP, DeviceFixture.SettingPassword, DateTime.Now));
            }

            // The unit ran before, so SwitchRunMode put it back into run mode.
            Assert.Equal(1, ReadControlMode());

            // Setting mode was released: a clock write outside it is refused with 1002.
            var houseCom = new ClsHouseCom(C_IP);
            string errorCode = string.Empty;
            houseCom.EstablishConnection();
            try
            {
                houseCom.WriteClock(DateTime.Now, DeviceFixture.SettingPassword, ref errorCode);
            }
            finally
            {
                houseCom.CloseConnection();
            }
            Assert.Equal(ClsHouseCom.C_ERR_SETTING, errorCode);
        }

        [Fact]
        public void PasswordChange_NewOperationPasswordIsAccepted_OldOneRefused()
        {
            const string newPassword = "2468";
            using (var form = new FrmPasswordChange())
            {
                // Kind 1 is the operation password, which ChangeMode accepts.
                Assert.True((bool)Call(form, "changePassword", C_IP, 1, DeviceFixture.OperationPassword, newPassword));
                try
                {
                    Assert.Equal(ClsHouseCom.C_ERR_INCORRECT_PASSWORD, ChangeMode(ClsHouseCom.C_RUN_MODE, DeviceFixture.OperationPassword));
                    Assert.Equal(string.Empty, ChangeMode(ClsHouseCom.C_RUN_MODE, newPassword));
                }
                finally
                {
                    // Back to the fixture's password for the other tests.
                    Assert.True((bool)Call(form, "changePassword", C_IP, 1, newPassword, DeviceFixture.OperationPassword));
                }
            }
        }

        [Fact]
        public void TestAnalogOutput_WritesTheValueTheControlMonitorReads()
        {
            using (var form = new FrmTestAnalogOutput())
            {
                form.terminalID = 1;
                form.OutputRang = 0;
                Field<TextBox>(form, "txtPassword").Text = DeviceFixture.SettingPassword;

                try
                {
                    Assert.True((bool)Call(form, "analogOutput", C_IP, 12.345M));

                    // Read back as FrmControlMonitor does: int32 over 1079-1080, x 0.001.
                    Assert.Equal(12345, ReadRegister(1079, 2));
                    // The test leaves the unit stopped, as the contact output test does.
                    Assert.Equal(0, ReadControlMode());
                }
                finally
                {
                    Assert.Equal(string.Empty, ChangeMode(ClsHouseCom.C_RUN_MODE, DeviceFixture.SettingPassword));
                }
            }
        }
    }
}
