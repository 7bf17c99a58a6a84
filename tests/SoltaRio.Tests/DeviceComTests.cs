using System;
using System.IO;
using System.Linq;
using SoltaRio.Data;
using SoltaRio.Util;
using Xunit;

namespace SoltaRio.Tests
{
    /// <summary>
    /// The program's two device classes against the control-unit stand-in.
    /// </summary>
    [Collection(DeviceCollection.Name)]
    public class DeviceComTests
    {
        [Fact]
        public void ModbusRead_ParentModelCode_NamesTheControlUnit()
        {
            // FrmVerifyNetwork reads register 763 of the parent and looks the code up in ModelCode.lst.
            string dir = Path.GetDirectoryName(new Uri(typeof(ClsConfig).Assembly.CodeBase).LocalPath);
            var modelCodes = new ClsModelCodeFile().Read(Path.Combine(dir, ClsConfig.ClsModelCodeFile.C_FILE_NAME));
            var modbusCom = new ClsModbusCom(DeviceFixture.IPAddress);
            string errorCode = null;
            byte[] response = null;

            modbusCom.EstablishConnection();
            try
            {
                Assert.True(modbusCom.RegisterRead(ClsModbusData.ParentID_Modbus, 763, 1, ref errorCode, ref response));
            }
            finally
            {
                modbusCom.CloseConnection();
            }

            Assert.Equal(string.Empty, errorCode);
            Assert.Equal(2, response[0]);
            Assert.Equal(ClsConfig.ControlUnitModelName, modelCodes[ClsConvertUtil.toUint16(response, 1, ClsConvertUtil.Endian.Big)]);
        }

        [Fact]
        public void ModbusWrite_AnalogOutputValue_ReadsBack()
        {
            // FrmTestAnalogOutput writes 1079-1080 as one int32 (x 0.001) and FrmControlMonitor reads it.
            var modbusCom = new ClsModbusCom(DeviceFixture.IPAddress);
            string errorCode = null;
            byte[] response = null;
            int unitId = ClsModbusData.ParentID_Modbus;

            modbusCom.EstablishConnection();
            try
            {
                Assert.True(modbusCom.RegisterRead(unitId, 1079, 2, ref errorCode, ref response));
                int before = ClsConvertUtil.toInt32(response, 1, ClsConvertUtil.Endian.Big);

                Assert.True(modbusCom.RegisterWrite(unitId, 1079, 2, 4, new int[] { 12345 }, typeof(int), ref errorCode, ref response));
                Assert.True(modbusCom.RegisterRead(unitId, 1079, 2, ref errorCode, ref response));
                Assert.Equal(4, response[0]);
                Assert.Equal(12345, ClsConvertUtil.toInt32(response, 1, ClsConvertUtil.Endian.Big));

                modbusCom.RegisterWrite(unitId, 1079, 2, 4, new int[] { before }, typeof(int), ref errorCode, ref response);
            }
            finally
            {
                modbusCom.CloseConnection();
            }
        }

        [Fact]
        public void ContactTestWrite_ChangesOnlyItsRelay()
        {
            // FrmTestContactOutput's values: high byte the DY1-3 mask, low byte their states;
            // FrmControlMonitor reads the relays as bits 0-2 of register 524.
            var modbusCom = new ClsModbusCom(DeviceFixture.IPAddress);
            int unitId = ClsModbusData.ParentID_Modbus;

            modbusCom.EstablishConnection();
            try
            {
                Assert.Equal(0x2, writeContactTest(modbusCom, unitId, 514));   // DY2 on
                Assert.Equal(0x3, writeContactTest(modbusCom, unitId, 257));   // DY1 on
                Assert.Equal(0x2, writeContactTest(modbusCom, unitId, 256));   // DY1 off
                Assert.Equal(0x0, writeContactTest(modbusCom, unitId, 512));   // DY2 off
            }
            finally
            {
                modbusCom.CloseConnection();
            }
        }

        [Fact]
        public void HouseNetworkInfo_WriteReadsBack()
        {
            // FrmWriteNetwork writes inside setting mode and reads the 23-byte info back.
            var houseCom = new ClsHouseCom(DeviceFixture.IPAddress);
            string password = DeviceFixture.SettingPassword;
            string errorCode = null;
            byte[] before = null;
            byte[] after = null;

            houseCom.EstablishConnection();
            try
            {
                houseCom.ReadNetWorkInfo(password, ref errorCode, ref before);
                houseCom.ChangeToSettingMode(password, ref errorCode);
                Assert.Equal(string.Empty, errorCode);

                houseCom.WriteNetWorkInfo((byte)ClsConfigData.E_BASE_UNIT_TYPE.Parent_unit, "127.0.0.1", "255.0.0.0", "0.0.0.0", 1, 4, 2, 0, password, ref errorCode);
                Assert.Equal(string.Empty, errorCode);
                houseCom.ReadNetWorkInfo(password, ref errorCode, ref after);

                houseCom.WriteNetWorkInfo(before[6], address(before, 7), address(before, 11), address(before, 15),
                    before[19], before[20], before[21], before[22], password, ref errorCode);
                houseCom.ReleaseSettingMode(password, ref errorCode);
            }
            finally
            {
                houseCom.CloseConnection();
            }

            Assert.Equal(23, after.Length);
            Assert.Equal(new byte[] { 0, 127, 0, 0, 1, 255, 0, 0, 0, 0, 0, 0, 0, 1, 4, 2, 0 }, after.Skip(6));
        }

        [Fact]
        public void HouseReadMode_WrongPassword_IsRefusedWith1000()
        {
            var houseCom = new ClsHouseCom(DeviceFixture.IPAddress);
            string rightError = null;
            string wrongError = null;
            byte[] mode = null;
            byte[] refused = null;

            houseCom.EstablishConnection();
            try
            {
                houseCom.ReadMode(DeviceFixture.SettingPassword, ref rightError, ref mode);
                houseCom.ReadMode("wrong", ref wrongError, ref refused);
            }
            finally
            {
                houseCom.CloseConnection();
            }

            Assert.Equal(string.Empty, rightError);
            Assert.Equal(2, mode.Length);
            Assert.Equal(ClsHouseCom.C_ERR_INCORRECT_PASSWORD, wrongError);
            Assert.Null(refused);
        }

        private static string address(byte[] info, int pos)
        {
            return string.Join(".", info.Skip(pos).Take(4));
        }

        private static int writeContactTest(ClsModbusCom modbusCom, int unitId, int value)
        {
            string errorCode = null;
            byte[] response = null;
            Assert.True(modbusCom.RegisterWrite(unitId, 523, 1, 2, new int[] { value }, typeof(Int16), ref errorCode, ref response));
            Assert.True(modbusCom.RegisterRead(unitId, 524, 1, ref errorCode, ref response));
            return ClsConvertUtil.toUint16(response, 1, ClsConvertUtil.Endian.Big) & 0x7;
        }
    }
}
