using System;

namespace Quabedor.Shared
{
    public delegate void ChangeEventHandler(object sender, EventArgs e);
    //values that can be read and write to the device
    //might contain different parts as for instance realtime data or settings
    public interface IDataExchange
    {
        bool CanExport();
        /// <summary>
        /// Takes a path, while Export takes no arguments and returns a string.
        /// </summary>
        bool CanImport(string path);
        //export the data of an object

        string Export();

        //import the data from a string
        void Import(string path);
    }
}
