// Stands in for the Altatec clinical system's patient access COM library (EM_PACC), which cannot be
// had. Only the members the client calls exist. It works on this machine, in the folder named by
// the environment variable ALTATEC_HOME (default: "Altatec" under the user's application data):
//   users.txt   one accepted user a line, tab-separated: user name, password, RefID, Title,
//               FirstNames, LastName
//   records/<patient id>/*.xml   every record filed, as the client passed it.
// Result codes: InitializeWithID 1 (initialised), 4 (already initialised), 3 (no supplier ID);
// Logon 1 (logged on), 3 (user name or password not accepted), 4 (login ID not issued here);
// GetCurrentUser and FileRecord 1 (done), 0 (refused, with the reason as the error text).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace EM_PACC
{
    public interface IPatientAccess
    {
        void InitializeWithID(int mode, string host, string p3, string p4, string port, string supplierID,
            out object unused1, out object unused2, out object unused3, out object loginID, out object errorText, out object result, out object unused4);

        void Logon(string loginID, string userName, string password, out object sessionID, out object errorText, out object result);

        void GetCurrentUser(string sessionID, out object userRecord, out object errorText, out object result);

        void FileRecord(string sessionID, string mode, string patientID, string recordXml, string p5, out object errorText, out object result);
    }

    public class PatientAccessClass : IPatientAccess
    {
        private bool initialised = false;
        private readonly HashSet<string> loginIDs = new HashSet<string>();
        // Session ID -> the user's line from users.txt.
        private readonly Dictionary<string, string[]> sessions = new Dictionary<string, string[]>();

        private static string Home()
        {
            string home = Environment.GetEnvironmentVariable("ALTATEC_HOME");
            if (string.IsNullOrEmpty(home))
                home = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Altatec");
            return home;
        }

        /// <summary>
        /// Host, port and the two unnamed strings are not used: the system is this machine.
        /// The unused outputs are left null.
        /// </summary>
        public void InitializeWithID(int mode, string host, string p3, string p4, string port, string supplierID,
            out object unused1, out object unused2, out object unused3, out object loginID, out object errorText, out object result, out object unused4)
        {
            unused1 = unused2 = unused3 = unused4 = null;
            loginID = null;
            if (string.IsNullOrEmpty(supplierID))
            {
                errorText = "No supplier ID given";
                result = 3;
                return;
            }
            loginID = Guid.NewGuid().ToString("N");
            loginIDs.Add((string)loginID);
            errorText = "";
            result = initialised ? 4 : 1;
            initialised = true;
        }

        public void Logon(string loginID, string userName, string password, out object sessionID, out object errorText, out object result)
        {
            sessionID = null;
            if (!loginIDs.Contains(loginID))
            {
                errorText = "Login ID not issued";
                result = 4;
                return;
            }
            string usersFile = Path.Combine(Home(), "users.txt");
            if (File.Exists(usersFile))
            {
                foreach (string line in File.ReadAllLines(usersFile))
                {
                    string[] f = line.Split('\t');
                    if (f.Length >= 6 && f[0] == userName && f[1] == password)
                    {
                        sessionID = Guid.NewGuid().ToString("N");
                        sessions[(string)sessionID] = f;
                        errorText = "";
                        result = 1;
                        return;
                    }
                }
            }
            errorText = "User name or password not accepted";
            result = 3;
        }

        /// <summary>
        /// The logged-on user as &lt;User&gt;&lt;RefID/&gt;&lt;Title/&gt;&lt;FirstNames/&gt;&lt;LastName/&gt;&lt;/User&gt;.
        /// </summary>
        public void GetCurrentUser(string sessionID, out object userRecord, out object errorText, out object result)
        {
            string[] f;
            if (!sessions.TryGetValue(sessionID, out f))
            {
                userRecord = "";
                errorText = "Not logged on";
                result = 0;
                return;
            }
            StringBuilder sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                w.WriteStartElement("User");
                w.WriteElementString("RefID", f[2]);
                w.WriteElementString("Title", f[3]);
                w.WriteElementString("FirstNames", f[4]);
                w.WriteElementString("LastName", f[5]);
                w.WriteEndElement();
            }
            userRecord = sb.ToString();
            errorText = "";
            result = 1;
        }

        /// <summary>
        /// Files the record under records/&lt;patientID&gt;/. Mode and the last string are not used.
        /// </summary>
        public void FileRecord(string sessionID, string mode, string patientID, string recordXml, string p5, out object errorText, out object result)
        {
            result = 0;
            if (!sessions.ContainsKey(sessionID))
            {
                errorText = "Not logged on";
                return;
            }
            if (string.IsNullOrWhiteSpace(patientID))
            {
                errorText = "No patient given";
                return;
            }
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(recordXml);
            }
            catch (XmlException ex)
            {
                errorText = "Record is not well-formed: " + ex.Message;
                return;
            }
            string folder = Path.Combine(Home(), "records", patientID.Trim());
            Directory.CreateDirectory(folder);
            doc.Save(Path.Combine(folder, Guid.NewGuid().ToString("N") + ".xml"));
            errorText = "";
            result = 1;
        }
    }
}
