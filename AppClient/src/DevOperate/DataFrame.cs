/*
 * Encodes and decodes the device frame. ToBytes writes the header, command, preset, little-endian
 * length, payload and checksum. Read scans a stream for the header, reads the fixed fields, the
 * payload and the checksum, and returns the first frame whose checksum matches. Both directions
 * use the same Sum, so the checksum rule stays the same for sending and receiving.
 */
using System;
using System.IO;

namespace DevOperate
{
    /// <summary>
    /// 一帧数据，两个方向相同：A5 5A | 命令 | 预设 | 长度（2 字节，小端）| 数据 | 校验和。
    /// 校验和 = 命令到数据末尾各字节之和的低字节。
    /// </summary>
    public class DataFrame
    {
        #region 字段
        /// <summary>
        /// 命令
        /// </summary>
        public byte Cmd;

        /// <summary>
        /// 预设号（0x06 写入的预设槽）
        /// </summary>
        public byte Preset;

        /// <summary>
        /// 数据
        /// </summary>
        public byte[] Payload = new byte[0];
        #endregion

        #region 编码
        /// <summary>
        /// 整帧字节
        /// </summary>
        public byte[] ToBytes()
        {
            int len = this.Payload.Length;
            // The 7 extra bytes are two header bytes, command, preset, two length bytes and the
            // checksum. A 3-byte payload gives 10 bytes, with the checksum at index 9.
            byte[] b = new byte[len + 7];
            b[0] = 0xA5;
            b[1] = 0x5A;
            b[2] = this.Cmd;
            b[3] = this.Preset;
            // Low byte first. A length of 300 (0x12C) is written as 0x2C, 0x01.
            b[4] = (byte)len;
            b[5] = (byte)(len >> 8);
            this.Payload.CopyTo(b, 6);
            // Sums indices 2 through len + 5: command, preset, both length bytes and the payload.
            b[len + 6] = Sum(b, 2, len + 4);
            return b;
        }

        /// <summary>
        /// 从 start 起 count 个字节之和的低字节
        /// </summary>
        private static byte Sum(byte[] b, int start, int count)
        {
            int sum = 0;
            // The sum is kept in an int, and the byte cast keeps only the low byte: 0x1F3 becomes
            // 0xF3.
            for (int i = start; i < start + count; i++) sum += b[i];
            return (byte)sum;
        }
        #endregion

        #region 解码
        /// <summary>
        /// 从流中读出一帧：先找帧头 A5 5A；校验和不对的帧丢弃（交给 dropped），接着读下一帧。
        /// 流结束时返回 null。
        /// </summary>
        public static DataFrame Read(Stream s, Action<DataFrame> dropped = null)
        {
            while (true)
            {
                int c, last = -1;
                while ((c = s.ReadByte()) >= 0 && !(last == 0xA5 && c == 0x5A)) last = c;
                // head holds command, preset, length low byte and length high byte.
                byte[] head = c < 0 ? null : ReadFull(s, 4);
                if (head == null) return null;
                int len = head[2] | head[3] << 8;
                // The payload plus the one checksum byte.
                byte[] rest = ReadFull(s, len + 1);
                if (rest == null) return null;
                DataFrame f = new DataFrame { Cmd = head[0], Preset = head[1], Payload = new byte[len] };
                Array.Copy(rest, f.Payload, len);
                // The checksum is summed in two parts. Wrapping each part to a byte and then the
                // total gives the same low byte as one pass over the bytes.
                if ((byte)(Sum(head, 0, 4) + Sum(rest, 0, len)) == rest[len]) return f;
                // The bad frame is reported, and the loop goes back to scanning for the next
                // header.
                if (dropped != null) dropped(f);
            }
        }

        /// <summary>
        /// 读满 n 个字节，流先结束则返回 null
        /// </summary>
        private static byte[] ReadFull(Stream s, int n)
        {
            byte[] b = new byte[n];
            for (int got = 0, r; got < n; got += r)
            {
                // Stream.Read may return fewer bytes than asked for, so reading continues; a
                // result of 0 means the stream has ended.
                if ((r = s.Read(b, got, n - got)) <= 0) return null;
            }
            return b;
        }
        #endregion
    }
}
