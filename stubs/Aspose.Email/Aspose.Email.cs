// Stand-in for the paid Aspose.Email library, with only the members this program calls. A store is
// kept as a plain XML file: <store><folder name="..."><message subject="" to="" from="" cc=""
// date="2014-03-07T15:05:00">HTML body</message><folder ...>...</folder></folder></store>.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Aspose.Email.Outlook
{
    public class MapiMessage
    {
        public DateTime DeliveryTime { get; set; }
        public string BodyHtml { get; set; }
    }
}

namespace Aspose.Email.Outlook.Pst
{
    public enum FileFormat
    {
        Pst
    }

    public class PersonalStorage : IDisposable
    {
        private XDocument document;

        public static PersonalStorage FromFile(string path)
        {
            // Parses the file as XML and requires a store root, so a non-XML file throws
            // XmlException and any other root throws FormatException; Aspose.Email reads the
            // binary Outlook PST/OST format instead.
            XDocument document = XDocument.Load(path);
            if (document.Root.Name != "store")
                throw new FormatException(path + " is not a store.");
            return new PersonalStorage { document = document };
        }

        public FolderInfo RootFolder
        {
            get { return new FolderInfo(document.Root); }
        }

        public MapiMessage ExtractMessage(MessageInfo messageInfo)
        {
            return new MapiMessage { DeliveryTime = (DateTime)messageInfo.Element.Attribute("date"), BodyHtml = messageInfo.Element.Value };
        }

        public void SaveAs(string path, FileFormat format)
        {
            // Ignores the format argument and writes the XML text again, where Aspose.Email writes
            // the requested Outlook format.
            document.Save(path);
        }

        public void Dispose()
        {
            document = null;
        }
    }

    public class FolderInfo
    {
        private readonly XElement element;

        internal FolderInfo(XElement element)
        {
            this.element = element;
        }

        public string DisplayName
        {
            get { return (string)element.Attribute("name"); }
        }

        public int ContentCount
        {
            get { return element.Elements("message").Count(); }
        }

        public FolderInfoCollection GetSubFolders()
        {
            FolderInfoCollection folders = new FolderInfoCollection();
            folders.AddRange(element.Elements("folder").Select(folder => new FolderInfo(folder)));
            return folders;
        }

        public MessageInfoCollection GetContents()
        {
            return GetContents(0, ContentCount);
        }

        public MessageInfoCollection GetContents(int startIndex, int count)
        {
            MessageInfoCollection messages = new MessageInfoCollection();
            messages.AddRange(element.Elements("message").Skip(startIndex).Take(count).Select(message => new MessageInfo(message)));
            return messages;
        }
    }

    public class FolderInfoCollection : List<FolderInfo>
    {
    }

    public class MessageInfoCollection : List<MessageInfo>
    {
    }

    public class MessageInfo
    {
        internal readonly XElement Element;

        internal MessageInfo(XElement element)
        {
            Element = element;
        }

        public string Subject
        {
            get { return Attribute("subject"); }
        }

        public string DisplayTo
        {
            get { return Attribute("to"); }
        }

        public string SenderRepresentativeName
        {
            get { return Attribute("from"); }
        }

        public string DisplayCC
        {
            get { return Attribute("cc"); }
        }

        private string Attribute(string name)
        {
            return (string)Element.Attribute(name) ?? string.Empty;
        }
    }
}
