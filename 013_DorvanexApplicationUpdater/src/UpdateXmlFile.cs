/*
 * Derives both list file names from one base name: "upd" gives "upd.gz" and "upd.xml".
 */
namespace Dorvanex.ApplicationUpdater
{
    public sealed class UpdateXmlFile
    {
        public readonly string Name;

        public UpdateXmlFile(string name)
        {
            Name = name;
        }

        public string FileName
        {
            get { return Name + ".gz"; }
        }

        public string ObsoleteXmlFileName
        {
            get { return Name + ".xml"; }
        }
    }
}
