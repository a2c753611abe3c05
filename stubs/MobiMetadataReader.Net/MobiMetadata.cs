// Replacement for the MobiMetadataReader.Net library, which no registry here serves: written from
// ConvertForm.OpenMobi, its only caller, and the MOBI format. It reads the EXTH records of a MOBI book.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MobiMetadataReader.Net.Metadata
{
    /// <summary>
    /// MOBI文件的信息
    /// </summary>
    public class MobiMetadata
    {
        /// <summary>
        /// 第0条记录中的MOBI头
        /// </summary>
        public MobiHeader MobiHeader { get; private set; }

        /// <summary>
        /// 读取MOBI文件：PalmDB头、记录列表和第0条记录
        /// </summary>
        /// <param name="filename"></param>
        public MobiMetadata(string filename)
        {
            byte[] data = File.ReadAllBytes(filename);
            if (data.Length < 86 || Encoding.ASCII.GetString(data, 60, 8) != "BOOKMOBI")
            {
                throw new InvalidDataException("Not a MOBI file.");
            }
            int record0 = (int)BigEndian.ReadUInt32(data, 78);
            MobiHeader = new MobiHeader(data, record0 + 16);
        }
    }

    /// <summary>
    /// MOBI头
    /// </summary>
    public class MobiHeader
    {
        /// <summary>
        /// EXTH头（没有EXTH时全部为空）
        /// </summary>
        public EXTHHeader EXTHHeader { get; private set; }

        /// <summary>
        /// 读取MOBI头，及其后的EXTH头
        /// </summary>
        /// <param name="data"></param>
        /// <param name="offset">MOBI头的位置</param>
        public MobiHeader(byte[] data, int offset)
        {
            if (Encoding.ASCII.GetString(data, offset, 4) != "MOBI")
            {
                throw new InvalidDataException("No MOBI header.");
            }
            uint headerLength = BigEndian.ReadUInt32(data, offset + 4);
            var textEncoding = Encoding.GetEncoding((int)BigEndian.ReadUInt32(data, offset + 12));
            bool hasEXTH = (BigEndian.ReadUInt32(data, offset + 0x70) & 0x40) != 0;
            EXTHHeader = new EXTHHeader(data, hasEXTH ? offset + (int)headerLength : -1, textEncoding);
        }
    }

    /// <summary>
    /// EXTH头
    /// </summary>
    public class EXTHHeader
    {
        Dictionary<uint, string> records = new Dictionary<uint, string>();

        /// <summary>
        /// 读取EXTH记录
        /// </summary>
        /// <param name="data"></param>
        /// <param name="offset">EXTH头的位置；-1：没有EXTH头</param>
        /// <param name="textEncoding">MOBI头中的字符集</param>
        public EXTHHeader(byte[] data, int offset, Encoding textEncoding)
        {
            if (offset < 0)
            {
                return;
            }
            if (Encoding.ASCII.GetString(data, offset, 4) != "EXTH")
            {
                throw new InvalidDataException("No EXTH header.");
            }
            uint count = BigEndian.ReadUInt32(data, offset + 8);
            int position = offset + 12;
            for (uint i = 0; i < count; i++)
            {
                uint type = BigEndian.ReadUInt32(data, position);
                int length = (int)BigEndian.ReadUInt32(data, position + 4);
                if (records.ContainsKey(type) == false)
                {
                    records[type] = textEncoding.GetString(data, position + 8, length - 8);
                }
                position += length;
            }
        }

        string Record(uint type)
        {
            string value;
            return records.TryGetValue(type, out value) ? value : "";
        }

        public string Author { get { return Record(100); } }
        public string Publisher { get { return Record(101); } }
        public string Description { get { return Record(103); } }
        public string Subject { get { return Record(105); } }
        public string PublishedDate { get { return Record(106); } }
        public string Rights { get { return Record(109); } }
        public string Source { get { return Record(112); } }
        public string UpdatedTitle { get { return Record(503); } }
    }

    /// <summary>
    /// 读取大端字节序的整数
    /// </summary>
    static class BigEndian
    {
        public static uint ReadUInt32(byte[] data, int offset)
        {
            return (uint)(data[offset] << 24 | data[offset + 1] << 16 | data[offset + 2] << 8 | data[offset + 3]);
        }
    }
}
