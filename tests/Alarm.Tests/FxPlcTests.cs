/*
 * Plays the PLC's end of a serial line against Fx_PLC, which opens the other end with the same
 * 9600 baud, 7 data bits, even parity and one stop bit. Each test calls an Fx_PLC method on a
 * worker task, reads the frame it sends byte by byte, answers with a reply chosen by the test and
 * checks the frame or the exception.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace Alarm.Tests
{
    /// <summary>
    /// Frame rules of Fx_PLC, with the test itself on the PLC's end of the line: the frames sent
    /// (checksum, addresses, counts, data), and a NAK, a bad checksum or silence refused.
    /// </summary>
    public class FxPlcTests
    {
        /// <summary>
        /// Built from today's date, so it changes when the date does; a test running across
        /// midnight would use a stale value.
        /// </summary>
        static readonly string Password = Convert.ToString(DateTime.Now.Year * 913 + DateTime.Now.Month * DateTime.Now.Day * 913);

        /// <summary>Runs call on another thread, reads the frame it sends on the PLC's end, answers reply.</summary>
        static string Exchange(SerialPort plc, string reply, Action call)
        {
            Task task = Task.Run(call);
            string frame = "";
            // A frame is complete once it holds ETX and the two checksum characters after it:
            // "\x02" + "0010C01\x03" + "68" has ETX at index 8, and 8 + 3 = 11 equals its length,
            // so reading stops.
            while (frame.IndexOf('\x03') < 0 || frame.IndexOf('\x03') + 3 > frame.Length)
            {
                frame += (char)plc.ReadByte();
            }
            plc.Write(reply);
            try
            {
                task.Wait();
            }
            catch (AggregateException e)
            {
                // Unwrapped so that Assert.Throws sees the method's own exception type, not the
                // Task's AggregateException.
                throw e.InnerException;
            }
            return frame;
        }

        static void With_Line(Action<FXPLC.Fx_PLC, SerialPort> test)
        {
            using (Line line = new Line().Up())
            using (SerialPort plc = new SerialPort(line.Plc, 9600, Parity.Even, 7, StopBits.One))
            {
                FXPLC.Fx_PLC fx = new FXPLC.Fx_PLC();
                Assert.True(fx.Open(line.Panel, 9600, Parity.Even, 7, StopBits.One));
                // Without a timeout, a call that never sends a frame would block ReadByte, and so
                // the test, forever.
                plc.ReadTimeout = 3000;
                plc.Open();
                test(fx, plc);
                fx.Close();
            }
        }

        [Fact]
        public void Requests_carry_command_address_count_data_and_checksum_and_replies_are_decoded()
        {
            With_Line((fx, plc) =>
            {
                // M100: byte 0x010C, bit 4.
                bool bit = false;
                // The checksum is the low byte of the sum of the characters after STX up to and
                // including ETX: 0x30+0x30+0x31+0x30+0x43+0x30+0x31+0x03 = 0x168, giving "68".
                // Command 0 reads; 0x010C is 0x0100 + 100/8 = 12, count 01; reply byte 0x10 has
                // bit 100 % 8 = 4 set.
                Assert.Equal("\x02" + "0010C01\x03" + "68", Exchange(plc, "\x02" + "10\x03" + "64", () => fx.Read_M(Password, 100, ref bit)));
                Assert.True(bit);
                // D56: byte 0x1070, one word, low byte first, signed.
                int[] words = new int[1];
                // 0x1070 is 0x1000 + 56 × 2, and the count is 02 bytes; the reply "FBFF" is read
                // as 0xFFFB, which is -5 as a signed word.
                Assert.Equal("\x02" + "0107002\x03" + "5D", Exchange(plc, "\x02" + "FBFF\x03" + "17", () => fx.Read_D(Password, 56, 1, ref words)));
                Assert.Equal(-5, words[0]);
                // Command 1 writes to 0x13E8 = 0x1000 + 500 × 2; the -5 read above goes back as
                // "FBFF", and ACK (0x06) is the only reply.
                Assert.Equal("\x02" + "113E802FBFF\x03" + "8B", Exchange(plc, "\x06", () => fx.Write_D(Password, 500, 1, ref words)));
                // M2 on: bit address 0x0802 sent low byte first.
                Assert.Equal("\x02" + "70208\x03" + "04", Exchange(plc, "\x06", () => fx.Set_M(Password, 2, true)));
                // Command 8 clears; 0x0864 is 0x0800 + 100, sent as "6408".
                Assert.Equal("\x02" + "86408\x03" + "0D", Exchange(plc, "\x06", () => fx.Set_M(Password, 100, false)));
            });
        }

        [Fact]
        public void A_NAK_a_bad_reply_checksum_or_no_reply_throws()
        {
            With_Line((fx, plc) =>
            {
                bool bit = false;
                int[] words = { 1 };
                Assert.Throws<IOException>(() => Exchange(plc, "\x15", () => fx.Set_M(Password, 2, true)));
                Assert.Throws<IOException>(() => Exchange(plc, "\x15", () => fx.Read_M(Password, 2, ref bit)));
                // A correct reply with its checksum off by one (65 where 64 is right) is refused.
                Assert.Throws<IOException>(() => Exchange(plc, "\x02" + "10\x03" + "65", () => fx.Read_M(Password, 100, ref bit)));
                // An empty answer leaves Write_D waiting until it times out.
                Assert.Throws<TimeoutException>(() => Exchange(plc, "", () => fx.Write_D(Password, 500, 1, ref words)));
            });
        }

        [Fact]
        public void A_wrong_password_is_refused_and_sends_nothing()
        {
            With_Line((fx, plc) =>
            {
                bool bit = false;
                Assert.Throws<UnauthorizedAccessException>(() => fx.Read_M(Password + "1", 2, ref bit));
                // Gives a frame that might be sent by mistake time to reach the PLC's end before
                // the count is checked.
                Thread.Sleep(200);
                Assert.Equal(0, plc.BytesToRead);
            });
        }
    }
}
