/*
 * Checks how frames are encoded and decoded and how a device connection behaves against the
 * DspDevice process. Table builds string-column DataTables from '|'-separated text, and DeviceRow
 * wraps a DevMess made from them in a row shaped like CurDevRow. The first test works offline on
 * DataFrame.ToBytes, DataFrame.Read and the payloads that FrameBuild produces. The second
 * connects, sends parameters, presets and a level request, and watches DataReceive's static
 * events, then checks disconnecting, reconnecting and the device going away.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using DevOperate;
using Xunit;

namespace AppClient.Tests
{
    [Collection("Device")]
    public class ProtocolTests
    {
        /// <summary>
        /// Only '|' splits, so a value such as "100,1000" stays one field; a row with more fields
        /// than columns makes Rows.Add throw.
        /// </summary>
        static DataTable Table(string columns, params string[] rows)
        {
            DataTable t = new DataTable();
            foreach (string c in columns.Split('|')) t.Columns.Add(c);
            foreach (string r in rows) t.Rows.Add(r.Split('|'));
            return t;
        }

        /// <summary>A CurDevRow-like row around a DevMess built from tiny product tables: 2 main inputs, 1 aux, 2 outputs.</summary>
        static DataRow DeviceRow()
        {
            // The PEQ Fc default lists one value per band, so the Out channels get bands at 100
            // and 1000 Hz, and every band starts at Q 4.32.
            DataTable param = Table("module|chntype|parmname|defvalue",
                "PEQ|Out|Fc|100,1000", "PEQ|Out|Type|0", "PEQ|Out|Gain|0", "PEQ|Out|Q|4.32", "PEQ|Out|Bypass|0",
                "HPF|Out|Type|0", "HPF|Out|Fc|20", "HPF|Out|Bypass|0", "LPF|Out|Type|0", "LPF|Out|Fc|20000", "LPF|Out|Bypass|0",
                "Gain|Out|Value|0", "Gain|Out|Mute|0", "Gain|Out|Phase|0", "Delay|Out|Time|0",
                "Gain|Main|Value|0", "Gain|Main|Mute|0", "Gain|Sub|Value|0", "Gain|Sub|Mute|0");
            // In6 has src 1 where In0 and In1 have 0; the level test later finds In6 in
            // DspVuList[1]. Out1 is fed by both main inputs.
            DevMess mess = new DevMess(Table("chn|src|xh", "In0|0|0", "In1|0|1", "In6|1|0"), Table("chn|src", "Out0|In0", "Out1|In0,In1"), param);
            DataTable devs = new DataTable();
            devs.Columns.Add("guid");
            devs.Columns.Add("proid");
            // Object-typed columns hold the DevMess and the parameter table themselves; Rows.Add
            // returns the new row.
            devs.Columns.Add("mess", typeof(object));
            devs.Columns.Add("defdt", typeof(object));
            return devs.Rows.Add(Guid.NewGuid().ToString(), "P1", mess, param);
        }

        [Fact]
        public void FramesCarryHeaderLittleEndianLengthAndSumAndBadSumsAreDropped()
        {
            DataFrame f = new DataFrame { Cmd = 0x05, Preset = 3, Payload = Enumerable.Repeat((byte)0x80, 300).ToArray() };
            byte[] b = f.ToBytes();
            // Length 300 = 0x012C, written low byte first.
            Assert.Equal(new byte[] { 0xA5, 0x5A, 0x05, 0x03, 0x2C, 0x01 }, b.Take(6));
            // The sum covers command, preset, length and payload but not the two leading header
            // bytes: 5 + 3 + 44 + 1 + 38400 = 38453, whose low byte is 53.
            Assert.Equal((0x05 + 0x03 + 0x2C + 0x01 + 300 * 0x80) & 0xFF, b[306]);
            // 2 header bytes + command + preset + 2 length bytes + 300 payload bytes + 1 sum =
            // 307.
            Assert.Equal(307, b.Length);

            // A PEQ band: module | channel | index | type, fc u32, gain f32, q f32, bypass; the header carries PresetIndex.
            DataRow row = DeviceRow();
            DevMess mess = (DevMess)row["mess"];
            // The header's preset comes from the device's PresetIndex, not from any argument to
            // BuildFrame.
            mess.PresetIndex = 7;
            ProPeq peq = mess.PeqList["Out1"][1];
            peq.Peq.Gain = 6;
            DataFrame pf = FrameBuild.BuildFrame(row, peq, 6);
            Assert.Equal(7, pf.Preset);
            // Out1 is channel 1 and the band is index 1; 1000 = 0x03E8 gives E8 03 00 00; Q is the
            // 4.32 default; the floats use BitConverter's byte order.
            Assert.Equal(new byte[] { 1, 1, 1, 0, 0xE8, 0x03, 0, 0 }.Concat(BitConverter.GetBytes(6f)).Concat(BitConverter.GetBytes(4.32f)).Concat(new byte[] { 0 }), pf.Payload);
            // A preset save is the preset number followed by the raw name bytes, with no length
            // byte or terminator.
            Assert.Equal(new byte[] { 2, 0x50, 0x4F, 0x53 }, FrameBuild.BuildFrame(row, new ProPresetSave { PresetNo = 2, PresetName = Encoding.UTF8.GetBytes("POS") }, 9).Payload);

            // Noise before a frame is skipped, a bad sum drops that frame only, the end of the stream gives null.
            byte[] bad = new DataFrame { Cmd = 0x0B, Payload = new byte[] { 4 } }.ToBytes();
            bad[bad.Length - 1]++;
            // Stream order: a zero byte, a lone first header byte, the PEQ frame, the broken
            // frame, then the 300-byte frame, so Read must resynchronise after the lone header
            // byte.
            MemoryStream s = new MemoryStream(new byte[] { 0x00, 0xA5 }.Concat(pf.ToBytes()).Concat(bad).Concat(f.ToBytes()).ToArray());
            Assert.Equal(pf.Payload, DataFrame.Read(s).Payload);
            Assert.Equal(300, DataFrame.Read(s).Payload.Length);
            Assert.Null(DataFrame.Read(s));

            // Offline nothing is queued.
            DataSend.DevFrameList[row["guid"].ToString()] = new System.Collections.Concurrent.ConcurrentQueue<DataFrame>();
            FrameBuild.BuildFrame(row, peq, 5, false);
            FrameBuild.BuildVuFrame(row);
            Assert.Empty(DataSend.DevFrameList[row["guid"].ToString()]);
        }

        [Fact]
        public void ParametersPresetsAndLevelsRoundTripThroughTheStandInDevice()
        {
            // Both lists are locked where the events add and where the test reads, since Until
            // polls them while replies arrive.
            List<string> acks = new List<string>();
            List<string> vus = new List<string>();
            DataReceive.AckEvents onAck = (key, err) => { lock (acks) acks.Add(key + " " + err); };
            DataReceive.VuEvents onVu = key => { lock (vus) vus.Add(key); };
            DataReceive.RecAckEvents += onAck;
            DataReceive.DspVuEvents += onVu;
            // A main window left connected by an earlier test would add its own acks and levels.
            if (CSysMess.CurDevRow != null) DataSend.Disconnect(CSysMess.CurDevRow);
            // Reuses the running device process, or starts one and waits for its first output
            // line.
            Process device = TestApp.StartDevice();
            try
            {
                DataRow row = DeviceRow();
                DevMess mess = (DevMess)row["mess"];
                string guid = row["guid"].ToString();
                DataSend.Connect(row);
                Assert.True(mess.Online);

                // Four commands, each expecting one ack; every ack must name this device with
                // error 0.
                FrameBuild.BuildFrame(row, mess.PeqList["Out0"][1], 5, false);
                FrameBuild.BuildFrame(row, mess.McuGainList["Main"], 26, false);
                FrameBuild.BuildFrame(row, new ProPresetSave { PresetNo = 3, PresetName = Encoding.UTF8.GetBytes("POS1") }, 9, false);
                FrameBuild.BuildFrame(row, new ProPresetLoad { LoadNo = 3 }, 10, false);
                Assert.True(TestApp.Until(() => { lock (acks) return acks.Count == 4; }));
                Assert.All(acks, a => Assert.Equal(guid + " 0", a));

                // A level reply lands in DspVuList[mode] in its order, then DspVuEvents names the device.
                FrameBuild.BuildVuFrame(row);
                Assert.True(TestApp.Until(() => { lock (vus) return vus.Count == 1; }));
                Assert.Equal(guid, vus[0]);
                // Mode 0 levels must lie between -40 and 0 dB, with half a decibel of slack; In6
                // in mode 1 reads -80.
                Assert.All(mess.DspVuList[0].Values, v => Assert.InRange(v.DspVu.Level, -40.5f, 0.5f));
                Assert.Equal(-80f, mess.DspVuList[1]["In6"].DspVu.Level);

                // A frame with a bad sum gets no ack: the device answers only the good frame after it.
                using (TcpClient raw = new TcpClient("127.0.0.1", int.Parse(ConfigurationManager.AppSettings["DevicePort"])))
                {
                    byte[] bad = new DataFrame { Cmd = 0x0B, Payload = new byte[] { 4 } }.ToBytes();
                    bad[bad.Length - 1]++;
                    byte[] good = new DataFrame { Cmd = 0x0B, Payload = new byte[] { 5 } }.ToBytes();
                    // Both frames go in one write, so the device has to find the good frame after
                    // dropping the bad one.
                    raw.GetStream().Write(bad.Concat(good).ToArray(), 0, bad.Length + good.Length);
                    raw.GetStream().ReadTimeout = 5000;
                    // The reply's payload is the acked command 0x0B followed by 0.
                    Assert.Equal(new byte[] { 0x0B, 0 }, DataFrame.Read(raw.GetStream()).Payload);
                    // Closing the send side ends the exchange; Read then reaches the end of the
                    // stream and returns null.
                    raw.Client.Shutdown(SocketShutdown.Send);
                    Assert.Null(DataFrame.Read(raw.GetStream()));
                }

                // Disconnect clears Online, and the same row can connect again afterwards.
                DataSend.Disconnect(row);
                Assert.False(mess.Online);
                DataSend.Connect(row);
                Assert.True(mess.Online);

                // The device going away clears Online; then nothing is queued.
                device.Kill();
                Assert.True(TestApp.Until(() => !mess.Online));
                FrameBuild.BuildFrame(row, mess.GainList["Out0"], 5, false);
                Assert.Empty(DataSend.DevFrameList[guid]);
            }
            finally
            {
                // DataReceive's events are static, so the handlers are removed even when an
                // assertion fails; otherwise later tests would keep feeding these lists.
                DataReceive.RecAckEvents -= onAck;
                DataReceive.DspVuEvents -= onVu;
                // Killed here only if it is still running after a failure; the next StartDevice
                // sees HasExited and starts a new process.
                if (!device.HasExited) device.Kill();
            }
        }
    }
}
