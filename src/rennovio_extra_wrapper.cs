/*
 * Wraps a second SOAP client that handles account creation and update, login with profile data,
 * mail cost, letterhead retrieval and sending a document to oneself, turning each XmlNode reply
 * into a bool plus public fields. The constructor sets up the shared static client the same way as
 * the main wrapper, using the testServerURLExtra setting. parseXmlResponse resets every profile
 * field before it reads a reply, so after any call the fields reflect only that reply. getMailCost
 * and DownloadChosenLetterhead depend on that order: they authenticate first and read what they
 * need before the next parse. A downloaded letterhead is decoded to a PDF under the user's
 * application data folder and tracked in DicLetterHeadDocsList.
 */
using System;
using System.Collections.Generic;
using System.Net;
using ZalvaRo.rennovio_extra_functions;
using System.Xml;

namespace ZalvaRo
{
    public class rennovio_extra_wrapper
    {
        /// <summary>
        /// Public and static, so every instance and any outside code share one client, and each new
        /// wrapper replaces it.
        /// </summary>
        public static Service1 m_api_extra = null;
        /// <summary>
        /// Set by parseXmlResponse and submitSelfSend, and from exception text in
        /// DownloadChosenLetterhead; a call that throws before parsing leaves the previous text in
        /// place.
        /// </summary>
        public string m_ErrorMessage = "";

        /// <summary>
        /// This and the profile fields below are reset to 0 or empty by every parseXmlResponse
        /// call, then filled only from attributes present in that reply.
        /// </summary>
        public int userID = 0;
        public int userStatusID = 0;
        public int companyID = 0;
        public string firstName = "";
        public string LastName = "";
        public string emailAddress = "";
        public string telephone = "";
        public string companyName = "";
        public int billingMethod = 0;
        public string accountType = "";
        public string address1 = "";
        public string address2 = "";
        public string address3 = "";
        public string townCity = "";
        public int county = 0;
        public string postcode = "";
        public int country = 0;
        public string serverTime = "";

        /// <summary>
        /// Raw text of the total attribute from a CalculateMailCost reply; it is not converted or
        /// scaled here.
        /// </summary>
        public string mailCost = "";

        /// <summary>
        /// Base64 text of a letterhead PDF taken from the letter_data attribute and decoded by
        /// ConvertLetterHeadDataToPdf.
        /// </summary>
        public string letterheadData = "";

        /// <summary>
        /// Key 0 holds the path of the current letterhead PDF on disk, and key 1 the letterhead
        /// name it was downloaded for.
        /// </summary>
        public Dictionary<int,string> DicLetterHeadDocsList = new Dictionary<int, string>();

        /// <summary>
        /// Same proxySetttings layout and rules as the main wrapper. Entries 0 and 1 are optional,
        /// but entries 2 and 3 must exist whenever a proxy is in use, and entry 4 when both
        /// credentials are non-empty.
        /// </summary>
        public rennovio_extra_wrapper(String[] proxySetttings)
        {
            m_api_extra = new ZalvaRo.rennovio_extra_functions.Service1();

            // see if an app setting for a different rennovio server URL has been specified, because this
            // will always need to take precedence (i.e. for testing purposes)
            string url = System.Configuration.ConfigurationManager.AppSettings["testServerURLExtra"];
            if (url != null && url.Length > 0)
            {
                m_api_extra.Url = url;
            }
            // Sixty seconds; submitSelfSend switches the shared client to -1, meaning no timeout,
            // and does not set it back.
            m_api_extra.Timeout = 60000;
            m_api_extra.CookieContainer = new CookieContainer();

            // see if we have a user defined proxy address to use
            IWebProxy proxyToUse = null;
            String proxyAddress = "";
            int proxyPort = 0;
            try
            {
                proxyAddress = proxySetttings[0];
            }
            catch
            {
                proxyAddress = "";
            }
            try
            {
                proxyPort = Int32.Parse(proxySetttings[1]);
            }
            catch
            {
                proxyPort = 0;
            }
            if (proxyAddress != null && proxyAddress != "")
            {
                if (proxyPort != 0)
                    proxyToUse = new WebProxy(proxyAddress, proxyPort);
                else
                    proxyToUse = new WebProxy(proxyAddress);
            }
            else
            {
                // try to use default IE proxy
                try
                {
                    proxyToUse = WebRequest.DefaultWebProxy;
                }
                catch
                {
                    proxyToUse = null;
                }
            }

            if (proxyToUse != null)
            {
                m_api_extra.Proxy = proxyToUse;

                // now look to see if we need to use a particular proxy username and password
                string proxyUsername = proxySetttings[2];
                string proxyPassword = proxySetttings[3];
                if (proxyUsername != null && proxyUsername != "" && proxyPassword != null && proxyPassword != "")
                {
                    string domain = proxySetttings[4];
                    NetworkCredential myCredentials = new NetworkCredential(proxyUsername, proxyPassword, domain);
                    m_api_extra.Proxy.Credentials = myCredentials;
                }
            }
        }

        public string GetErrorMessage()
        {
            return m_ErrorMessage;
        }

        /// <summary>
        /// Any exception from the remote call returns false without touching the error text. On
        /// success the reply's userID, companyID and other profile attributes stay in the public
        /// fields, and DownloadChosenLetterhead reads them afterwards.
        /// </summary>
        public bool authenticatePlus(string username, string password)
        {
            try
            {
                // call the API method
                bool bSuccess = parseXmlResponse(m_api_extra.AuthenticatePlus("YOUR-API-KEY", username, password));
                return bSuccess;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Sends every field in one call and returns the parsed success; any exception gives false,
        /// and a server refusal leaves its error_message in m_ErrorMessage.
        /// </summary>
        public bool createAccount(string Username, string Password, string FirstName, string LastName, string Telephone, string EmailAddess, string CompanyName, string Address1,
                                   string Address2, string Address3, string TownCity, int County, string Postcode, int Country, int BillingMethod, string HeardAbout)
        {
            try
            {
                // call the API method
                bool bSuccess = parseXmlResponse(m_api_extra.CreateAccount("YOUR-API-KEY", Username, Password, FirstName, LastName, Telephone, EmailAddess,
                                CompanyName, Address1, Address2, Address3, TownCity, County, Postcode, Country, BillingMethod, HeardAbout));

                return bSuccess;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Any exception gives false; on a false reply the server's error_message, if any, is in
        /// m_ErrorMessage and the profile fields hold whatever that reply carried.
        /// </summary>
        public bool updateAccount(int CompanyID, int UserID, string Username, string NewPassword, string FirstName, string LastName, string Telephone,
                                 string EmailAddress, string CompanyName, string Address1, string Address2, string Address3, string TownCity, int County,
                                 string Postcode, int Country, int BillingMethod)
        {
            try
            {
                // call the API method
                bool bSuccess = parseXmlResponse(m_api_extra.UpdateAccount("YOUR-API-KEY", CompanyID, UserID, NewPassword, FirstName, LastName, Telephone,
                                 EmailAddress, CompanyName, Address1, Address2, Address3, TownCity, County, Postcode, Country, BillingMethod));

                return bSuccess;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// First resets the error text and every profile, cost and letterhead field, then reads the
        /// attributes of each direct child named Response. Any exception, including one from a null
        /// node, is swallowed and gives false. success needs the exact value "true".
        /// </summary>
        private bool parseXmlResponse(XmlNode node)
        {
            bool bSuccess = false;
            m_ErrorMessage = "";
            userID = 0;
            userStatusID = 0;
            companyID = 0;
            firstName = "";
            LastName = "";
            emailAddress = "";
            telephone = "";
            companyName = "";
            billingMethod = 0;
            accountType = "";
            address1 = "";
            address2 = "";
            address3 = "";
            townCity = "";
            county = 0;
            postcode = "";
            country = 0;

            mailCost = "";

            letterheadData = "";

            try
            {
                // first, navigate to the node we are interested in
                XmlNodeList nodeList = node.ChildNodes;
                for (int i = 0; i < nodeList.Count; i++)
                {
                    XmlNode n = nodeList[i];
                    if (n.Name == "Response")
                    {
                        // now check the attributes
                        XmlAttributeCollection infoAttribs = n.Attributes;
                        for (int j = 0; j < infoAttribs.Count; j++)
                        {
                            XmlAttribute infoAttrib = infoAttribs[j];
                            switch (infoAttrib.Name)
                            {
                                case "success":
                                    if (infoAttrib.Value == "true")
                                        bSuccess = true;
                                    break;

                                case "error_message":
                                    m_ErrorMessage = infoAttrib.Value;
                                    break;
                                // A value that fails to convert leaves the 0 set at the top, which
                                // matches the explicit 0 written in the later numeric cases.
                                case "userID":
                                    try
                                    { userID = Convert.ToInt32(infoAttrib.Value); }
                                    catch
                                    { }
                                    break;
                                case "userstatusID":
                                    try
                                    { userStatusID = Convert.ToInt32(infoAttrib.Value); }
                                    catch
                                    { }
                                    break;
                                case "companyID":
                                    try
                                    { companyID = Convert.ToInt32(infoAttrib.Value); }
                                    catch
                                    { }
                                    break;
                                case "FirstName":
                                    firstName = infoAttrib.Value;
                                    break;
                                case "LastName":
                                    LastName = infoAttrib.Value;
                                    break;
                                case "EmailAddress":
                                    emailAddress = infoAttrib.Value;
                                    break;
                                case "Telephone":
                                    telephone = infoAttrib.Value;
                                    break;
                                case "CompanyName":
                                    companyName = infoAttrib.Value;
                                    break;
                                case "BillingMethod":
                                    try
                                    { billingMethod = Convert.ToInt32(infoAttrib.Value); }
                                    catch
                                    { billingMethod = 0; }
                                    break;
                                case "AccountType":
                                    accountType = infoAttrib.Value;
                                    break;
                                case "Address1":
                                    address1 = infoAttrib.Value;
                                    break;
                                case "Address2":
                                    address2 = infoAttrib.Value;
                                    break;
                                case "Address3":
                                    address3 = infoAttrib.Value;
                                    break;
                                case "TownCity":
                                    townCity = infoAttrib.Value;
                                    break;
                                case "County":
                                    try
                                    { county = Convert.ToInt32(infoAttrib.Value); }
                                    catch
                                    { county = 0; }
                                    break;
                                case "Postcode":
                                    postcode = infoAttrib.Value;
                                    break;
                                case "Country":
                                    try
                                    { country = Convert.ToInt32(infoAttrib.Value); }
                                    catch
                                    { country = 0; }
                                    break;
                                // The cost arrives in the total attribute and is kept as text in
                                // mailCost.
                                case "total":
                                        mailCost = infoAttrib.Value;
                                   break;
                                case "letter_data":
                                    letterheadData = infoAttrib.Value;
                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            catch { }

            return bSuccess;
        }



        /// <summary>
        /// Passes straight through with no catch, so remote or network exceptions reach the caller.
        /// </summary>
        public string[] getCountryList()
        {
            return m_api_extra.GetCountryList("YOUR-API-KEY");
        }

        public string[] getCountyList()
        {
            return m_api_extra.GetCountyList("YOUR-API-KEY");
        }

        /// <summary>
        /// Returns the server's text unchanged and does not store it in serverTime.
        /// </summary>
        public string getServerTime()
        {
            return m_api_extra.GetServerTime();
        }

        /// <summary>
        /// Reads the file with the same existence check and size limit as the main wrapper's
        /// uploads. It then sends the data with the credentials, postal address, letterhead name
        /// and two-day flag. Remote exceptions reach the caller, and the parsed reply replaces all
        /// profile fields.
        /// </summary>
        public bool submitSelfSend(string strUsername, string strPassword, string strFileToUpload, string strPostalAddress, 
            string strLetterHeadName, bool bTwoDay, bool bMonochrome, bool bCard)
        {
            bool bSuccess = false;
            m_ErrorMessage = "";

            // load the print ready PDF into a byte[]
            if (System.IO.File.Exists(strFileToUpload))
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(strFileToUpload);
                long sz = fi.Length;
                // Integer division: 8,999,999 bytes gives 8 and passes, while 9,000,000 bytes
                // gives 9 and is refused.
                long szMB = sz / 1000000;

                if (szMB <= 8)
                {
                    System.IO.FileStream fs = new System.IO.FileStream(strFileToUpload, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    System.IO.BinaryReader br = new System.IO.BinaryReader(fs);
                    byte[] fileData = br.ReadBytes((int)sz);
                    br.Close();

                    // the following tells the remote API method not to timeout
                    m_api_extra.Timeout = -1;

                    XmlNode response = null;
                    try
                    {
                        response = m_api_extra.SendToSelf(strUsername, strPassword, fileData, strPostalAddress, strLetterHeadName, bTwoDay);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    fs.Close();
                    fs.Dispose();

                    bSuccess = parseXmlResponse(response);
                }
                else
                    m_ErrorMessage = String.Format("File '{0}' is too big for the API method SendToSelf", strFileToUpload);
            }
            else
                m_ErrorMessage = String.Format("The file '{0}' does not exist", strFileToUpload);

            return bSuccess;
        }

        /// <summary>
        /// Authenticates first, then requests the cost. The second parse wipes the profile fields,
        /// so only billingMethod from the login reply is saved and restored, while userID,
        /// companyID and the rest end up 0 or empty. Returns true only when both replies report
        /// success, and mailCost then holds the total text. Exceptions from either call reach the
        /// caller.
        /// </summary>
        public bool getMailCost(string username, string password, int entityCode, int documents, int sides, bool bNextDay)
        {
            bool bSuccess = false;

            bool valSuccess = parseXmlResponse(m_api_extra.AuthenticatePlus("YOUR-API-KEY", username, password));
            // Must be captured between the two parses, because the second one resets
            // billingMethod. The login value is then written back even if the cost reply carried
            // its own BillingMethod.
            int billMethod = billingMethod;

            bSuccess = parseXmlResponse(m_api_extra.CalculateMailCost(username, password, entityCode, documents, sides, bNextDay));
            billingMethod = billMethod;
            if (valSuccess && bSuccess)
            {
                return true;
            }

            else
            {
                return false;

            }
        }

        /// <summary>
        /// Authenticates through authenticatePlus so companyID is filled, then passes it to
        /// ReturnLetterhead. On a successful reply the previous file at key 0 is deleted before the
        /// new data is saved; on the first call there is no key 0, so the lookup throws and the
        /// error is ignored. Key 1 is set to the requested name only when conversion succeeds.
        /// Other exceptions set m_ErrorMessage and return false.
        /// </summary>
        public bool DownloadChosenLetterhead(string username, string password, string letterhead)
        {
            bool bSuccess = false;
            bool valSuccess = false;

            try
            {
                valSuccess = authenticatePlus(username, password);
                if(valSuccess)
                {
                    // companyID is read as an argument before the reply is parsed, so it still
                    // carries the login value even though this parse resets it to 0.
                    bSuccess = parseXmlResponse(m_api_extra.ReturnLetterhead(companyID, letterhead,"YOUR-API-KEY"));
                    if(bSuccess)
                    {
                        try
                        { System.IO.FileInfo fi = new System.IO.FileInfo(DicLetterHeadDocsList[0]); fi.Delete(); }
                        catch
                        { }
                        
                        bSuccess = ConvertLetterHeadDataToPdf(letterheadData);
                    }
                        // Sits outside the inner block but is reached with bSuccess true only when
                        // both the reply and the conversion succeeded.
                        if (bSuccess) DicLetterHeadDocsList[1] = letterhead;
                 }
                   
                   
             }
            catch (Exception exMsg )
            {
                m_ErrorMessage = exMsg.Message;
                bSuccess = false;
            }

            return bSuccess;
        }

        /// <summary>
        /// Decodes the base64 text and writes it to a timestamped PDF under the application data
        /// folder. The file is kept only if PDFSplitter.checkPDFSize accepts it; otherwise the file
        /// is deleted and the A4 error text is set. On success the dictionary is cleared to a
        /// single entry, key 0 with the new path, so the caller must set key 1 again. Bad base64 or
        /// file errors return false without error text.
        /// </summary>
        bool ConvertLetterHeadDataToPdf(string strData)
        {
            bool bSuccess = false;
            byte[] dataBytes = null;
            System.IO.BinaryWriter writer = null;
            DateTime now = DateTime.Now;
            string strPathToTempPdfFile = "";

            try
            {
                // as we'll only want one letterhead file, we'll use a date time stamped name
                strPathToTempPdfFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData); 
                strPathToTempPdfFile += "\\" + buildDetails.APP_NAME + "\\tmp\\letterhead\\";
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(strPathToTempPdfFile);
                if (! di.Exists)
                    di.Create(); 
                    // Runs whether or not the directory had to be created, despite its
                    // indentation. The name is yyyyMMddHHmmss followed by _lh.pdf, so two calls
                    // within the same second write to the same file.
                    strPathToTempPdfFile += string.Format("{0:yyyy}{0:MM}{0:dd}{0:HH}{0:mm}{0:ss}_lh.pdf", now);

                dataBytes = Convert.FromBase64String(strData);
                writer = new System.IO.BinaryWriter(System.IO.File.OpenWrite(strPathToTempPdfFile));
                writer.Write(dataBytes);
                writer.Close();


                PDFSplitter pPDFSplitter = new PDFSplitter(strPathToTempPdfFile);

                bool sizeCheck = pPDFSplitter.checkPDFSize(strPathToTempPdfFile);


                if (!sizeCheck)
                {
                    m_ErrorMessage = "This letterhead is not A4 size and so cannot be used.";
                    try
                    {

                        System.IO.FileInfo fi = new System.IO.FileInfo(strPathToTempPdfFile);

                        if (fi.Exists) fi.Delete();

                    }
                    catch { }
                }
                else
                {

                    // Clearing before adding keeps the dictionary to the new path only; any
                    // earlier path or name entry is dropped here.
                    DicLetterHeadDocsList.Clear();
                    DicLetterHeadDocsList.Add(0, strPathToTempPdfFile);
                    bSuccess = true;
                }

            }
            catch
            {
                bSuccess = false;
            }
            finally
            {
                // Closes the writer when the write or anything after it throws; a second Close
                // after the normal path has no further effect.
                if (writer != null)
                    writer.Close();
            }

            return bSuccess;

        }


    }
}
