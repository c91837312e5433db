/*
 * Keeps a list of phone numbers in an XML file under the user's roaming application-data folder,
 * with a Numbers root and one No element per number. SaveXml creates the file on first use, or
 * else appends the number unless a matching one is found. The PhoneNumberList getter re-reads the
 * file into the shared static list on every access. Delete removes both the file and the list
 * contents. XML and I/O errors are shown to the user in a message box instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Collections;

namespace Obmelor.Utilities
{
        public static class PhoneLister
        {
            /// <summary>
            /// Shared by every caller; each read of PhoneNumberList clears and refills this same
            /// instance, so a reference kept from an earlier read changes too.
            /// </summary>
            public static List<string> phoneNumberList = new List<string>();
            /// <summary>
            /// Holds the number from the last SaveXml call; CheckXmlNodeExisting compares against
            /// it, so it must be set before that check runs.
            /// </summary>
            public static string phoneNumber;
            static string PhoneListFolder = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\EasySet\\MobileNumberList";
            static string fileName = "\\numbers.xml";
            public static IEnumerable<string> PhoneNumberList  
            {
			    get 
			    { 
				    PhoneLister.ReadXml();
				    return phoneNumberList;
			    }
		    }
            public static bool FileExists
            {
                get 
                { 
                    return File.Exists(PhoneListFolder + fileName);
                }
            }

            /// <summary>
            /// When the file exists and CheckXmlNodeExisting finds the number, the method returns
            /// without writing anything.
            /// </summary>
            public static void SaveXml(string phone)
            {
                phoneNumber = phone;
                try
                {
                    if (!File.Exists(PhoneListFolder + fileName))
                    {
                        if (!Directory.Exists(PhoneListFolder))
                        {
                            Directory.CreateDirectory(PhoneListFolder);
                        }
                        // For a new file this writes a document holding only the root and this one
                        // number, so the first save needs no separate create step.
                        XmlWriter xmlw = XmlWriter.Create(PhoneListFolder + fileName);
                        xmlw.WriteStartDocument();
                        xmlw.WriteStartElement("Numbers");
                        xmlw.WriteElementString("No", phoneNumber);
                        xmlw.WriteEndElement();
                        xmlw.WriteEndDocument();
                        xmlw.Close();

                    }
                    else
                    {
                        if (CheckXmlNodeExisting())
                            return;
                        XmlDocument doc = new XmlDocument();
                        // A null resolver keeps the load from fetching external DTDs or entities
                        // that the file references.
                        doc.XmlResolver = null;
                        doc.Load(PhoneListFolder + fileName);
                        XmlNode newElem = doc.CreateNode(XmlNodeType.Element, "No", null);
                        newElem.InnerText = phoneNumber;
                        doc.DocumentElement.AppendChild(newElem);
                        doc.Save(PhoneListFolder + fileName);
                    }
                }
                catch (System.IO.IOException e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message);
                }
                catch (XmlException xmle)
                {
                    MessageBox.Show(xmle.Message);
                }
            }

            private static void ReadXml()
            {
                try
                {
                    // The list is cleared before the existence check, so a missing file yields an
                    // empty list rather than old numbers.
                    phoneNumberList.Clear();
                    if (File.Exists(PhoneListFolder + fileName))
                    {
                        using (XmlTextReader reader = new XmlTextReader(PhoneListFolder + fileName))
                        {
                            reader.XmlResolver = null;
                            while (reader.Read())
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                    if (reader.Name == "No")
                                        phoneNumberList.Add(reader.ReadElementContentAsString());
                            }
                        }

                    }
                }
                catch (XmlException xmle)
                {
                    MessageBox.Show(xmle.Message);
                }
                catch (IOException e)
                {
                    MessageBox.Show(e.Message);
                }
            }
            public static void Delete()
            {
                try
                {
                    if (File.Exists(PhoneListFolder + fileName))
                    {
                        File.Delete(PhoneListFolder + fileName);
                        // The list is cleared only when a file was found; if there is no file, the
                        // earlier contents stay.
                        phoneNumberList.Clear();
                    }
                }
                catch (IOException e)
                {
                    MessageBox.Show(e.Message);
                }

            }

           

            /// <summary>
            /// Returns true at the first No element whose text equals phoneNumber by ordinal
            /// comparison. An XmlException is shown and counts as not found, while an IOException
            /// goes up to SaveXml's handler.
            /// </summary>
            private static bool CheckXmlNodeExisting()
            {

                try
                {
                    using (XmlTextReader reader = new XmlTextReader(PhoneListFolder + fileName))
                    {
                        reader.XmlResolver = null;
                        while (reader.Read())
                        {
                            if (reader.NodeType == XmlNodeType.Element)
                                if (reader.Name == "No")
                                {

                                    if (reader.ReadElementString().Equals(phoneNumber))
                                        return true;
                                }
                        }
                    }
                }
                catch (XmlException xmle)
                {
                    MessageBox.Show(xmle.Message);
                }
                return false;
            }
        }
    
}
