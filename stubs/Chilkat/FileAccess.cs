// Stand-in for the Chilkat library (see MethodStatus.cs): writing a text file in a charset.
namespace Chilkat
{
    using System.IO;
    using System.Text;

    public class FileAccess : MethodStatus
    {
        /// <summary>
        /// Writes the text in the named charset, with the charset's preamble first when asked.
        /// </summary>
        public bool WriteEntireTextFile(string path, string text, string charset, bool includePreamble)
        {
            return Run(() =>
            {
                Encoding encoding = Encoding.GetEncoding(charset);
                using (FileStream file = File.Create(path))
                {
                    byte[] preamble = includePreamble ? encoding.GetPreamble() : new byte[0];
                    byte[] bytes = encoding.GetBytes(text);
                    file.Write(preamble, 0, preamble.Length);
                    file.Write(bytes, 0, bytes.Length);
                }
                return true;
            });
        }
    }
}
