/*
 * Wraps the SOAP client for the rennovio web service so that callers get a bool or string back
 * instead of raw XML. The constructor points the shared static client at an optional test URL and
 * sets up a proxy. Each public call then invokes one remote method and hands the returned XmlNode
 * to parseXmlResponse. That parser fills the instance fields (error text, name list, service
 * flags, version, cutoff times, max sides, balance), which the getters expose afterwards, so a
 * getter only means something after a call whose reply sets it. Upload methods read a local file
 * into memory first and refuse files of 9,000,000 bytes or more.
 */
using System;
using System.Net;
using ZalvaRo.rennovio_web_service;
using System.Xml;


namespace ZalvaRo
{
    public class rennovio_api_wrapper
    {
        /// <summary>
        /// Static, so constructing any wrapper replaces the client, with its cookies, proxy and
        /// timeout, that every existing instance uses.
        /// </summary>
        private static rennovio_api m_api = null;
        /// <summary>
        /// Set from the error_message attribute by parseXmlResponse, or by the upload methods for a
        /// missing or oversized local file; cleared at the start of most calls.
        /// </summary>
        private string m_ErrorMessage = "";
        /// <summary>
        /// Names from the last listing reply joined with '?', for example "a.pdf?b.pdf"; empty when
        /// that reply's Response node had no named children.
        /// </summary>
        private String m_namesList = "";
        /// <summary>
        /// Only ever set to true by the parser; GetSessionOptions is the only place that puts it
        /// back to false.
        /// </summary>
        private bool m_bTwoDayServiceOnly = false;
        /// <summary>
        /// Same rule as the two-day flag: the parser can only turn it on, and only
        /// GetSessionOptions turns it off.
        /// </summary>
        private bool m_bMonochromeSupport = false;
        /// <summary>
        /// Stored lowercased; a reply with an empty or absent cutoff_times attribute keeps the
        /// previous value.
        /// </summary>
        private String m_sCutoffTimes = "";
        private String m_sVersion = "";
        /// <summary>
        /// Filled from the balance attribute divided by 100, so a value of "1250" becomes 12.50; a
        /// value that cannot be converted keeps the previous balance.
        /// </summary>
        public decimal creditbalance = 0;
        /// <summary>
        /// Default used until a reply carries a max_sides attribute that parses as an integer.
        /// </summary>
        private int iMaxSides=16;

        /// <summary>
        /// Expects proxySetttings as address, port, username, password and domain, in that order.
        /// Entries 0 and 1 may be missing or malformed. Whenever a proxy ends up in use, entries 2
        /// and 3 are read without a guard, so the array then needs at least four entries, and a
        /// fifth when both username and password are non-empty.
        /// </summary>
        public rennovio_api_wrapper(String[] proxySetttings)
        {
            m_api = new rennovio_api();

            // see if an app setting for a different rennovio server URL has been specified, because this
            // will always need to take precedence (i.e. for testing purposes)
            string url = System.Configuration.ConfigurationManager.AppSettings["testServerURL"];
            // An absent or empty testServerURL setting leaves the client's built-in URL in place.
            if(url != null && url.Length > 0)
            {
                m_api.Url = url;
            }
            // Sixty seconds in milliseconds; ProcessPrintReadyPDF later switches the shared client
            // to -1, meaning no timeout.
            m_api.Timeout = 60000;
            // Keeps cookies returned by the server so that later calls through this client send
            // them back.
            m_api.CookieContainer = new CookieContainer();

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
                // A missing or non-numeric port falls back to 0, which below selects the WebProxy
                // constructor that takes no port.
                proxyPort =  Int32.Parse(proxySetttings[1]);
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
                    // Used only when no address was given; if reading the default proxy throws,
                    // nothing is assigned and the client keeps its own proxy setting.
                    proxyToUse = WebRequest.DefaultWebProxy;
                }
                catch
                {
                    proxyToUse = null;
                }
            }

            if (proxyToUse != null)
            {
                m_api.Proxy = proxyToUse;

                // now look to see if we need to use a particular proxy username and password
                string proxyUsername = proxySetttings[2];
                string proxyPassword = proxySetttings[3];
                // Credentials are attached only when both username and password are non-empty;
                // otherwise the proxy is used without explicit credentials.
                if (proxyUsername != null && proxyUsername != "" && proxyPassword != null && proxyPassword != "")
                {
                    string domain = proxySetttings[4];
                    NetworkCredential myCredentials = new NetworkCredential(proxyUsername, proxyPassword, domain);
                    m_api.Proxy.Credentials = myCredentials;
                }
            }
        }

        /// <summary>
        /// Returns the literal "success" or the server's error text. The balance itself must be
        /// read from creditbalance, which parseXmlResponse sets from the reply. No separate reset
        /// is needed because parseXmlResponse clears the error text itself.
        /// </summary>
        public string getcreditbalance()
        {
            bool bSuccess = parseXmlResponse(m_api.GetCreditBalance());

            if (bSuccess)
            {
                return "success";
            }
            else
            {
                string response = GetErrorMessage();
                return response;
            }
        }

        public int getMaxSides()
        {
            return iMaxSides;
        }

        public String getLatestVersionNumber()
        {
            return m_sVersion;
        }

        public String GetCutOffTimes()
        {
            return m_sCutoffTimes;
        }

        public bool MonochromeSupport()
        {
            return m_bMonochromeSupport;
        }

        /// <summary>
        /// Clears the two flags and the version before the call, so a reply without those
        /// attributes leaves them false and empty. Cutoff times, max sides and balance are not
        /// cleared and keep earlier values.
        /// </summary>
        public bool GetSessionOptions()
        {
            resetErrorMessage();
            m_bTwoDayServiceOnly = false;
            m_bMonochromeSupport = false;
            m_sVersion = "";


            // call the API method
            bool bSuccess = parseXmlResponse(m_api.GetSessionOptions());
            return bSuccess;
        }

        /// <summary>
        /// Returns true only when the reply's success attribute is exactly "true"; on false,
        /// GetErrorMessage holds the server's error_message, if one was sent.
        /// </summary>
        public bool Login(string username, string password)
        {
            resetErrorMessage();

            // call the API method
            bool bSuccess = parseXmlResponse(m_api.Authenticate(username, password));
            return bSuccess;
        }


        /// <summary>
        /// Sends the whole file as one byte array together with the background name and the service
        /// flag. Returns false with a local error message when the file is missing or too large.
        /// Otherwise it returns the parsed success of the reply. Exceptions from the remote call
        /// reach the caller.
        /// </summary>
        public bool ProcessPrintReadyPDF(string filename, string backgroundFilename, bool Is2DayService)
        {
            bool bSuccess = false;

            resetErrorMessage();

            // load the print ready PDF into a byte[]
            if (System.IO.File.Exists(filename))
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(filename);
                long sz = fi.Length;
                // Integer division by one million, so 8,999,999 bytes gives 8 and passes, while
                // 9,000,000 bytes gives 9 and is refused.
                long szMB = sz / 1000000 ;
                
                if (szMB <= 8)
                {
                    System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    System.IO.BinaryReader br = new System.IO.BinaryReader(fs);
                    // The cast stays in int range because the size check above keeps the length
                    // below 9,000,000 bytes.
                    byte[] fileData = br.ReadBytes((int)sz);
                    br.Close();

                    // the following tells the remote API method not to timeout
                    m_api.Timeout = -1;

                    XmlNode response = null;
                    try
                    {
                        response = m_api.ProcessPrintReadyPDF(fileData, backgroundFilename, Is2DayService);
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
                    m_ErrorMessage = String.Format("File '{0}' is too big for the API method ProcessPrintReadyPDF", filename);
            }
            else
                m_ErrorMessage = String.Format("The file '{0}' does not exist", filename);

            return bSuccess;
        }

        /// <summary>
        /// Uses the same existence check, size limit and full read as ProcessPrintReadyPDF, but
        /// keeps the client's current timeout. The filename argument, exactly as given, is sent as
        /// the attachment's name.
        /// </summary>
        public bool UpdateAttachment(string filename)
        {
            resetErrorMessage();

            // load the file
            bool bSuccess = false;
            if (System.IO.File.Exists(filename))
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(filename);
                long sz = fi.Length;
                long szMB = sz / 1000000;

                if (szMB <= 8)
                {
                    System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    System.IO.BinaryReader br = new System.IO.BinaryReader(fs);
                    byte[] fileData = br.ReadBytes((int)sz);
                    br.Close();

                    XmlNode response = m_api.UpdateAttachment(filename, fileData);
                    fs.Close();
                    fs.Dispose();

                    bSuccess = parseXmlResponse(response);
                }
                else
                    m_ErrorMessage = String.Format("File '{0}' is too big to use as an rennovio attachment", filename);
            }
            else
                m_ErrorMessage = String.Format("The file '{0}' does not exist", filename);

            return bSuccess;
        }

        /// <summary>
        /// filenames stays empty unless the call succeeds; on success it holds the '?'-separated
        /// names built from the Response node's children.
        /// </summary>
        public bool ListAttachments(out string filenames)
        {
            resetErrorMessage();
            filenames = "";

            // see which files are already attached
            bool bSuccess = parseXmlResponse(m_api.ListAttachments());
            if(bSuccess)
                filenames = m_namesList;

            return bSuccess;
        }

        public bool DeleteAttachment(string attachmentFilename)
        {
            resetErrorMessage();

            XmlNode node = m_api.DeleteAttachment(attachmentFilename);
            return parseXmlResponse(node);
        }


        /// <summary>
        /// Mirrors UpdateAttachment for background PDFs: same existence check and size limit, and
        /// the filename as passed is sent as the stored name.
        /// </summary>
        public bool UpdateBackground(string filename)
        {
            resetErrorMessage();
            bool bSuccess = false;

            // load the PDF
            if (System.IO.File.Exists(filename))
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(filename);
                long sz = fi.Length;
                long szMB = sz / 1000000;

                if (szMB <= 8)
                {
                    System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    System.IO.BinaryReader br = new System.IO.BinaryReader(fs);
                    byte[] fileData = br.ReadBytes((int)sz);
                    br.Close();

                    XmlNode response = m_api.UpdateBackground(filename, fileData);
                    fs.Close();
                    fs.Dispose();

                    bSuccess = parseXmlResponse(response);
                }
                else
                    m_ErrorMessage = String.Format("File '{0}' is too big to use as an rennovio background PDF", filename);
            }
            else
                m_ErrorMessage = String.Format("The file '{0}' does not exist", filename);

            return bSuccess;
        }

        public bool ListBackgrounds(out string filenames)
        {
            resetErrorMessage();
            filenames = "";

            // see which backgrounds are already stored
            bool bSuccess = parseXmlResponse(m_api.ListBackgrounds());
            if (bSuccess)
                 filenames = m_namesList;

            return bSuccess;
        }

        public bool DeleteBackground(string backgroundFilename)
        {
            resetErrorMessage();

            XmlNode node = m_api.DeleteBackground(backgroundFilename);
            return parseXmlResponse(node);
        }

        public string GetErrorMessage()
        {
            return m_ErrorMessage;
        }

        public bool GetTwoDayServiceOnly()
        {
            return m_bTwoDayServiceOnly;
        }

        private void resetErrorMessage()
        {
            m_ErrorMessage = "";
        }

        /// <summary>
        /// Looks only at direct children of node that are named Response, and reads their
        /// attributes. Any exception, including one from a null node, is swallowed and gives false.
        /// success must be exactly "true", whereas the two flag attributes also accept yes or 1, in
        /// any case and with surrounding spaces.
        /// </summary>
        private bool parseXmlResponse(XmlNode node)
        {
            bool bSuccess = false;
            // Only the error text and the name list are cleared here; flags, version, cutoff times
            // and balance keep earlier values unless this response sets them.
            m_ErrorMessage = "";
            m_namesList = "";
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

                                    // One exact server text is replaced with a version that points
                                    // to the 'My Account' button; any other wording is kept as
                                    // sent.
                                    if (m_ErrorMessage == "You have insufficient credit to post this mail item.\r\n\r\nPlease add funds to your account via the rennovio Top-up Account page.")
                                        {
                                            m_ErrorMessage = "You have insufficient credit to post this mail item.\r\n\r\nPlease add funds to your account via the 'My Account' button.";
                                        }

                                    break;
                                case "two_day_service_only":
                                    // we are happy if the value has "true"/"yes" of "1" in it - it can have different cases
                                    string lowercaseString = infoAttrib.Value.ToLower();
                                    // For example " Yes " lowercases and trims to "yes" and counts
                                    // as true, while "on" does not; a false value never clears a
                                    // flag that is already set.
                                    bool bTwoDayServiceOnly = ((lowercaseString.Trim() == "true") || (lowercaseString.Trim() == "yes") || (lowercaseString.Trim() == "1"));
                                    if (bTwoDayServiceOnly == true)
                                        m_bTwoDayServiceOnly = true;
                                    break;
                                case "monochrome_supported":
                                    // we are happy if the value has "true"/"yes" of "1" in it - it can have different cases
                                    string lcString = infoAttrib.Value.ToLower();
                                    bool bMonochromeSupport = ((lcString.Trim() == "true") || (lcString.Trim() == "yes") || (lcString.Trim() == "1"));
                                    if (bMonochromeSupport == true)
                                        m_bMonochromeSupport = true;
                                    break;

                                case "print_client_version":
                                    // Reuses the local declared in the two-day case; the version
                                    // is stored lowercased, and an empty value keeps the previous
                                    // one.
                                    lowercaseString = infoAttrib.Value.ToLower();
                                    if (lowercaseString != "")
                                        m_sVersion = lowercaseString;
                                    break;

                                case "max_sides":
                                    lowercaseString = infoAttrib.Value.ToLower();
                                    if (lowercaseString != "")
                                    {
                                        try
                                        {
                                            // A non-numeric value is ignored and iMaxSides keeps
                                            // its previous value, which starts at 16.
                                            iMaxSides = Int32.Parse(lowercaseString);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    break;

                                case "cutoff_times":
                                    lowercaseString = infoAttrib.Value.ToLower();
                                    if (lowercaseString != "")
                                        m_sCutoffTimes = lowercaseString;
                                    break;

                                case "balance":
                                    // Convert.ToDecimal reads the string with the current culture,
                                    // so separators in the value are interpreted by the machine's
                                    // locale.
                                    try { creditbalance = Convert.ToDecimal(infoAttrib.Value) / 100; }
                                    catch { }
                                    break;


                                default:
                                    break;
                            }
                        }
                        // Name lists come from the Response node's children, so an attachment or
                        // background listing stays empty when that node has none.
                        if (n.HasChildNodes)
                            populateNamesListFromNodesList(n.ChildNodes);
                    }
                }
            }
            catch { }

            return bSuccess;
        }

        /// <summary>
        /// Appends the name attribute of each child that has attributes, putting '?' before every
        /// name after the first. Children without a name attribute, and text nodes whose Attributes
        /// is null, add nothing.
        /// </summary>
        private void populateNamesListFromNodesList(XmlNodeList nodeList)
        {
            m_namesList = "";

            // list the names
            for (int i = 0; i < nodeList.Count; i++)
            {
                XmlNode node = nodeList[i];

                XmlAttributeCollection attribs = node.Attributes;
                if (attribs != null)
                {
                    for (int j = 0; j < attribs.Count; j++)
                    {
                        XmlAttribute attrib = attribs[j];
                        switch (attrib.Name)
                        {
                            case "name":
                                if (m_namesList != "")
                                    m_namesList += "?";
                                m_namesList += attrib.Value;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }
    }
}
