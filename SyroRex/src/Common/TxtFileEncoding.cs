/*
 * Guesses the encoding of a file or stream from its leading byte-order mark and falls back to a
 * default when no mark matches. The overloads without a default pass Encoding.Default on. The path
 * form opens a FileStream, hands it to the FileStream form and closes it. The FileStream form
 * looks at up to four leading bytes and restores the stream position afterwards. The plain Stream
 * overload reads through a BinaryReader instead, and when no mark is found it reads the whole
 * stream and checks it with IsUTF8Bytes, so UTF-8 without a mark can also be recognized.
 */
using System;
using System.Text;
using System.IO;

namespace SyroRex.Common
{
    //判断文本编码类
    public class TxtFileEncoding
    {
        /// <summary>
        /// 给定文件的路径，读取文件的二进制数据，判断文件的编码类型
        /// </summary>
        /// <param name="fileName">文件路径</param>
        /// <returns>文件的编码类型</returns>
        public static System.Text.Encoding GetEncoding(string fileName)
        {
            return GetEncoding(fileName, System.Text.Encoding.Default);
        }

        /// <summary>
        /// 通过给定的文件流，判断文件的编码类型
        /// </summary>
        /// <param name="stream">文件流</param>
        /// <returns>文件的编码类型</returns>
        public static System.Text.Encoding GetEncoding(FileStream stream)
        {
            return GetEncoding(stream, System.Text.Encoding.Default);
        }

        /// <summary>
        /// 给定文件的路径，读取文件的二进制数据，判断文件的编码类型
        /// </summary>
        /// <param name="fileName">文件路径</param>
        /// <returns>文件的编码类型</returns>
        public static System.Text.Encoding GetEncoding(string fileName,
                               System.Text.Encoding defaultEncoding)
        {
            // Opens the existing file for reading and throws if it is missing.
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            System.Text.Encoding targetEncoding = GetEncoding(fs, defaultEncoding);
            fs.Close();
            return targetEncoding;
        }

        /// <summary>
        /// 通过给定的文件流，判断文件的编码类型
        /// </summary>
        /// <param name="stream">文件流</param>
        /// <returns>文件的编码类型</returns>
        public static System.Text.Encoding GetEncoding(FileStream stream, System.Text.Encoding defaultEncoding)
        {
            System.Text.Encoding targetEncoding = defaultEncoding;
            // A null stream or one shorter than two bytes returns the default and leaves the
            // position untouched.
            if (stream != null && stream.Length >= 2)
            {
                //保存文件流的前4个字节
                byte byte1 = 0;
                byte byte2 = 0;
                byte byte3 = 0;
                byte byte4 = 0;
                //保存当前Seek位置
                long origPos = stream.Seek(0, SeekOrigin.Current);
                stream.Seek(0, SeekOrigin.Begin);

                int nByte = stream.ReadByte();
                byte1 = Convert.ToByte(nByte);
                byte2 = Convert.ToByte(stream.ReadByte());
                // In a two-byte stream byte3 and byte4 stay 0, so only the two-byte marks can
                // match there.
                if (stream.Length >= 3)
                {
                    byte3 = Convert.ToByte(stream.ReadByte());
                }
                if (stream.Length >= 4)
                {
                    byte4 = Convert.ToByte(stream.ReadByte());
                }
                //根据文件流的前4个字节判断Encoding
                //Unicode {0xFF, 0xFE};
                //BE-Unicode {0xFE, 0xFF};
                //UTF8 = {0xEF, 0xBB, 0xBF};
                if (byte1 == 0xFE && byte2 == 0xFF)
                {
                    targetEncoding = System.Text.Encoding.BigEndianUnicode;
                }
                // FF FE followed by a third byte of FF is not treated as Unicode and keeps the
                // earlier result.
                if (byte1 == 0xFF && byte2 == 0xFE && byte3 != 0xFF)
                {
                    targetEncoding = System.Text.Encoding.Unicode;
                }
                // The three marks begin with different bytes, so at most one of these checks
                // matches. For example, EF BB BF 41 gives UTF8.
                if (byte1 == 0xEF && byte2 == 0xBB && byte3 == 0xBF)
                {
                    targetEncoding = System.Text.Encoding.UTF8;
                }
                stream.Seek(origPos, SeekOrigin.Begin);
            }
            return targetEncoding;
        }

        public static System.Text.Encoding GetEncoding(System.IO.Stream fs)
        {
            byte[] Unicode = new byte[] { 0xFF, 0xFE };
            byte[] UnicodeBIG = new byte[] { 0xFE, 0xFF };
            byte[] UTF8 = new byte[] { 0xEF, 0xBB, 0xBF }; //带BOM 
            System.Text.Encoding targetEncoding = Encoding.Default;
            // The reader starts at the stream's current position. Closing it at the end also
            // closes fs.
            BinaryReader r = new System.IO.BinaryReader(fs, System.Text.Encoding.Default);
            // ReadBytes returns fewer than four bytes for a short stream, which is why each test
            // below checks ss.Length.
            byte[] ss = r.ReadBytes(4);
            if (ss.Length >= 2 && ss[0] == 0xFE && ss[1] == 0xFF)
            {
                targetEncoding = System.Text.Encoding.BigEndianUnicode;
            }
            else if (ss.Length >= 2 && ss[0] == 0xFF && ss[1] == 0xFE)
            {
                targetEncoding = System.Text.Encoding.Unicode;
            }
            else if (ss.Length >= 3 && ss[0] == 0xEF && ss[1] == 0xBB && ss[2] == 0xBF)
            {
                targetEncoding = System.Text.Encoding.UTF8;
            }
            else
            {
                // With no mark, the data is tested as UTF-8 from its first byte, the four bytes
                // already read included. If the length does not fit in an int, num stays 0.
                int num;
                int.TryParse(fs.Length.ToString(), out num);
                // Steps back over the bytes just read, so the following read starts where this
                // method began.
                fs.Seek(-ss.Length, SeekOrigin.Current);
                ss = r.ReadBytes(num);
                if (IsUTF8Bytes(ss))
                    targetEncoding = System.Text.Encoding.UTF8;
            }
            r.Close();
            return targetEncoding;
        }

        private static bool IsUTF8Bytes(byte[] data)
        {
            // A value of 1 means the next byte must start a character. A larger value counts the
            // continuation bytes still owed, plus one.
            int charByteCounter = 1; //计算当前正分析的字符应还有的字节数   
            byte curByte; //当前分析的字节.   
            for (int i = 0; i < data.Length; i++)
            {
                curByte = data[i];
                if (charByteCounter == 1)
                {
                    if (curByte >= 0x80)
                    {
                        //判断当前   
                        while (((curByte <<= 1) & 0x80) != 0)
                        {
                            charByteCounter++;
                        }
                        //标记位首位若为非0 则至少以2个1开始 如:110XXXXX...........1111110X   
                        if (charByteCounter == 1 || charByteCounter > 6)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    //若是UTF-8 此时第一位必须为1   
                    if ((curByte & 0xC0) != 0x80)
                    {
                        return false;
                    }
                    // After the last continuation byte the counter is back at 1, ready for the
                    // next lead byte.
                    charByteCounter--;
                }
            }
            // Input that ends in the middle of a multibyte character is not UTF-8.
            if (charByteCounter > 1)
            {
                return false;
            }
            // An empty array returns true.
            return true;

        }

    }
}
