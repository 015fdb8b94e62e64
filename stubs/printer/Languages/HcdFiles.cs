// Stand-in printer for tests and manual runs (it replaces a real printer): the fonts, images and
// alias files of an HCD printer. Uploads land in the printer's file store (tests read them in
// ReceivedFiles); InstallFiles moves one into the folder of its kind, where GetFiles lists it with
// Location "Non Resident". Two resident fonts are always listed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security;
using System.Text;

namespace Quabedor.StandIn.Printer.Languages
{
    public static class HcdFiles
    {
        /// <summary>Where UpgradeResource Prepare tells the host to upload firmware.</summary>
        public const string UpgradeFolder = "/tmp";
        /// <summary>The DataPacketSize in SYSTEMINFO: the largest PACKET the host sends.</summary>
        public const int PacketSize = 4096;

        static readonly string[] ResidentFonts = { "Univers.ttf", "CG Times.ttf" };

        /// <summary>The folder of a kind of file (Font, Image, Alias), or null.</summary>
        public static string Folder(string type)
        {
            switch (type)
            {
                case "Font": return "/c/fonts";
                case "Image": return "/c/images";
                case "Alias": return "/c/alias";
            }
            return null;
        }

        /// <summary>One File element per file of the kind.</summary>
        public static string List(StandInPrinter printer, string type)
        {
            var sb = new StringBuilder();
            if (type == "Font")
            {
                foreach (string name in ResidentFonts)
                    File(sb, name, "/rom/fonts/" + name, 0, "Resident", null);
            }
            string folder = Folder(type);
            if (folder != null)
            {
                foreach (Tuple<string, bool, long> entry in printer.Files.List(folder))
                {
                    if (!entry.Item2)
                    {
                        string path = folder + "/" + entry.Item1;
                        File(sb, entry.Item1, path, entry.Item3, "Non Resident", type == "Font" ? printer.GetSetting("FontID " + path) : null);
                    }
                }
            }
            return sb.ToString();
        }

        static void File(StringBuilder sb, string name, string path, long size, string location, string fontId)
        {
            int dot = name.LastIndexOf('.');
            sb.AppendFormat(CultureInfo.InvariantCulture, "<File Name=\"{0}\" Path=\"{1}\" Type=\"{2}\" Size=\"{3}\" Location=\"{4}\"",
                SecurityElement.Escape(name), SecurityElement.Escape(path), dot < 0 ? "" : name.Substring(dot + 1).ToUpperInvariant(), size, location);
            if (fontId != null)
                sb.AppendFormat(" FontID=\"{0}\" ShortName=\"{1}\" Language=\"\"", SecurityElement.Escape(fontId), SecurityElement.Escape(fontId));
            sb.Append("></File>");
        }

        /// <summary>Moves an uploaded file into the folder of its kind; false when there is no such upload.</summary>
        public static bool Install(StandInPrinter printer, string type, string path, string fontId)
        {
            string folder = Folder(type);
            byte[] data = path == null ? null : printer.Files.Get(path);
            if (folder == null || data == null)
                return false;
            string target = folder + "/" + path.Substring(path.LastIndexOf('/') + 1);
            printer.Files.Delete(path);
            printer.Files.Put(target, data, false);
            if (fontId != null)
                printer.SetSetting("FontID " + target, fontId);
            return true;
        }
    }
}
