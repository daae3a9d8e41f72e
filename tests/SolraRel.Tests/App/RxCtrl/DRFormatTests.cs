/*
 * Encodes three DR messages with the Msg library and plays them into a CommunicationManager as
 * received log frames. It then checks the string lists that the manager fills for the DR
 * drive-test view. The decoding goes through the shared static protocol factory in clsGlobal.
 */
using System;
using System.Linq;
using Msg;
using SolraRel.Communication;
using SolraRel.General;
using SolraRel.MessageHandling;
using SolraRel.Tests.App.Analysis;
using SolraRel.Utilities;
using Xunit;

namespace SolraRel.Tests.App.RxCtrl
{
    /// <summary>
    /// DR messages played back through a port land in its lists at the positions
    /// frmCommDriveTestDR reads.
    /// </summary>
    public class DRFormatTests
    {
        private static void Feed(CommunicationManager comm, BaseMessage message)
        {
            // BitConverter writes "A0-A2-..."; changing the dashes to spaces gives the
            // space-separated hex form that File_DataReceived parses.
            string frame = BitConverter.ToString(Factory.Instance().MessageToBinary(message)).Replace("-", " ");
            comm.File_DataReceived(CommonClassLibrary.CommonClass.MessageType.Rx, frame, false, string.Empty, HelperFunctions.GetTimeStampInString());
        }

        [Fact]
        public void DRStateSubsystemAndTwoSetCarBus_LandWhereTheDRViewReadsThem()
        {
            // g_Protocols is static and shared, so it is loaded here only when no earlier test has
            // already set it.
            if (clsGlobal.g_Protocols == null)
                clsGlobal.g_Protocols = new MsgFactory(MsgFactoryTests.ProtocolFile());
            var comm = new CommunicationManager(false);
            comm.MessageProtocol = "OSP";
            Message_48_2 state = new Message_48_2();
            state.Data.hd.Value = 4500;
            state.Data.hd_rte.Value = -12;
            state.Data.reverse.Value = 1;
            state.Data.odo_spd_s_f.Value = 98;
            state.Data.gb.Value = -3;
            state.Data.gsf.Value = 101;
            Message_48_3 subsystem = new Message_48_3();
            subsystem.Data.dr_cal_percent.Value = 87;
            subsystem.Data.gps_spd.Value = 610;
            subsystem.Data.dr_spd.Value = 605;
            subsystem.Data.gps_hd.Value = 4400;
            subsystem.Data.gps_hd_rte.Value = -9;
            // With two data sets, the sensor list holds their averages: odometer (600 + 700) / 2 =
            // 650.00 and data1 (10 + 30) / 2 = 20.00, with two decimals.
            Message_172_9 carBus = new Message_172_9();
            carBus.Data.sensor_data_type.Value = 1;
            carBus.Data.num_of_data_sets.Value = 2;
            carBus.Data.data[0].odometer_speed.Value = 600;
            carBus.Data.data[0].data1.Value = 10;
            carBus.Data.data[1].odometer_speed.Value = 700;
            carBus.Data.data[1].data1.Value = 30;

            // State list positions 2 and 5 are not checked; only the six positions the view reads
            // are compared.
            Feed(comm, state);
            Feed(comm, subsystem);
            Feed(comm, carBus);

            // Heading, heading rate, P-R-N-D-L, odometer scale, heading-rate bias and scale.
            Assert.Equal(new[] { "4500", "-12", "1", "98", "-3", "101" },
                new[] { 0, 1, 3, 4, 6, 7 }.Select(i => comm.DriveTestDRStateLst[i]));
            // Calibration %, GPS speed, DR speed, GPS heading, GPS heading rate.
            Assert.Equal(new[] { "87", "610", "605", "4400", "-9" }, comm.DriveTestData_48_3Lst);
            // Data sets, sensor type, average odometer speed, average first sensor value.
            Assert.Equal(new[] { "2", "1", "650.00", "20.00" }, comm.DriveTestDRSensorLst);
        }
    }
}
