/*
 * Holds a list of Image objects and keeps each image number at most once when images go in through
 * Add, because Add first removes any image already holding that number. Lookups scan the list by
 * number or by friendly name and return the first hit or null. Serialize and DeSerialize turn the
 * whole list into one tagged text block and back, passing each image to HelpMethod, and
 * DeSerialize sends every parsed image through Add. Change tracking and disposal are passed on to
 * each Image.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.File
{
    /// <summary>
    /// Specifies the Images class.
    /// </summary>
    public class Images
    {
        private ArrayList _list = new ArrayList();

        public Images()
        { }

        /// <summary>
        /// Adds the member to the collection.
        /// </summary>
        public int Add(Image image)
        {
            // int.Parse throws when the number's text is not an integer; removing a match first
            // makes a re-added number replace the old entry rather than duplicate it.
            Image temp = Locate(int.Parse(image.ImageNumber.ToString()));
            if (temp != null)
                this.Remove(temp);
            return _list.Add(image);
        }

        /// <summary>
        /// Diposes the collection.
        /// </summary>
        public void Dispose()
        {
            Image img = null;
            for (int i=_list.Count - 1; i>=0; i--)
            {
                img = (Image) _list[i];
                img.Dispose();
                img = null;
                _list.RemoveAt(i);
            }
            _list.Clear();
            // After this the instance can't be used again, since every other member reads _list
            // and would meet null.
            _list = null;
        }

        /// <summary>
        /// Resets the changed status.
        /// </summary>
        public void ResetChangedStatus()
        {
            foreach (Image img in _list)
            {
                img.ResetChangedStatus();
            }
        }

        /// <summary>
        /// Gets the change status.
        /// </summary>
        public bool GetChangeStatus()
        {
            foreach (Image img in _list)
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
        public void Remove(Image image)
        {
            _list.Remove(image);
        }

        /// <summary>
        /// Removes all deleted images.
        /// </summary>
        public void RemoveDeletedImages()
        {
            Image img = null;
            // Iterates backwards so removing index i leaves indices 0 to i-1 untouched; with three
            // images where the last two are flagged, index 2 goes, then index 1, and index 0
            // stays.
            for (int i=_list.Count - 1; i>=0; i--)
            {
                img = (Image) _list[i];
                if (img.ImageDelete.ToString() == "True")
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

        public Image this[int index]
        {
            get
            {
                return (Image) _list[index];
            }
        }

        public Image Locate(int number)
        {
            Image temp = null;
            foreach (Image img in _list)
            {
                // Compares as text; the first match is returned, or null when none matches.
                if (img.ImageNumber.ToString() == number.ToString())
                {
                    temp = img;
                    break;
                }
            }
            return temp;
        }

        public Image Locate(string name)
        {
            Image temp = null;
            foreach (Image img in _list)
            {
                if (img.ImageFriendlyName.ToString() == name)
                {
                    temp = img;
                    break;
                }
            }
            return temp;
        }

        public string Serialize()
        {
            Quabedor.Fensanor.IPL2700.Shared.HelpMethod helpMethod = new Quabedor.Fensanor.IPL2700.Shared.HelpMethod();
            // The wrapper tag is the runtime type name, so an empty collection yields just the
            // open and close tags, each followed by a newline.
            string text = "<" + this.GetType().Name + ">\n";
            foreach (Image img in this)
            {
                text += helpMethod.SerializeObject(img);
            }
            text += "</" + this.GetType().Name + ">\n";
            return text;
        }

        public void DeSerialize(string intext)
        {
            _list = new ArrayList();

            intext = intext.Replace((char)1,(char)2);

            string tmp;
            try
            {
                // Both wrapper tags become char 1 and element 1 of the split is the text between
                // them; input without the open tag splits into one element, indexing [1] throws,
                // and the catch keeps the whole text.
                tmp = intext.Replace("<" + this.GetType().Name + ">", ((char)1).ToString())
                    .Replace("</" + this.GetType().Name + ">", ((char)1).ToString()).Split((char)1)[1];
            }
            catch
            {
                tmp = intext;
            }

            tmp = tmp.Replace((char)1, (char)2);

            Quabedor.Fensanor.IPL2700.Shared.HelpMethod helpMethod = new Quabedor.Fensanor.IPL2700.Shared.HelpMethod();

            Image img = new Image();

            // Splits at each "<Image>" tag; element 0 is whatever came before the first tag and is
            // skipped by the loop starting at 1. For "<Images>\n<Image>a<Image>b</Images>" the
            // pieces are "\n", "a" and "b", giving two images.
            string[] txtarray = tmp.Replace("<" + img.GetType().Name + ">", ((char)1).ToString()).Split((char)1);
            for (int i=1; i<=txtarray.GetUpperBound(0); i++)
            {
                img = new Image();
                // The split-off tag is restored before HelpMethod reads the segment; through Add a
                // later image with a repeated number replaces an earlier one.
                helpMethod.DeSerialize(img, "<" + img.GetType().Name + ">"+txtarray[i]);
                this.Add(img);
            }

        }

    }
}
