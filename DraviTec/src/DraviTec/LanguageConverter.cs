using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DraviTec
{
    /// <summary>
    /// The texts of the window by number, read from a file of lines "id=text".
    /// </summary>
    public class LanguageConverter
    {
        private Dictionary<int, string> _texts = new Dictionary<int, string>();

        public LanguageConverter(string strPath)
        {
            foreach (string strLine in File.ReadAllLines(strPath, Encoding.UTF8))
            {
                int nIndex = strLine.IndexOf('=');
                _texts[int.Parse(strLine.Substring(0, nIndex))] = strLine.Substring(nIndex + 1);
            }
        }

        /// <summary>
        /// An id the file lacks gives an empty text.
        /// </summary>
        public string Convert(int nId)
        {
            string strText;
            return _texts.TryGetValue(nId, out strText) ? strText : string.Empty;
        }
    }
}
