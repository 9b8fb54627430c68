/*
 * Connects the print preview form to the Altatec records link and keeps its preview images in
 * step. A note reaches the link in stages that share the form's fields. logon_altatec stores a
 * session ID in altatec_sess_id and sets bloggedInAltatec. altatecGetCurrentUser then puts the
 * user record in xmlString, and altatecFileRecord reads the author details from it to write one
 * XML note per patient into the records folder. fileXmlToAltatec later sends each saved file and
 * then deletes it, or copies it to logs\failures and deletes it, with problems described in
 * altatec_error or appended to altatec_failed_patientID. The remaining members handle send-to-self
 * submission, postcode checks, zooming and preview redraws.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Configuration;
using IWshRuntimeLibrary;

using System.Xml;
using iTextSharp.text.pdf;
using Microsoft.Win32;



namespace ZalvaRo
{
    public partial class Print_preview : Form
    {

        #region ALTATEC methods


        /// <summary>
        /// Appends one entry to the failure list, which grows by one slot per entry. A null first
        /// slot marks the list as empty, so the first entry fills slot 0 without resizing. The text
        /// is joined with no separator, so patient "123" and message " not found" give "Patient
        /// ID:123 not found". The array needs at least one slot, or reading slot 0 throws.
        /// </summary>
        private void addErrorToAltatecWithID(string patientID, string errorMessage)
        {
            int failedCount = altatec_failed_patientID.Length;
            if (altatec_failed_patientID[0] != null)
            {
                // failedCount was read before the resize, so it is the index of the new last slot:
                // a list of length 2 becomes length 3 and the entry lands at index 2.
                Array.Resize(ref altatec_failed_patientID, failedCount + 1);
                altatec_failed_patientID[failedCount] = "Patient ID:" + patientID + errorMessage;
            }
            else
            {
                altatec_failed_patientID[0] = "Patient ID:" + patientID + errorMessage;
            }
        }

        /// <summary>
        /// Each call returns a new random GUID; altatecFileRecord takes two per note, one for the
        /// consultation and one for the user.
        /// </summary>
        private Guid createGUID()
        {
            return System.Guid.NewGuid();
        }

        /// <summary>
        /// Asks for the logged-in user's record using the session ID from logon_altatec, so logon
        /// must succeed first. Success needs a result of 1 and a non-empty record. The record XML
        /// is kept in xmlString, which altatecFileRecord parses later for the author details.
        /// </summary>
        private bool altatecGetCurrentUser()
        {
            try
            {
                altatec_error = "";

                object record;
                object errorstring;
                object result;
                // Needs altatec_sess_id from a successful logon_altatec; the three results come
                // back as untyped objects and are converted below.
                altatec.GetCurrentUser(altatec_sess_id.ToString(), out record, out errorstring, out result);

                // A null result, any result other than 1 or an empty record all count as failure.
                // altatec_error is replaced only when the call returns a non-empty message, and is
                // otherwise left blank.
                if (result == null || Convert.ToInt32(result) != 1 || Convert.ToString(record).Length == 0)
                {
                    bSuccessUserDetails = false;
                    if (errorstring != null && errorstring.ToString() != "")
                    {
                        altatec_error = errorstring.ToString();
                    }
                    return false;
                }

                xmlString = record.ToString();
                bSuccessUserDetails = true;
                return true;
            }
            catch
            {
                // An exception, such as from a null altatec_sess_id, returns false with
                // altatec_error blank and bSuccessUserDetails left at its earlier value.
                return false;
            }
        }

        /// <summary>
        /// Keeps every character that Char.IsPunctuation rejects, so letters, digits, spaces and
        /// symbols such as '+' stay: "AB-12.34/5" becomes "AB12345". A null input throws in the
        /// foreach.
        /// </summary>
        private string stripPunctuation(string toStrip) {
        StringBuilder sb = new StringBuilder();
        foreach (char c in toStrip)
      {
        if (!Char.IsPunctuation(c))
          sb.Append(c);
      }
      return sb.ToString();
    }

        /// <summary>
        /// Builds one consultation note from the emis_comment.xml template in the startup folder
        /// and writes it to the records folder for fileXmlToAltatec to send. It needs xmlString
        /// from altatecGetCurrentUser. Any exception returns false with the exception text in
        /// altatec_error.
        /// </summary>
        private bool altatecFileRecord(string PatientNumber)
        {
            try
            {
                // Stripping comes first so the same cleaned number goes into the PatientID
                // attribute and the file name, keeping characters such as '/' out of the path.
                PatientNumber = stripPunctuation(PatientNumber);
                altatec_error = "";

                string consultantID = "";
                string userTitle = "";
                string userFirstName = "";
                string userLastName = "";


                // Walks the user record, remembering the name of the latest element start and
                // giving the next text node to whichever of the four fields that name matches;
                // currentdesc is not reset at end tags. A field whose element never appears stays
                // empty and the whole record is read. While reading continues, a repeated element
                // name overwrites the earlier value.
                using (XmlReader xr = XmlReader.Create(new StringReader(xmlString)))
                {
                    string currentdesc = "";
                    while (xr.Read())
                    {
                        switch (xr.NodeType)
                        {
                            case XmlNodeType.Element:
                                currentdesc = xr.Name;
                                break;
                            case XmlNodeType.Text:
                                switch (currentdesc)
                                {
                                    case "RefID":
                                        consultantID = xr.Value;
                                        break;
                                    case "Title":
                                        userTitle = xr.Value;
                                        break;
                                    case "FirstNames":
                                        userFirstName = xr.Value;
                                        break;
                                    case "LastName":
                                        userLastName = xr.Value;
                                        break;
                                }
                                break;
                        }

                        if (consultantID != "" && userTitle != "" && userFirstName != "" && userLastName != "")
                        {
                            // Closing the reader makes the next Read return false, so the loop
                            // ends as soon as all four fields are non-empty.
                            xr.Close();
                        }
                    }
                }



                // The user GUID is written into every user-related GUID node below, so they all
                // match within one note; the consultation GUID also goes into the file name.
                Guid newConID = createGUID();
                Guid newUserID = createGUID();

                string strstartup = Application.StartupPath;
                XmlDocument doc = new XmlDocument();
                // The template is reloaded from the startup folder on every call; if it is
                // missing, Load throws and the method returns false with the exception text.
                doc.Load(strstartup + @"\emis_comment.xml");

                // The template's elements live in a namespace, so the XPath queries need a prefix
                // bound to it; "msbld" is only the local name for that binding.
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                nsmgr.AddNamespace("msbld", "http://www.medical-records.example/open/MedicalRecord");


                //patinetID and File Date
                XmlNode PatientID = doc.SelectSingleNode("//@PatientID");
                // Takes the first PatientID attribute anywhere in the template; if there is none,
                // this line throws and the catch returns false.
                PatientID.Value = PatientNumber;

                //Element List
                XmlNodeList nodelist = doc.SelectNodes("//msbld:MedicalRecord/msbld:ConsultationList/msbld:Consultation", nsmgr);
                // Each Consultation's direct children are matched by element name; names not
                // listed fall to the default case and keep their template content.
                foreach (XmlNode node in nodelist)
                {
                    if (node.HasChildNodes)
                    {
                        // The foreach casts each child to XmlElement, so every child of these
                        // nodes must be an element; a comment node there makes the cast throw and
                        // the method return false.
                        foreach (XmlElement child in node)
                        {
                            switch (child.Name)
                            {
                                case "GUID":
                                    // GUIDs are written in braces with lower-case hyphenated
                                    // digits, for example
                                    // "{0f8fad5b-d9cb-469f-a165-70867728950e}".
                                    child.InnerText = "{" + newConID.ToString() + "}";
                                    break;
                                case "AssignedDate":
                                    // ToShortDateString follows the machine's culture, so the date
                                    // format in the note varies with regional settings; the same
                                    // holds for the file-name stamp below.
                                    child.InnerText = DateTime.Today.ToShortDateString();
                                    break;
                                case "UserID":
                                    // Both DBID and RefID receive the consultant's RefID value,
                                    // while GUID receives the new user GUID.
                                    foreach (XmlElement grandchild in child)
                                    {
                                        if (grandchild.Name == "DBID")
                                        {
                                            grandchild.InnerText = consultantID;
                                        }
                                        if (grandchild.Name == "RefID")
                                        {
                                            grandchild.InnerText = consultantID;
                                        }
                                        if (grandchild.Name == "GUID")
                                        {
                                            grandchild.InnerText = "{" + newUserID.ToString() + "}";
                                        }
                                    }
                                    break;
                                // Inside OriginalAuthor, the User element gets the consultant's
                                // RefID and the user GUID, and SystemDate gets the full current
                                // date and time rather than the date alone.
                                case "OriginalAuthor":
                                    foreach (XmlElement grandchild in child)
                                    {
                                        if (grandchild.Name == "User")
                                        {
                                            foreach (XmlElement greatgrandchild in grandchild)
                                            {
                                                if (greatgrandchild.Name == "RefID")
                                                {
                                                    greatgrandchild.InnerText = consultantID;
                                                }
                                                else if (greatgrandchild.Name == "GUID")
                                                {
                                                    greatgrandchild.InnerText = "{" + newUserID.ToString() + "}";
                                                }
                                            }
                                        }
                                        if (grandchild.Name == "SystemDate")
                                        {
                                            grandchild.InnerText = System.DateTime.Now.ToString();
                                        }
                                    }
                                    break;
                                case "ElementList":
                                    // This query starts from the document root rather than from
                                    // child, so it returns the first Event matching the path in
                                    // the whole template. If no such Event exists, subNode is
                                    // null, the foreach throws and the method returns false.
                                    XmlNode subNode = doc.SelectSingleNode("//msbld:MedicalRecord/msbld:ConsultationList/msbld:Consultation/msbld:ElementList/msbld:ConsultationElement/msbld:Event", nsmgr);

                                    foreach (XmlElement grandchild in subNode)
                                    {
                                        switch (grandchild.Name)
                                        {
                                            case "AssignedDate":
                                                grandchild.InnerText = System.DateTime.Now.ToShortDateString();
                                                break;
                                            case "AuthorID":
                                                foreach (XmlElement greatgrandchild in grandchild)
                                                {
                                                    if (greatgrandchild.Name == "RefID")
                                                    {
                                                        greatgrandchild.InnerText = consultantID;
                                                    }
                                                    else if (greatgrandchild.Name == "GUID")
                                                    {
                                                        greatgrandchild.InnerText = "{" + newUserID.ToString() + "}";
                                                    }
                                                }
                                                break;
                                            case "OriginalAuthor":
                                                foreach (XmlElement greatgrandchild in grandchild)
                                                {
                                                    if (greatgrandchild.Name == "User")
                                                    {
                                                        foreach (XmlElement greatgreatgrandchild in greatgrandchild)
                                                        {
                                                            if (greatgreatgrandchild.Name == "RefID")
                                                            {
                                                                greatgreatgrandchild.InnerText = consultantID;
                                                            }
                                                            else if (greatgreatgrandchild.Name == "GUID")
                                                            {
                                                                greatgreatgrandchild.InnerText = "{" + newUserID.ToString() + "}";
                                                            }
                                                        }
                                                    }
                                                    else if (greatgrandchild.Name == "SystemDate")
                                                    {
                                                        greatgrandchild.InnerText = System.DateTime.Now.ToString();
                                                    }
                                                }
                                                break;
                                            case "DescriptiveText":
                                                // An empty strOriginalFileName falls back to
                                                // "Document" before the fixed success phrase is
                                                // appended.
                                                grandchild.InnerText = ((strOriginalFileName.Length > 0) ? strOriginalFileName : "Document") + @" successfully printed to rennoVio";
                                                break;
                                        }
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }

                //User Profile Details
                XmlNodeList PeopleList = doc.SelectNodes("//msbld:MedicalRecord/msbld:PeopleList/msbld:Person", nsmgr);
                // Every Person in the PeopleList receives the same RefID, user GUID and name
                // fields, taken from the logged-in user's record.
                foreach (XmlElement ChildPerson in PeopleList)
                {
                    foreach (XmlElement child in ChildPerson)
                    {
                        if (child.Name == "RefID")
                        {
                            child.InnerText = consultantID;
                        }
                        if (child.Name == "GUID")
                        {
                            child.InnerText = "{" + newUserID.ToString() + "}";
                        }
                        if (child.Name == "Title")
                        {
                            child.InnerText = userTitle;
                        }
                        if (child.Name == "FirstNames")
                        {
                            child.InnerText = userFirstName;
                        }
                        if (child.Name == "LastName")
                        {
                            child.InnerText = userLastName;
                        }
                    }
                }



                //***************************SAVE To Directory*****************************
                string saveLocation = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                // This is the folder fileXmlToAltatec reads from; it is not created here, so if it
                // is missing the writer throws and the method returns false.
                saveLocation = saveLocation + @"\" + buildDetails.APP_NAME + @"\records\";

                //Write xml file                    
                string filedatestamp = DateTime.Today.ToShortDateString();
                // Only '/' is removed from the date, so in a culture that separates with '.' or
                // '-' those characters stay in the name.
                filedatestamp = filedatestamp.Replace("/", "");
                string uniqueCon = newConID.ToString().Replace("-", "");
                // For patient "1234567" the name is "1234567-", the 32 hex digits of the
                // consultation GUID, a hyphen, the date digits and ".xml"; the GUID keeps names
                // distinct for repeat notes on one day.
                string file_details = PatientNumber + "-" + uniqueCon + "-" + filedatestamp + ".xml";

                // doc.Save writes through this writer, which is closed right after so the file is
                // complete before fileXmlToAltatec opens it.
                XmlTextWriter writer = new XmlTextWriter(saveLocation + file_details, null);
                doc.Save(writer);
                writer.Close();

                return true;
            }
            catch (Exception e)
            {
                // ToString includes the exception type and stack trace, not just the message.
                altatec_error = e.ToString();
                return false;
            }
        }

        /// <summary>
        /// Initializes the link and logs on, storing the session ID and setting bloggedInAltatec on
        /// success. Every failure returns false with a message in altatec_error, except exceptions,
        /// which return false and leave it blank.
        /// </summary>
        private bool logon_altatec()
        {
            try
            {
                altatec_error = "";
                string altatecHost = "";
                string altatecPort = "";
                string altatecUser = "";
                string altatecPass = "";
                string altatecDomain = "";

                string altatecSupplierId = "";
                // The supplier ID comes from a different app setting for "Altatec Web" than for
                // every other version.
                if (altatecVersion != "Altatec Web")
                {
                    altatecSupplierId = ConfigurationManager.AppSettings["AltatecSupplierID"];
                }
                else
                {
                    altatecSupplierId = ConfigurationManager.AppSettings["AltatecSupplierIDWeb"];
                }
                
                

                // Reads the login settings from proxy slots ALTATEC_FIRST_SETTING up to 18, where
                // the switch maps 14 to host, 15 to port, 16 to user, 17 to password and 18 to
                // domain. The first empty slot among 14 to 17 stops logon with an invalid-details
                // message. A null slot throws on Length and the catch returns false with
                // altatec_error blank.
                for (int i = ALTATEC_FIRST_SETTING; i < 19; i++)
                {
                    if (proxy[i].Length > 0)
                    {
                        switch (i)
                        {
                            case 14:
                                altatecHost = proxy[i];
                                writetolog("Host= " + altatecHost);
                                break;
                            case 15:
                                altatecPort = proxy[i];
                                writetolog("Port= " + altatecPort);
                                break;
                            case 16:
                                altatecUser = proxy[i];
                                writetolog("Username= " + altatecUser);
                                break;
                            case 17:
                                altatecPass = proxy[i];
                                // Only the password is masked when logged; the other values are
                                // written as read.
                                writetolog("Password= ********");
                                break;
                            case 18:
                                altatecDomain = proxy[i];
                                writetolog("Domain= " + altatecDomain);
                                break;
                        }
                    }
                    else
                    {
                        writetolog("An empty altatec setting value was found");
                        switch (i)
                        {
                            case 14:
                                altatec_error = "Error connecting to the ALTATEC System: Invalid login details";
                                return false;
                            case 15:
                                altatec_error = "Error connecting to the ALTATEC System: Invalid login details";
                                return false;
                            case 16:
                                altatec_error = "Error connecting to the ALTATEC System: Invalid login details";
                                return false;
                            case 17:
                                altatec_error = "Error connecting to the ALTATEC System: Invalid login details";
                                return false;
                            // An empty domain is fatal only when altatecVersion is "LV System";
                            // otherwise the loop carries on with the domain blank.
                            case 18:
                                if (altatecVersion == "LV System")
                                {
                                    altatec_error = "Error connecting to the ALTATEC System: Invalid login details";
                                    return false;
                                }
                                break;
                        }
                    }
                }

                object output1, sessionID, output3, output2;
                object errorText, resultCode, loginID;
                // InitializeWithID returns the login ID that Logon needs, given the host, port and
                // the supplier ID chosen above. resultCode comes back as an object, so it is
                // compared with both the number and the string form.
                altatec.InitializeWithID(2, altatecHost, "", "", altatecPort, altatecSupplierId, out output1, out output3, out output2, out loginID, out errorText, out resultCode, out sessionID);
                // A null resultCode throws here and the catch returns false with altatec_error
                // blank.
                writetolog("The outcome of the initialize was: " + resultCode.ToString());
                // Result codes 1 and 4 both count as a usable initialize; any other code goes to
                // the else branch.
                if (resultCode.Equals(1) || resultCode.Equals("1") || resultCode.Equals(4) || resultCode.Equals("4"))
                {
                    writetolog("Successful initialise");
                    // sessionID is reused as an output here, so only the session ID from Logon is
                    // kept.
                    altatec.Logon(loginID.ToString(), altatecUser, altatecPass, out sessionID, out errorText, out resultCode);
                    writetolog("The outcome of the logon was: " + resultCode.ToString());
                    if (resultCode.Equals(1) || resultCode.Equals("1"))
                    {
                        writetolog("Successful logon");
                        this.altatec_sess_id = sessionID;
                        bloggedInAltatec = true;
                        return true;
                    }
                    else
                    {
                        // Codes 2, 3 and 4 replace any text the link returned with a fixed
                        // message; any other code keeps the returned text. For code "3",
                        // altatec_error becomes "Error connecting to the ALTATEC System:
                        // Unsuccessful login".
                        switch (resultCode.ToString())
                        {
                            case "2":
                                errorText = "Login expired";
                                break;
                            case "3":
                                errorText = "Unsuccessful login";
                                break;
                            case "4":
                                errorText = "Invalid log in ID";
                                break;
                        }
                        // A null message becomes empty so ToString below does not throw; the error
                        // then ends with the prefix alone.
                        if (errorText == null)
                        {
                            errorText = "";
                        }
                        altatec_error = "Error connecting to the ALTATEC System: " + errorText.ToString();
                        writetolog("Error message held is: " + altatec_error);
                        return false;
                    }
                }
                else
                {
                    // Initialize code 3 gets its own message; other failure codes keep whatever
                    // text the link returned.
                    if (resultCode.Equals(3) || resultCode.Equals("3"))
                    {
                        errorText = "Unmatched SupplierID";
                    }
                    if (errorText == null)
                    {
                        errorText = "";
                    }
                    altatec_error = "Error connecting to the ALTATEC System: " + errorText.ToString();
                    writetolog("Error message held is: " + altatec_error);
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same growth rule as addErrorToAltatecWithID, but the entry is the message alone, with no
        /// patient prefix.
        /// </summary>
        private void addErrorToAltatecNoID(string strError)
        {
            int failedCount = altatec_failed_patientID.Length;
            if (altatec_failed_patientID[0] != null)
            {
                Array.Resize(ref altatec_failed_patientID, failedCount + 1);
                altatec_failed_patientID[failedCount] = strError;
            }
            else
            {
                altatec_failed_patientID[0] = strError;
            }
        }

        /// <summary>
        /// Reads the patient number from a fixed region of the first letter. On success it is
        /// stored in slot 0 of altatec_patientID_list. On failure the splitter's message is
        /// appended to the failure list.
        /// </summary>
        private bool altatecStorePatientIDSingle(string file)
        {
            // Slot 0 is cleared before reading so a failed read leaves no number from an earlier
            // letter.
            altatec_patientID_list[0] = null;
            // The splitter is built from pdfName, while the number is read from the file argument.
            PDFSplitter pdfSplitter = new PDFSplitter(pdfName);

            // The length is captured before any resize, so it becomes the index of the appended
            // message.
            int failedCount = altatec_failed_patientID.Length;

            bool outcome = false;

            outcome = pdfSplitter.findPatientID(file, 437.4, 135, 101.4, 21);  //GP

            // On true the splitter holds the number in altatec_customer_number; on false it holds
            // the reason in altatec_error_message.
            if (outcome == true)
            {
                altatec_patientID_list[0] = pdfSplitter.altatec_customer_number;
                return true;
            }
            else
            {
                if (altatec_failed_patientID[0] != null)
                {
                    Array.Resize(ref altatec_failed_patientID, failedCount + 1);
                    altatec_failed_patientID[failedCount] = pdfSplitter.altatec_error_message;
                    return false;
                }
                else
                {
                    altatec_failed_patientID[0] = pdfSplitter.altatec_error_message;
                    return false;
                }
            }
        }

        #endregion

        public void writetolog(string text)
          {              
          }

        public void updatePassword(string strPassword)
        {
            this.txtPass.Text = strPassword;
        }

    #region CALL SERVER
        /// <summary>
        /// Builds a return address from the own-address setting and submits the uploaded file to
        /// the sender through submitSelfSend. It runs only when the send-to-self setting is "add
        /// self" and the address is non-empty. False comes back both on failure and when sending to
        /// self is not wanted, so the result alone does not tell those apart.
        /// </summary>
        private bool sendToSelf(string strUsername, string strPassword, string strUploadedFile, string strLetterHeadName, bool bTwoDay, bool bMonochrome, bool bCard)
        {
            if (this.proxy[SEND_TO_SELF_SETTING] == "add self" && this.proxy[OWN_ADDRESS_SETTING] != null && this.proxy[OWN_ADDRESS_SETTING] != "")
            {
                string[] addressLines = this.proxy[OWN_ADDRESS_SETTING].Split("\n".ToCharArray());

                string selfaddress = "";
                // The first two address lines are joined with a space into one line; fewer than
                // two lines returns false without recording an error. Example:
                // "Name\nPractice\nStreet\nTown" becomes "Name Practice\nStreet\nTown".
                if (addressLines.Length > 1 && addressLines[0] != null & addressLines[1] != null)
                {
                    selfaddress = addressLines[0] + " " + addressLines[1] + "\n";

                }
                else
                {
                    return false;
                }

                // Later lines are added only if non-empty and get a '\n' unless they are the last
                // element, so an empty final line leaves the line before it with a trailing '\n'.
                for (int a = 2; a < addressLines.Length; a++)
                {
                    if (addressLines[a] != "")
                    {
                        selfaddress += addressLines[a];
                        if (a != addressLines.Length - 1)
                        {
                            selfaddress += "\n";
                        }
                    }
                }
                bool outcome = rennovioExtra.submitSelfSend(strUsername, strPassword, strUploadedFile, selfaddress, strLetterHeadName, bTwoDay, bMonochrome, bCard);
                if (outcome == true)
                {
                    return true;
                }
                else
                {
                    addErrorToAltatecNoID("There was an error when creating your Send To Self Document");
                    return false;
                }
            }
            else
            {
                // A missing address is recorded only when sending to self was asked for; any other
                // setting returns false silently.
                if (this.proxy[SEND_TO_SELF_SETTING] == "add self")
                {
                    addErrorToAltatecNoID("An error occurred when adding your address to the Send To Self Document");
                }
                return false;
            }
        }

       #endregion

        #region Events
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The preview border is redrawn on each tick only while the panel shows a vertical
            // scroll bar.
            if (panel1.VerticalScroll.Visible)
            {
                pctPreview_Border();
            }
        }

        /// <summary>
        /// Rebuilds the first-page preview image with the address box drawn on it; postcards are
        /// skipped. The selected file is the entry in splitup equal to usedPDFName, the last one if
        /// several match. When none match, result stays 0 and the first split file is used. With no
        /// entries in lstSplit, usedPDFName is used directly.
        /// </summary>
        private void updateAltatecImages()
        {
            if (!bIsPostcard)
            {
                string selected = usedPDFName;
                int result = 0;
                if (lstSplit.Items.Count > 0)
                {
                    for (int a = 0; a < splitup.Length; a++)
                    {
                        if (usedPDFName == splitup[a])
                        {
                            result = a;
                        }
                    }
                    selected = splitup[result];
                }
                // Old preview images are cleared before the new batch is created under the file
                // name plus "_preview".
                CleanUpImages();
                FileInfo file = new FileInfo(selected);
                string name = file.Name;
                string dir_path = file.DirectoryName;
                CreateImageBatch(selected, dir_path, name + "_preview", 1, false);

                // The address-box version is read back from the page-1 path with "addr" appended;
                // the steps below swap that file into the original's place.
                AddAddressBox(DicImageList[1]);

                //Delete Original file
                FileInfo updatedJpgFile = new FileInfo(DicImageList[1] + "addr");
                FileInfo deleteJpgFile = null;
                // The first delete ignores errors. The existence check below tries again and lets
                // a second failure propagate, because MoveTo throws while the target path is still
                // taken.
                try
                {
                    deleteJpgFile = new FileInfo(DicImageList[1]);
                    deleteJpgFile.Delete();
                }
                catch { }

                FileInfo checkifexist = new FileInfo(DicImageList[1]);
                if (checkifexist.Exists)
                {
                    checkifexist.Delete();
                    updatedJpgFile.MoveTo(DicImageList[1]);
                }
                else
                {
                    updatedJpgFile.MoveTo(DicImageList[1]);
                }

                // The mask is the page-1 path with "00001.jpg" removed; a path without that text
                // is kept whole.
                globalPreviewMask = DicImageList[1].Replace("00001.jpg", "");
                pctPreview.Visible = true;
                updateImage(false);
            }
        }

        private void chkLinkToAltatec_CheckedChanged(object sender, EventArgs e)
        {
            // The preview is rebuilt on every change of the check box, whether it was checked or
            // cleared.
            panel1.Invalidate();

            this.updateAltatecImages();
        }

        private void btnCancelUploadLH_Click(object sender, EventArgs e)
        {
            // Clears the chosen background file, restores the browse button text and hides this
            // cancel button again.
            txtupload_new_background.Text = "";
            btnbrowse_new_background.Text = "Browse";
            btnCancelUploadLH.Visible = false;
        }
        #endregion

        private void zoomBar_mouseWheel(object sender, MouseEventArgs e)
        {

            // One wheel notch reports a Delta of ±120 and moves the zoom by one step within 0 to
            // 10; any other Delta, such as 240 from a fast spin, changes nothing in this handler.
            // Example: at 10, scrolling up leaves it at 10.
            int scrollValue = e.Delta;
            if (scrollValue == -120)
            {
                if (zoomBar.Value > 0)
                {
                    zoomBar.Value = zoomBar.Value - 1;
                }
            }
            else if (scrollValue == 120)
            {
                if (zoomBar.Value < 10)
                {
                    zoomBar.Value = zoomBar.Value + 1;
                }
            }
            // The bar then takes its own wheel step (under Mono the other way, undoing this one),
            // so the step set here is put back after it.
            int stepped = zoomBar.Value;
            BeginInvoke(new MethodInvoker(delegate { zoomBar.Value = stepped; }));
        }
        
        /// <summary>
        /// Checks the postcode area of pdfFile through PDFSplitter, passing one fixed set of
        /// arguments for postcards and another for letters, with the last flag true only for
        /// postcards; the result is returned as is.
        /// </summary>
        private bool validatePostcode(string pdfFile)
        {
            PDFSplitter pdfSplitter = new PDFSplitter(pdfFile);


                bool outcome;
                if (bIsPostcard)
                {
                    outcome = pdfSplitter.validatePostcode(pdfFile, 368, 141, 241, 227, true);
                }
                else
                {
                    outcome = pdfSplitter.validatePostcode(pdfFile, 69, 144, 201, 101.4, false);
                }
                if (outcome == true)
                {
                    return true;
                }
                else
                {
                    return false;

                }

        }


        #region ALTATEC LOGGING
        /// <summary>
        /// Sends one saved note to Altatec. The file is deleted on success. On a rejection it is
        /// copied to logs\failures and then deleted.
        /// </summary>
        public bool fileXmlToAltatec(FileInfo record)
        {
            // Builds the same records folder path that altatecFileRecord writes to.
            string saveLocation = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            saveLocation = saveLocation + @"\" + buildDetails.APP_NAME + @"\records\";

            try
            {
                if (bloggedInAltatec)
                {
                    XmlDocument doc = new XmlDocument();
                    // The file is loaded from the records folder by name, not from record's own
                    // path, so record must point into that folder for the later delete and copy to
                    // act on the same file.
                    doc.Load(saveLocation + @"\" + record.Name);
                    // The patient ID is read back from the PatientID attribute that
                    // altatecFileRecord wrote, and the whole document goes out as one string.
                    XmlNode patientIDNode = doc.SelectSingleNode("//@PatientID");
                    string patientID = patientIDNode.Value;
                    string xmlFileRecord = doc.InnerXml;

                    object fileError, fileResult;
                    altatec.FileRecord(altatec_sess_id.ToString(), "PASS", patientID, xmlFileRecord, "", out fileError, out fileResult);

                    // Any returned error text replaces altatec_error, so the failure log below
                    // carries it.
                    if (fileError != null && fileError.ToString() != "")
                    {
                        altatec_error = fileError.ToString();
                    }

                    if (fileError == null) fileError = "";
                    // Success needs a result of 1 and empty error text; a result of 1 that comes
                    // with a message takes the failure branch.
                    if (fileResult != null && Convert.ToInt32(fileResult) == 1 && fileError.Equals(""))
                    {
                        //REMOVES THE FILE
                        try
                        {
                            // On success the file is deleted first and only then logged. If
                            // anything here throws, timerFileXml is disabled so no more notes are
                            // filed, and the user is told to remove the file by hand.
                            record.Delete();
                            writeToSuccessLog(saveLocation, patientID, DateTime.Now.ToString() + " - Patient ID: " + patientID + " posted successfully on Altatec");
                        }
                        catch (Exception ex)
                        {
                            timerFileXml.Enabled = false;
                            writeToFailLog(saveLocation, "", DateTime.Now.ToString() + " - Error occurred when attempting to delete the following file: " + record.Name + " - " + ex.ToString());
                            MyBox.Show("An error has occurred when filing the following file to Altatec: " + record.Name + "\n\nPlease contact your I.T. department to delete this file. The file can be accessed at the following location:\n\n" + saveLocation + "\n\n Any further posting of notes to the Altatec system have been halted.", "File Deletion Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                            return false;
                        }

                    }
                    else
                    {
                        // A missing failures folder is created, the record copied in and deleted
                        // here; the rest of the branch handles a folder that already exists.
                        DirectoryInfo dir = new DirectoryInfo(saveLocation + @"\logs\failures");
                        if (!dir.Exists)
                        {
                            dir.Create();
                            record.CopyTo(saveLocation + @"\logs\failures\" + record.Name);
                            try
                            {
                                record.Delete();
                                writeToFailLog(saveLocation, patientID, DateTime.Now.ToString() + " - Patient ID: " + patientID + " failed to be posted on Altatec - " + altatec_error);
                                return false;
                            }
                            catch (Exception ex)
                            {
                                timerFileXml.Enabled = false;
                                writeToFailLog(saveLocation, "", DateTime.Now.ToString() + " - Error occurred when attempting to delete the following file: " + record.Name + " - " + ex.ToString());
                                MyBox.Show("An error has occurred when filing the following file to Altatec: " + record.Name + "\n\nPlease contact your I.T. department to delete this file. The file can be accessed at the following location:\n\n" + saveLocation + "\n\n Any further posting of notes to the Altatec system have been halted.", "File Deletion Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                                return false;
                            }
                        }
                        FileInfo failfile = new FileInfo(saveLocation + @"\logs\failures\" + record.Name);
                        // An earlier copy in the failures folder is kept as it is, and the record
                        // is only deleted.
                        if (failfile.Exists)
                        {
                            //No Need to move but delete
                        }
                        else
                        {
                            record.CopyTo(saveLocation + @"\logs\failures\" + record.Name);
                        }
                        try
                        {
                            record.Delete();
                            writeToFailLog(saveLocation, patientID, DateTime.Now.ToString() + " - Patient ID: " + patientID + " failed to be posted on Altatec - " + altatec_error);
                            return false;
                        }
                        catch (Exception ex)
                        {
                            timerFileXml.Enabled = false;
                            writeToFailLog(saveLocation, "", DateTime.Now.ToString() + " - Error occurred when attempting to delete the following file: " + record.Name + " - " + ex.ToString());
                            MyBox.Show("An error has occurred when filing the following file to Altatec: " + record.Name + "\n\nPlease contact your I.T. department to delete this file. The file can be accessed at the following location:\n\n" + saveLocation + "\n\n Any further posting of notes to the Altatec system have been halted.", "File Deletion Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                            return false;
                        }
                    }
                    // Reached only after a successful send and delete.
                    return true;
                }
                else
                {
                    // Without a session this call only tries to log on and returns that outcome;
                    // the record is not sent and stays in the folder for a later call. A failed
                    // logon goes to the fail log with altatec_error appended.
                    if (logon_altatec())
                    {
                        return true;
                    }
                    else
                    {
                        writeToFailLog(saveLocation, "", DateTime.Now.ToString() + " - failed to login to Altatec." + altatec_error);
                        return false;
                    }
                }
            }
            catch (System.UnauthorizedAccessException e)
            {
                // Access errors anywhere above stop the timer and tell the user, while printing
                // can still go on.
                timerFileXml.Enabled = false;
                writeToFailLog(saveLocation, "", DateTime.Now.ToString() + " - Error occurred when acessing the following file: " + record.Name + " - " + e);
                MyBox.Show("An access denied error has occurred when filing the following file to Altatec: " + record.Name + "\n\nPlease contact your I.T. department to resolve the access rights. The file can be accessed at the following location:\n\n" + saveLocation + "\n\nAny further posting of notes to the Altatec system have been halted but you are still able to proceed with printing these documents.", "Access Denied Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                return false;
            }
            catch (Exception e)
            {
                // Any other exception is handled by where the file now is. While the record is
                // still in the records folder the timer is stopped and the user warned, with one
                // message when no failures copy exists yet and another when it does; when the
                // record is gone only the fail log is written.
                FileInfo failfile = new FileInfo(saveLocation + @"\" + record.Name);
                FileInfo failfile_logs = new FileInfo(saveLocation + @"\logs\failures\" + record.Name);
                if (failfile.Exists && !failfile_logs.Exists)
                {
                    timerFileXml.Enabled = false;
                    writeToFailLog(saveLocation, "", DateTime.Now.ToString() + " - Error occurred when attempting to submit the following file to Altatec: " + record.Name + " - " + e);
                    MyBox.Show("An error has occurred when filing the following file to Altatec: " + record.Name + "\n\nPlease contact your I.T. department to move this file from \n\n" + saveLocation + "\n\nto\n\n" + saveLocation + "logs\\failures\n\nAny further posting of notes to the Altatec system have been halted but you are still able to proceed with printing these documents.", "File Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                    return false;
                }
                else if (failfile.Exists && failfile_logs.Exists)
                {
                    //Yes seen before so don't worry about it
                    timerFileXml.Enabled = false;
                    writeToFailLog(saveLocation, "", DateTime.Now.ToString() + " - Error occurred when attempting to submit the following file to Altatec: " + record.Name + " - " + e.ToString());
                    MyBox.Show("An error has occurred when filing the following file to Altatec: " + record.Name + "\n\nPlease contact your I.T. department to delete this file. The file can be accessed at the following location:\n\n" + saveLocation + "\n\nAny further posting of notes to the Altatec system have been halted but you are still able to proceed with printing these documents.", "File Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                    return false;
                }
                else if (!failfile.Exists && !failfile_logs.Exists)
                {
                    writeToFailLog(saveLocation, "", DateTime.Now.ToString() + " - Error occurred when attempting to submit the following file to Altatec: " + record.Name + " - File could not be found - " + e.ToString());
                    return false;
                }
                else if (!failfile.Exists && failfile_logs.Exists)
                {
                    writeToFailLog(saveLocation, "", DateTime.Now.ToString() + " - Error occurred when attempting to submit the following file to Altatec: " + record.Name + " - " + e.ToString());
                    return false;
                }
                return false;
            }
        }

        /// <summary>
        /// Appends one line to logs\successlog.txt under path, creating the file if needed; the
        /// logs folder must already exist, or the writer throws.
        /// </summary>
        public void writeToSuccessLog(string path, string PatientNumber, string text)
        {
            using (StreamWriter sw = new StreamWriter(path + @"\logs\successlog.txt", true))
            {
                sw.WriteLine(text);


            }
        }

        #endregion
    }
}
