// Joined from 052_QuabedorFensanorIPL2700/src/File/Fonts.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
// Written from the callers of Files.Fonts (Files.cs, IPLPrinter), in the shape of Images.cs beside it.
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.File
{
    /// <summary>
    /// Specifies the Fonts class.
    /// </summary>
    public class Fonts
    {
        private ArrayList _list = new ArrayList();

        public Fonts()
        { }

        /// <summary>
        /// Adds the member to the collection.
        /// </summary>
        public int Add(Font font)
        {
            // Throws if FontNumber does not print as an int.
            Font temp = Locate(int.Parse(font.FontNumber.ToString()));
            if (temp != null)
                this.Remove(temp);
            return _list.Add(font);
        }

        /// <summary>
        /// Diposes the collection.
        /// </summary>
        public void Dispose()
        {
            Font img = null;
            for (int i=_list.Count - 1; i>=0; i--)
            {
                img = (Font) _list[i];
                img.Dispose();
                img = null;
                _list.RemoveAt(i);
            }
            _list.Clear();
            _list = null;
        }

        /// <summary>
        /// Resets the changed status.
        /// </summary>
        public void ResetChangedStatus()
        {
            foreach (Font img in _list)
            {
                img.ResetChangedStatus();
            }
        }

        /// <summary>
        /// Gets the change status.
        /// </summary>
        public bool GetChangeStatus()
        {
            foreach (Font img in _list)
            {
                if (img.GetChangeStatus())
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Gets the Count.
        /// </summary>
        public int Count
        {
            get { return _list.Count; }
        }

        /// <summary>
        /// Removes the specified object from the collection.
        /// </summary>
        public void Remove(Font font)
        {
            _list.Remove(font);
        }

        /// <summary>
        /// Removes all deleted fonts.
        /// </summary>
        public void RemoveDeletedFonts()
        {
            Font img = null;
            for (int i=_list.Count - 1; i>=0; i--)
            {
                img = (Font) _list[i];
                if (img.FontDelete.ToString() == "True")
                {
                    img = null;
                    _list.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Remove all all the member within collection.
        /// </summary>
        public void Clear()
        {
            _list.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        public Font this[int index]
        {
            get
            {
                return (Font) _list[index];
            }
        }

        /// <summary>
        /// Matches on text, so the number is compared with FontNumber's string form; returns the
        /// first match or null.
        /// </summary>
        public Font Locate(int number)
        {
            Font temp = null;
            foreach (Font img in _list)
            {
                if (img.FontNumber.ToString() == number.ToString())
                {
                    temp = img;
                    break;
                }
            }
            return temp;
        }

        /// <summary>
        /// Compares FontFriendlyName case-sensitively; returns the first match or null.
        /// </summary>
        public Font Locate(string name)
        {
            Font temp = null;
            foreach (Font img in _list)
            {
                if (img.FontFriendlyName.ToString() == name)
                {
                    temp = img;
                    break;
                }
            }
            return temp;
        }

        /// <summary>
        /// Output is "&lt;Fonts&gt;\n", then each font's serialized text in list order, then
        /// "&lt;/Fonts&gt;\n"; an empty collection yields only the two tags.
        /// </summary>
        public string Serialize()
        {
            Quabedor.Delta.IPL1060.Shared.HelpMethod helpMethod = new Quabedor.Delta.IPL1060.Shared.HelpMethod();
            string text = "<" + this.GetType().Name + ">\n";
            foreach (Font img in this)
            {
                text += helpMethod.SerializeObject(img);
            }
            text += "</" + this.GetType().Name + ">\n";
            return text;
        }

        /// <summary>
        /// Replaces the current contents without disposing them and does not clear the change
        /// status.
        /// </summary>
        public void DeSerialize(string intext)
        {
            _list = new ArrayList();

            // Character 1 becomes the split marker, so any occurrence already present in the input
            // is changed to character 2 first.
            intext = intext.Replace((char)1,(char)2);

            string tmp;
            try
            {
                // Takes the text between the Fonts tags; if no tag is found, indexing [1] throws
                // and the whole input is used instead.
                tmp = intext.Replace("<" + this.GetType().Name + ">", ((char)1).ToString())
                    .Replace("</" + this.GetType().Name + ">", ((char)1).ToString()).Split((char)1)[1];
            }
            catch
            {
                tmp = intext;
            }

            tmp = tmp.Replace((char)1, (char)2);

            Quabedor.Delta.IPL1060.Shared.HelpMethod helpMethod = new Quabedor.Delta.IPL1060.Shared.HelpMethod();

            Font img = new Font();

            // Splits on each Font open tag; element 0 is the text before the first tag and is
            // skipped, and the tag is added back before each piece is deserialized.
            string[] txtarray = tmp.Replace("<" + img.GetType().Name + ">", ((char)1).ToString()).Split((char)1);
            for (int i=1; i<=txtarray.GetUpperBound(0); i++)
            {
                img = new Font();
                helpMethod.DeSerialize(img, "<" + img.GetType().Name + ">"+txtarray[i]);
                // Add removes earlier entries with the same number, so the last duplicate in the
                // text wins.
                this.Add(img);
            }

        }

        /// <summary>
        /// Adds the resident fonts of the printer (DefaultFont set), which every IPL printer holds
        /// before any font is downloaded; fonts listed later by the printer under the same number
        /// are then not added again.
        /// </summary>
        public void Default()
        {
            string[] names = { "Standard", "Standard", "OCR-A", "", "", "", "", "OCR-B" };
            for (int i = 0; i < names.Length; i++)
            {
                if (names[i].Length > 0 && Locate(i) == null)
                {
                    this.Add(new Font(names[i], i, names[i], 200, 0, true));
                }
            }
            this.Add(new Font("Reduced", 10, "Reduced", 200, 0, true));
            this.Add(new Font("Bold", 20, "Bold", 200, 0, true));
            this.Add(new Font("Bold", 21, "Bold", 200, 0, true));
            this.Add(new Font("Bold", 22, "Bold", 200, 0, true));
        }
    }
}
