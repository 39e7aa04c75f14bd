// The feedback the form collects, saved as XML for the uploader.
using System.IO;
using System.Xml.Serialization;

namespace com.hp.cpc.asl
{
    public class payload
    {
        public string feedbackType;
        public string sourceId;
        public string pcTargetId;
        public string contextId;
        public string contextRevision;
        public string questionaireInfo;
        public string comments;
        public string modelNumber;
        public string dateCollected;

        // Writes the fields as XML to path; the file is closed when this returns.
        public void save(string path)
        {
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                new XmlSerializer(typeof(payload)).Serialize(fs, this);
            }
        }
    }
}
