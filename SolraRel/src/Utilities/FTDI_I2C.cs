/*
 * Wraps the native libMPSSE library to drive one I2C channel of an FTDI USB bridge and its GPIO
 * pins. It also provides helpers that turn raw bytes and codes into voltage and current values.
 * Open initializes the library, opens the requested channel by index and configures its clock. The
 * resulting native handle is state shared by all other methods. A zero handle means closed, and
 * then read, write, GPIO and Close return -9999. Reads, writes and GPIO calls share one lock and
 * return the native status cast to int, where 0 means success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using SolraRel.Properties;

namespace SolraRel.Utilities
{
    /// <summary>
    /// Interface for the USB to I2C converter based on FTDI
    /// </summary>
    public class FTDI_I2C
    {   //Structs for library use
        /// <summary>
        /// Sequential with Pack = 1, so the marshaled struct takes 9 bytes: four for ClockRate, one
        /// for LatencyTimer and four for Options, with no padding before Options.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ChannelCfg
        {
            public UInt32 ClockRate;
            public Byte LatencyTimer;
            public UInt32 Options;
        };

        private enum HI_SPEED_DEVICE_TYPES : int
        {
            FT2232H_DEVICE_TYPE = 1,
            FT4232H_DEVICE_TYPE = 2
        };



        private const UInt32 FTC_SUCCESS = 0;
        private const UInt32 FTC_DEVICE_IN_USE = 27;
        private int channel = -9999;
        private ChannelCfg chcfg;
        /// <summary>
        /// Native channel handle. Zero, written as new IntPtr(), means no channel is open, and
        /// every public I/O method tests for it first.
        /// </summary>
        private IntPtr FTDIhandler;
        /// <summary>
        /// Copies of the GPIO direction and output bit masks. FT_WriteGPIO takes both whole bytes,
        /// so each pin change edits one bit here and then rewrites all eight pins.
        /// </summary>
        private byte dir = 0;
        private byte gpo = 0;

        public List<string> ErrorMsgs;
        /// <summary>
        /// Serializes the native read, write and GPIO calls so that calls from different threads do
        /// not interleave on the one handle.
        /// </summary>
        private object _lock = new object();



        #region FTDI facing interface

        [DllImport(@"libMPSSE.dll", CallingConvention = CallingConvention.Cdecl)]
        extern private static UInt32 I2C_GetNumChannels(ref UInt32 NumChannels);
        [DllImport(@"libMPSSE.dll", CallingConvention = CallingConvention.Cdecl)]
        extern private static UInt32 I2C_OpenChannel(UInt32 index, ref IntPtr handler);

        [DllImport(@"libMPSSE.dll", CallingConvention = CallingConvention.Cdecl)]
        extern private static UInt32 I2C_CloseChannel(IntPtr handler);

        [DllImport(@"libMPSSE.dll", CallingConvention = CallingConvention.Cdecl)]
        extern private static UInt32 I2C_InitChannel(IntPtr handler, ref ChannelCfg config);

        [DllImport(@"libMPSSE.dll", CallingConvention = CallingConvention.Cdecl)]
        extern private static UInt32 I2C_DeviceRead(IntPtr handler, UInt32 deviceAddress, UInt32 sizeToTransfer, Byte[] buffer, ref UInt32 sizeTransfered, UInt32 options);

        [DllImport(@"libMPSSE.dll", CallingConvention = CallingConvention.Cdecl)]
        extern private static UInt32 I2C_DeviceWrite(IntPtr handler, UInt32 deviceAddress, UInt32 sizeToTransfer, Byte[] buffer, ref UInt32 sizeTransfered, UInt32 options);

        [DllImport(@"libMPSSE.dll", CallingConvention = CallingConvention.Cdecl)]
        extern private static UInt32 FT_WriteGPIO(IntPtr handler, Byte dir, Byte value);

        [DllImport(@"libMPSSE.dll", CallingConvention = CallingConvention.Cdecl)]
        extern private static UInt32 FT_ReadGPIO(IntPtr handler, ref Byte value);

        [DllImport(@"libMPSSE.dll", CallingConvention = CallingConvention.Cdecl)]
        extern private static void Init_libMPSSE();
        #endregion
        /// <summary>
        /// FTDI_I2C()
        /// </summary>
        public FTDI_I2C()
        {
           
            this.channel = -9999;

            FTDIhandler = new IntPtr();
            ErrorMsgs = new List<string>();

        }
        /// <summary>
        /// IsOpen()
        /// </summary>
        public Boolean IsOpen()
        {
            if (this.FTDIhandler == new IntPtr())
                return false;
            else
                return true;
        }
        /// <summary>
        /// Open(uint channel, uint clkRate)
        /// </summary>
        /// <param name="channel"></param>/// 
        /// <param name="clkRate"></param>
        public string Open(uint channel, uint clkRate, uint numOfDUTs)
        {
            UInt32 ch = 0;
            UInt32 status = 0;
            string strResult = string.Empty;
            // A live handle alone does not stop a reopen. The "already in use" message is returned
            // only when the library reports exactly numOfDUTs channels; otherwise the code falls
            // through and opens again.
            if (FTDIhandler != new IntPtr())
            {
                status = I2C_GetNumChannels(ref ch);
                if ((status == FTC_SUCCESS) && (ch == numOfDUTs))
                {
                    strResult = "FTDI already in use!";
                    return strResult;
                }
            }
            this.channel = (int)channel;

            FTDIhandler = new IntPtr();
            
            Init_libMPSSE();
           	UInt32 AvailChannels = 0;

            // The status of this call is ignored. If it fails, AvailChannels stays 0 and the else
            // branch reports the error.
            I2C_GetNumChannels(ref AvailChannels);
			// The channel is a zero-based index: with 2 channels available, indexes 0 and 1 open,
			// and 2 takes the else branch.
			if(AvailChannels > channel)
			{
				status = I2C_OpenChannel(channel, ref FTDIhandler);
				if (status != FTC_SUCCESS)
				{
					// On failure the handle is reset to zero, so IsOpen() reports false
					// afterward.
					strResult = String.Format("FTDI error while open channel " + channel, new object[0]);
					I2C_CloseChannel(FTDIhandler);
					FTDIhandler = new IntPtr();
					return strResult;
				}
				status = channelConfigAdj(clkRate);
                
				if (status != FTC_SUCCESS)
				{
                    strResult = String.Format("FTDI init {0}  fails with error status {1}", channel, status);
					if (FTDIhandler != new IntPtr())
						I2C_CloseChannel(FTDIhandler);
					FTDIhandler = new IntPtr();
					return strResult;
				}
			}
			else
			{
				strResult = string.Format("ERROR while init FTDI only {0} are available, can't set channel {1} !!!", AvailChannels, channel);
			}

            // On success strResult is still empty, so callers detect errors by a non-empty return.
            // The else branch also leaves the handle zero, because it was reset above.
            return strResult;
        }

        /// <summary>
        /// Fills the shared chcfg with the given clock rate, Options 3 and LatencyTimer 0, passes
        /// it to I2C_InitChannel and returns the native status.
        /// </summary>
        private uint channelConfigAdj(uint clkRate)
        {
            chcfg.ClockRate = clkRate;
            chcfg.Options = 3;
            chcfg.LatencyTimer = 0;

            UInt32 status = I2C_InitChannel(FTDIhandler, ref chcfg);
            
            if (status != FTC_SUCCESS)
            {
                // The channel is closed here on failure and the handle is reset, so Open does not
                // close it again.
                I2C_CloseChannel(FTDIhandler);
                FTDIhandler = new IntPtr();
                return status;
            }

            return status;
        }

        /// <summary>
        /// Close()
        /// </summary>
        public int Close()
        {
            if (this.FTDIhandler == new IntPtr())
                return -9999;
            // The handle is cleared whatever status the close returns.
            UInt32 status = I2C_CloseChannel(this.FTDIhandler);
            this.FTDIhandler = new IntPtr();

            return (int)status;
        }

        /// <summary>
        /// I2Cread(UInt32 deviceAddress, UInt32 sizeToTransfer, Byte[] buffer, ref UInt32 sizeTransfered, UInt32 options)
        /// </summary>
        /// <param name="deviceAddress"></param>
        /// <param name="sizeToTransfer"></param>
        /// <param name="buffer"></param>
        /// <param name="sizeTransfered"></param>/// 
        /// <param name="options"></param>
        public int I2Cread(UInt32 deviceAddress, UInt32 sizeToTransfer, Byte[] buffer, ref UInt32 sizeTransfered, UInt32 options)
        {
            UInt32 status = 0;
            int wait = 0;
            if (this.FTDIhandler == new IntPtr())
                return -9999;

            lock (_lock)
            {
                // Makes at most 11 attempts: wait reaches 11 after the eleventh failure and ends
                // the loop. Every attempt, including a successful one, is followed by a 1 ms
                // sleep, and the last status is returned.
                do
                {
                    status = I2C_DeviceRead(this.FTDIhandler, deviceAddress, sizeToTransfer, buffer, ref sizeTransfered, options);
                    wait++;
                    System.Threading.Thread.Sleep(1);
                }
                while (status != FTC_SUCCESS && wait <= 10); 
            }
            return (int)status;
        }
        /// <summary>
        /// I2Cwrite(UInt32 deviceAddress, UInt32 sizeToTransfer, Byte[] buffer, ref UInt32 sizeTransfered, UInt32 options)
        /// </summary>
        /// <param name="deviceAddress"></param>
        /// <param name="sizeToTransfer"></param>
        /// <param name="buffer"></param>
        /// <param name="sizeTransfered"></param>/// 
        /// <param name="options"></param>
        public int I2Cwrite(UInt32 deviceAddress, UInt32 sizeToTransfer, Byte[] buffer, ref UInt32 sizeTransfered, UInt32 options)
        {
            UInt32 status = 0;
            int wait = 0;
            if (this.FTDIhandler == new IntPtr())
                return -9999;

            lock (_lock)
            {
                // Same 11-attempt limit as I2Cread, but with no sleep, so the retries run back to
                // back.
                do
                {
                    status = I2C_DeviceWrite(this.FTDIhandler, deviceAddress, sizeToTransfer, buffer, ref sizeTransfered, options);
                    wait++;
                }
                while (status != FTC_SUCCESS && wait <= 10); 
            }
            return (int)status;
        }

        /// <summary>
        /// ConvertByteArrayToDouble(byte[] comBytes)
        /// </summary>
        /// <param name="comBytes"></param>
        public double ConvertByteArrayToDouble(byte[] comBytes)
        {
            // Reverses the caller's array in place on little-endian hosts and then reads its first
            // four bytes, so the input is taken as big-endian: {0x00,0x00,0x01,0x00} gives 256.
            // With more than four bytes, the last four original bytes are read. Fewer than four
            // bytes throws. The double returned holds an unsigned 32-bit integer.
            if (BitConverter.IsLittleEndian)
                Array.Reverse(comBytes);
            UInt32 result = BitConverter.ToUInt32(comBytes, 0);
            return result;

        }

        /// <summary>
        /// CalCurrentConsumeLTC2499(double voltage, double factor)
        /// </summary>
        /// <param name="voltage"></param>
        /// <param name="factor"></param>
        public double CalCurrentConsumeLTC2499(double voltage, double factor)
        {
            // Plain division: 0.5 with factor 0.1 gives 5. A zero factor gives infinity or NaN
            // instead of throwing.
            return voltage / factor;
        }

        /// <summary>
        /// CalOutVoltageLTC2499(double adcCode, double refVoltage)
        /// </summary>
        /// <param name="adcCode"></param>
        /// <param name="refVoltage"></param>
        public double CalOutVoltageLTC2499(double adcCode, double refVoltage)
        {
            // 2^31 is the zero point: a code of 2147483648 gives 0, and 3221225472 gives half of
            // refVoltage (1.25 with 2.5). Codes below 2^31 give negative results.
            return ((adcCode - Math.Pow(2, 31)) / Math.Pow(2, 31) * refVoltage);
        }

        /// <summary>
        /// SetGPIOdir(byte pin, byte dir)
        /// </summary>
        /// <param name="pin"></param>
        /// <param name="dir"></param>
        public int SetGPIOdir(byte pin, byte dir)
        {
            UInt32 status = 0;
            if (this.FTDIhandler == new IntPtr())
                return -9999;
            // Pins 0 to 7 map to mask bits: pin 3 uses 0x08, which sets or clears that pin's
            // direction bit.
            if (dir == 1)
                this.dir |= (byte)(1 << pin);
            else
                this.dir &= (byte)~(1 << pin);
            // The pin's output bit is also cleared, so after a direction change the pin's output
            // level is 0.
            this.gpo &= (byte)~(1 << pin);
            lock (_lock)
            {
                 status = FT_WriteGPIO(this.FTDIhandler, this.dir, this.gpo);
            }
            return (int)status;
        }
        /// <summary>
        /// SetGPIO(byte pin)
        /// </summary>
        /// <param name="pin"></param>
        public int SetGPIO(byte pin)
        {
            UInt32 status = 0;
            if (this.FTDIhandler == new IntPtr())
                return -9999;

            // Only this pin's bit changes. The other pins keep their last level, and the whole
            // byte is written together with the current directions.
            this.gpo |= (byte)(1 << pin);
            lock (_lock)
            {
                 status = FT_WriteGPIO(this.FTDIhandler, dir, gpo);
            }
            return (int)status;
        }
        /// <summary>
        /// ClearGPIO(byte pin)
        /// </summary>
        /// <param name="pin"></param>
        public int ClearGPIO(byte pin)
        {
            UInt32 status = 0;
            if (this.FTDIhandler == new IntPtr())
                return -9999;

            this.gpo &= (byte)~(1 << pin);
            lock (_lock)
            {
                status = FT_WriteGPIO(this.FTDIhandler, dir, gpo);
            }
            return (int)status;
        }

        /// <summary>
        /// ReadGPIO(ref byte value)
        /// </summary>
        /// <param name="value"></param>
        public int ReadGPIO(ref byte value)
        {
            UInt32 status = 0;
            if (this.FTDIhandler == new IntPtr())
                return -9999;
            lock (_lock)
            {
                    // value receives the pin levels from the native call. If no handle is open, it
                    // is left as passed in.
                    status = FT_ReadGPIO(this.FTDIhandler,  ref value);
            }
            return (int)status;
        }

    }
}
