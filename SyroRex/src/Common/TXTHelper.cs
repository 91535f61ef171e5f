/*
 * Static helpers that write or read a whole text file and create a folder or delete a file. Each
 * method stands alone and shares no state. The two text methods turn any exception into a false or
 * null result, while the folder and file methods only report whether they acted and let exceptions
 * pass.
 */
using System;
using System.IO;
using System.Text;

namespace SyroRex.Common
{
    public class TXTHelper
    {
        #region TXT文本

        public static bool Write(string path, string cent)
        {
            try
            {
                // File.Create makes the file or empties an existing one, so the old content is
                // replaced.
                using (FileStream fs = File.Create(path))
                {
                    Byte[] info = new UTF8Encoding(true).GetBytes(cent);
                    fs.Write(info, 0, info.Length);
                    fs.Flush();
                }
                return true;
            }
            catch (Exception E)
            {
                // Any failure, such as a missing directory or a locked file, ends here.
                return false;
            }

        }

        public static string Read(string path)
        {
            try
            {
                StreamReader sr = new StreamReader(path);
                String line;
                string str = "";
                while ((line = sr.ReadLine()) != null)
                {
                    // Blank lines are dropped and each kept line gets a trailing space, so "a",
                    // "", "b" gives "a b ", and an empty file gives "".
                    if (!line.Equals("")) str += line + " ";
                }
                sr.Close();
                return str;
            }
            catch (Exception E)
            {
                // Any read error returns null, which no file's text can be.
                return null;
            }
        }
 
        #endregion
 
        #region 通用文件处理

        public static bool AddFolder(string Path)
        {
            bool flag = false;
            // Returns true only when this call created the folder. An existing folder gives false,
            // and errors from CreateDirectory pass to the caller.
            if (!Directory.Exists(Path))
            {
                Directory.CreateDirectory(Path);
                flag = true;
            }
            else
            {
                flag = false;
            }
            return flag;
        }

        public static bool DeleteFile(string Path)
        {
            bool flag = false;
            FileInfo fi = new FileInfo(Path);
            // A missing file gives false rather than an error. Errors from Delete pass to the
            // caller.
            if (fi.Exists)
            {
                fi.Delete();
                flag = true;
            }
            return flag;
        }

        #endregion
    }
}
