using System;
using System.Collections;
using Quabedor.Delta.IPL1060.Parameter;
using Quabedor.Delta.IPL1060.Shared;


namespace Quabedor.Delta.IPL1060.File
{
    /// <summary>
    /// Summary description for Images.
    /// </summary>
    public class Images
    {
        /// <summary>
        /// Untyped list whose entries are all cast to Image; adding any other type makes later
        /// casts throw.
        /// </summary>
        private ArrayList _list = new ArrayList();

        public Images()
        {
        }

        /// <summary>
        /// Adds an objecct to the array
        /// </summary>
        public int Add(Image image)
        {
            // Removes one if its already in the list
            Image tmp = Locate(int.Parse(image.ImageNumber.ToString()));
            if (tmp != null)
            {
                this.Remove(tmp);
            }
            // The return value is the new entry's index in the list.
            return _list.Add(image);
        }

        /// <summary>
        /// explicitly calls the dispose on all the image objects... if any.
        /// </summary>
        public void Dispose()
        {
            Image obj = null;

            // Goes backwards so RemoveAt does not shift the entries still to be visited.
            for (int i = _list.Count - 1; i >= 0; i--)
            {
                obj = (Image)_list[i];
                obj.Dispose();
                obj = null;
                _list.RemoveAt(i);
            }
            _list.Clear();
            // After this call the list is null, so any further use of the collection throws.
            _list = null;
        }

        /// <summary>
        /// Resets the Changed status for all the objects.
        /// </summary>
        public void ResetChangedStatus()
        {
            foreach (Image i in _list)
            {
                i.ResetChangedStatus();
            }
        }

        /// <summary>
        /// Checks any of the Changed status for all the objects.
        /// </summary>
        public bool GetChangeStatus()
        {
            foreach (Image i in _list)
            {
                // Stops at the first changed image; an empty list reports no change.
                if (i.GetChangeStatus())
                    return true;
            }
            return false;
        }
        /// <summary>
        /// returns the entire count of objects
        /// </summary>
        public int Count
        {
            get
            {
                return _list.Count;
            }
        }

        /// <summary>
        /// Removes this object from the array
        /// </summary>
        public void Remove(Image image)
        {
            _list.Remove(image);
        }

        public void RemoveDeletedImages()
        {
            Image tmp = null;
            for (int i = _list.Count - 1; i >= 0; i--)
            {
                tmp = (Image)_list[i];
                // Compares exact case "True", which matches the delete flag's printer value for
                // index 0.
                if (tmp.ImageDelete.ToString() == "True")
                {
                    tmp = null;
                    // Only drops the entry from the list; deleted images are not disposed here.
                    _list.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Clears our list
        /// </summary>

        public void Clear()
        {
            _list.Clear();
        }
        /// <summary>
        /// Get Enumerator
        /// </summary>

        public IEnumerator GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        /// <summary>
        /// Indexer to access index i directly
        /// </summary>
        public Image this[int index]
        {
            get
            {
                return (Image)_list[index];
            }
        }

        /// <summary>
        /// Locates an image by it's number.
        /// </summary>
        public Image Locate(int number)
        {
            Image hdr = null;

            foreach (Image h in _list)
            {
                // Matches by text, not by integer value, so the number must format the same way on
                // both sides.
                if (h.ImageNumber.ToString() == number.ToString())
                {
                    hdr = h;
                    // Returns the first match only; Add keeps numbers unique so there should be at
                    // most one.
                    break;
                }
            }
            return hdr;
        }

        /// <summary>
        /// Locates an image by it's name.
        /// </summary>
        public Image Locate(string name)
        {
            Image hdr = null;

            foreach (Image h in _list)
            {
                // Case-sensitive exact match; an empty name matches the first image with no name.
                if (h.ImageFriendlyName.ToString() == name)
                {
                    hdr = h;
                    break;
                }
            }
            return hdr;
        }

        /// <summary>
        /// Prepares the text for the printer.
        /// </summary>
        public string Serialize()
        {
            HelpMethod hm = new HelpMethod();
            // Output is each image wrapped in the <Images> ... </Images> tags, one tag per line.
            string returnText = "<" + this.GetType().Name + ">\n";

            foreach (Image header in this)
            {
                returnText += hm.SerializeObject(header);
            }

            returnText += "</" + this.GetType().Name + ">\n";
            return returnText;
        }

        /// <summary>
        /// DeSerializes the text class into the 
        /// object
        /// </summary>
        /// <param name="inText">the class serialized by the Serialize function</param>
        public void DeSerialize(string inText)
        {
            // Replaces the whole list; images present before the call are discarded and not
            // disposed.
            _list = new ArrayList();
            // Characters \x01 and \x02 are used as split markers, so any \x01 already in the input
            // is turned into \x02 first.
            inText = inText.Replace('\x0001', '\x0002');
            string xmlText;

            try
            {
                // Both class tags become \x01, so index 1 is the text between them; with no tags,
                // indexing throws and the whole input is used.
                xmlText = inText.Replace(("<" + GetType().Name + ">"), "\x0001").Replace(("</" + GetType().Name + ">"), "\x0001").Split('\x0001')[1];
            }
            catch
            {
                xmlText = inText;
            }
            xmlText = xmlText.Replace('\x0001', '\x0002');

            HelpMethod hm = new HelpMethod();
            Image header = new Image();
            // Each opening Image tag becomes a split point, so element 0 is the text before the
            // first image and gets skipped.
            string xmlInText = xmlText.Replace(("<" + header.GetType().Name + ">"), "\x0001");
            string[] hdrList = xmlInText.Split('\x0001');

            for (int i = 1; i <= hdrList.GetUpperBound(0); i++)
            {
                header = new Image();
                // The opening tag was consumed by the split, so it is put back before the text is
                // handed to HelpMethod.
                hm.DeSerialize(header, "<" + header.GetType().Name + ">" + hdrList[i]);
                // Goes through Add, so a repeated image number in the text keeps only the last
                // copy.
                Add(header);
            }
        }
    }
}
