/*
 * Checks and activates a per-machine license for an application–product pair. It goes through one
 * shared instance created by License(applicationName, productName). IsLicense decides the license
 * type and trial days, either from a stored activation key or from a trial record it creates on
 * first run. checkLicense and clo turn that result into dialogs and a yes/no answer.
 * ActivateLicense asks the license server about a user-entered key and stores the result, so that
 * later IsLicense calls pick it up. Both the stored key and the trial record are encrypted with
 * VMStringCipher and split on "MMH".
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using VMCommon;
using System.Diagnostics;
using System.Text;
using Storage;



namespace VWChecker
{


    /// <summary>
    /// Summary description for License.
    /// </summary>
    public class VWLicense
    {


        //No. of days left in the trial period
        private int _daysLeftCount;

        private String _appliactionName;
        private String _productName;
        private String _productVersion;
        /// <summary>
        /// The three device parts are filled in by the constructor and compared one by one in
        /// ValidateDeviceId. They stay null if the constructor's decrypt or split fails.
        /// </summary>
        private String _decryptRegDeviceID;
        private String _decryptRegDeviceIDprocessor;
        private String _decryptRegDeviceHarddisk;


        //Length of the trial period in days
        private int _daysLeft = 15;

        //Stores appplication product name
        private String _productNameString;


        //checks batch license
        private bool _fromBatch = false;

        public static StringBuilder logStringBuilder = new StringBuilder();

        /// <summary>
        /// Checks the License type
        /// </summary>
        public enum licenseType
        {
            /// <summary>
            /// Unknown is 0, so it is also the default value of any licenseType field that was
            /// never assigned.
            /// </summary>
            Unknown = 0,
            Trial,
            Full,
            Batch,
            /// <summary>
            /// No shown code assigns Limited to _licenseType; its name is only compared, as text,
            /// with a product key's type field in ActivateLicense.
            /// </summary>
            Limited, 
        }


        //Private license object's value
        private licenseType _licenseType;


        //Private License object
        private static VWLicense _thisLicense;

        //Licence server: the environment variable LICENSE_SERVER, when set, takes the place of the address below
        private static string LicenseServer
        {
            // The variable is read on every access, so a change to the process environment applies
            // to the next server request.
            get { return Environment.GetEnvironmentVariable("LICENSE_SERVER") ?? "https://license.example"; }
        }

        //Constructor
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private VWLicense(string applicationName, string productName)
        {
            // Every exception is swallowed, so a failed device-id decrypt still yields an
            // instance, with null device parts and type Unknown.
            try
            {
                _appliactionName = applicationName;

                _productName = productName;

                _productNameString = applicationName + "-" + productName;

                _productVersion = AppVersions.getVersion((applicationName + "-" + productName));

                //Decrypt the device id of this machine
                string[] arr = VMCommon.VMStringCipher.Decrypt(VMDeviceId.getDeviceId("DeviceId"), "MMH").Split(new string[] { "MMH" }, StringSplitOptions.None);

                // The decrypted device id must split into at least three parts: processor, device,
                // hard disk. With fewer, the indexing throws and the catch leaves the remaining
                // fields null.
                _decryptRegDeviceIDprocessor = arr[0];
                _decryptRegDeviceID = arr[1];
                _decryptRegDeviceHarddisk = arr[2];

                _licenseType = licenseType.Unknown;

                _fromBatch = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// In the shown code it is set only here and by this setter; nothing else reads it.
        /// </summary>
        public bool FromBatch
        {
            get { return _fromBatch; }
            set { _fromBatch = value; }
        }

        public string ApplicationProductName
        {
            get { return _productNameString; }
            set { _productNameString = value; }
        }

        /// <summary>
        /// The count can go negative once a trial is past its end; this getter clamps it to 0. For
        /// example, 15 trial days with 17 days used gives -2, reported as 0.
        /// </summary>
        public int No_of_days_left
        {
            get
            {
                if (_daysLeftCount > 0)
                {
                    return _daysLeftCount;
                }
                else
                        return 0;

                 
            }
        }

        public string AppliactionName
        {
            get { return _appliactionName; }
            set { _appliactionName = value; }
        }

        public string ProductName
        {
            get { return _productName; }
            set { _productName = value; }
        }

        public string ProductVersion
        {
            get { return _productVersion; }
            set { _productVersion = value; }
        }

        public licenseType LicenseType
        {
            get { return _licenseType; }
        }



        /// <summary>
        /// get the current license object,
        /// if the object is null create the new License object
        /// </summary>
        /// <param name="applicationName"></param>
        /// <param name="productName"></param>
        /// <returns></returns>
        public static VWLicense License(String applicationName, String productName)
        {
            // Only the first call builds the instance; later calls return it and ignore their
            // arguments, so the names passed first apply for the life of the process.
            if (_thisLicense == null)
            {
                return (_thisLicense = new VWLicense(applicationName, productName));
            }
            else
            {
                return _thisLicense;
            }
        }

        /// <summary>
        /// Returns null until the two-argument overload has been called. The instance methods below
        /// call License() instead of using this, so they need that call made first.
        /// </summary>
        public static VWLicense License()
        {
            return _thisLicense;
        }

        /// <summary>
        /// checks the license is avalible or not
        /// </summary>
        /// <returns></returns>
        public bool checkProductLicense()
        {
            return checkLicense();
        }

        #region check multi-user
        /// <summary>
        /// Returns false only when the server answers "success" (case ignored). A failed ping, any
        /// other answer or any exception returns true.
        /// </summary>
        public bool clo()
        {
            bool ip = false;
            licenseType mType = License().LicenseType;
            try
            {

                // Only non-Full types make the online check; Full returns true without any network
                // access.
                if (mType != licenseType.Full)
                {
                    Ping pingSender = new Ping();
                    string hostName = "google.com";
                    byte[] buffer = new byte[32];
                    int timeout = 1000;
                    PingOptions options = new PingOptions();
                    // A ping to a fixed public host, with a 1000 ms timeout and a 32-byte buffer,
                    // gates the server request. If the ping fails, the method goes on to return
                    // true.
                    if (pingSender.Send(hostName, timeout, buffer, options).Status == IPStatus.Success)
                    {
                        using (WebClient wc = new WebClient())
                        {
                            string filename = License().AppliactionName + "-" + License().ProductName;
                            string deviceId = VMCommon.VMStringCipher.Decrypt(VMDeviceId.getDeviceId("DeviceId"), "MMH");
                            // The request carries the application-product name, the license type
                            // as its enum name (e.g. Trial) and the decrypted device id.
                            string requestParam = LicenseServer + "/server.php?m=c&fName=" + filename + "&u=demo&lType=" + mType + "&uName=pg&license_Key=" + deviceId;
                            string webData = wc.DownloadString(requestParam);

                            if (webData.Equals("success", StringComparison.OrdinalIgnoreCase))
                            {
                                MessageBox.Show("Not able to connect to Internet...\r\n Please check the Internet connection", "License Required");
                                showPurchaseMessage();
                                ip = false;
                                return ip;
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return true;
        }

        #endregion


        /// <summary>
        /// checks the License
        /// </summary>
        private bool checkLicense()
        {
            // Runs IsLicense first, which sets the license type and day count that the branches
            // below read. Any exception gives false.
            try
            {
                if (License().IsLicense())
                {
                    licenseType lType = License().LicenseType;

                    if (lType == VWLicense.licenseType.Trial)
                    {

                        // IsLicense only returns true for a trial when days are left, so y is
                        // normally at least 1 here.
                        int y = License().No_of_days_left;

                        if (y == 3)
                        {
                            MessageBox.Show("Trial Period ends in 3 days", "License Required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        else if (y == 2)
                        {
                            MessageBox.Show("Trial Period ends in 2 days", "License Required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        else if (y == 1)
                        {
                            MessageBox.Show("Trial Period ends in 1 day", "License Required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }

                        // Any trial with 1 to 3 days left also gets the purchase prompt, after the
                        // countdown warning.
                        if (y < 4)
                        {
                            showPurchaseMessage();
                        }

                        return true;
                    }
                    else if (lType == VWLicense.licenseType.Full || lType == VWLicense.licenseType.Batch)
                    {
                        return true;
                    }
                    else
                    {
                        MessageBox.Show("App license not valid", "License Required");
                        return false;
                    }
                }
                else
                {
                    // IsLicense returned false. The type tells an expired trial (purchase prompt)
                    // apart from a stored key that failed validation.
                    licenseType lType = License().LicenseType;

                    if (lType == VWLicense.licenseType.Trial)
                    {
                        MessageBox.Show("Trial Period has ended", "License Required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                        showPurchaseMessage();

                        return false;
                    }
                    else if (lType == VWLicense.licenseType.Full || lType == VWLicense.licenseType.Batch)
                    {
                        MessageBox.Show("License Activation", "License not valid");
                        return false;
                    }
                    else
                    {
                        MessageBox.Show("App license not valid", "License Required");
                        return false;
                    }
                }

            }
            catch
            {

                // Exceptions from IsLicense are caught there, so this mainly covers the dialog
                // calls and a null singleton.
                return false;
            }
        }

        /// <summary>
        /// Asks a yes/no question. On Yes it opens the licensing page with the default handler,
        /// chosen by the application-product title. Two listed titles have empty branches and open
        /// nothing.
        /// </summary>
        public void showPurchaseMessage()
        {
            try
            {
                String title = VWLicense.License().ApplicationProductName;

                if (System.Windows.Forms.MessageBox.Show("Do you want to purchase Now?",
                 "License Required", MessageBoxButtons.YesNo)
                 == DialogResult.Yes)
                {
                    // The title comes from ApplicationProductName, which the constructor builds as
                    // application + "-" + product, unless the setter changed it.
                    if (title == "VeriFace IC")
                    {
                        try
                        {

                            System.Diagnostics.Process.Start("https://vendor.example/licensing.php");

                        }
                        catch
                        {
                        }

                    }
                    else if (title == "VisionMark")
                    {
                    }

                    else if (title== "VeriMax")
                    {
                        try
                        {

                            System.Diagnostics.Process.Start("https://vendor.example/licensing.php");

                        }
                        catch
                        {
                        }

                    }

                    else if (title == "VeriWin")
                    {
                        try
                        {

                            System.Diagnostics.Process.Start("https://vendor.example/licensing.php");

                        }
                        catch
                        {
                        }

                    }

                    else if (title == "VeriWin II")
                    {
                        try
                        {

                            System.Diagnostics.Process.Start("https://vendor.example/licensing.php");

                        }
                        catch
                        {
                        }
                    }

                    else if (title == "VeriOCR")
                    {
                    }

                    else if (title == "VeriFire")
                    {
                        try
                        {

                            System.Diagnostics.Process.Start("https://vendor.example/licensing.php");

                        }
                        catch
                        {
                        }

                    }

                    else
                    {
                        try
                        {


                            System.Diagnostics.Process.Start("https://vendor.example/licensing.php");

                        }
                        catch
                        {
                        }


                    }
                }
            }
            catch
            {

            }
        }



        /// <summary>
        /// Sets _licenseType and _daysLeftCount as side effects. An activated key takes precedence,
        /// and the trial record is read only when no stored key is found.
        /// </summary>
        public bool IsLicense()
        {
            bool license = false;
            try
            {
                string storedKey = ReadStoredKey();

                if (storedKey != null)
                {
                    //Stored key holds the device id and the product key
                    string[] keyParts = VMStringCipher.Decrypt(storedKey, "MMH").Split(new String[] { "MMH" }
                        , StringSplitOptions.None);

                    // The decrypted stored key holds two encrypted parts: the device id as
                    // returned by VMDeviceId, and the product key. ActivateLicense writes them in
                    // that order.
                    license = ValidateStoredKey(keyParts);
                }
                else
                {
                    LicenseStore store = new LicenseStore();

                    string regKey = CommonFiles.productNameForReg.getstring(License().AppliactionName + "-" + License().ProductName);

                    string trialData = null;

                    trialData = store.ReadLicense(regKey);

                    if (trialData != null)
                    {
                        //Trial data holds the start date and the no. of trial days
                        string[] tempProdId = VMStringCipher.Decrypt(trialData, "MMH").Split(new String[] { "MMH" }
                            , StringSplitOptions.None);

                        // The trial record holds the start time, written with DateTime.ToString,
                        // and the number of trial days. Parsing it back depends on the current
                        // culture's date format.
                        DateTime startDate = Convert.ToDateTime(tempProdId[0]);

                        TimeSpan elapsed = DateTime.Now - startDate;

                        // Convert.ToInt32 rounds to the nearest whole day, so 10.6 days elapsed
                        // counts as 11 days used. With 15 trial days that leaves 4.
                        int daysUsed = Convert.ToInt32(elapsed.TotalDays);

                        _daysLeft = Convert.ToInt32(tempProdId[1]);

                        _daysLeftCount = _daysLeft - daysUsed;

                        _licenseType = licenseType.Trial;

                        // The trial is valid only while at least one day is left; at 0 or below,
                        // IsLicense returns false with the type still Trial.
                        license = _daysLeftCount > 0;
                    }
                    else
                    {
                        //First run: start the trial period
                        string trialValue = DateTime.Now.ToString() + "MMH" + _daysLeft;

                        // Written under the same registry name that the read above uses, so the
                        // next call takes the branch that counts elapsed days.
                        store.WriteLicense(regKey, VMStringCipher.Encrypt(trialValue, "MMH"));

                        // On first run the full length is reported, 15 days by default, and the
                        // method returns true.
                        _daysLeftCount = _daysLeft;

                        _licenseType = licenseType.Trial;

                        license = true;
                    }
                }

            }
            catch
            {


                // Any failure is reported as unlicensed, whatever the type fields hold at that
                // point.
                return false;
            }

            return license;


        }




        /// <summary>
        /// The name used here is the plain application-product text, which is what ActivateLicense
        /// passes to SaveValidity.
        /// </summary>
        private string ReadStoredKey()
        {
            try
            {
                string compAppName = License().AppliactionName + "-" + License().ProductName;

                return new LicenseStore().ReadValue(compAppName);
            }
            catch
            {
                // The fallback text is not null, so IsLicense takes the stored-key path with it
                // rather than the trial path.
                return "Unavailable";
            }
        }




        /// <summary>
        /// The device check runs first; the product key is checked, and the license type set, only
        /// when the device matches.
        /// </summary>
        private bool ValidateStoredKey(String[] o)
        {
            return ValidateDeviceId(o[0]) && ValidateProductKey(o[1]);
        }

        /// <summary>
        /// The decrypted device text must split into processor, device and hard disk parts. All
        /// three must equal the values this machine produced in the constructor.
        /// </summary>
        public bool ValidateDeviceId(string deviceInfo)
        {
            string[] arr = VMStringCipher.Decrypt(deviceInfo, "MMH").Split(new string[] { "MMH" }, StringSplitOptions.None);
            if (arr[0] == _decryptRegDeviceIDprocessor)
            {
                //if processor ID matches, check Device ID of the machine 

                if (arr[1] == _decryptRegDeviceID)
                {
                    //if Device ID matches check Hard disk ID of the machine

                    return (arr[2] == _decryptRegDeviceHarddisk);
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }


        }




        /// <summary>
        /// Decrypted fields: [0] application name, [1] product name, [2] type code, and for limited
        /// keys [3] day count. The type is set from [2] even when the name checks below fail.
        /// </summary>
        private bool ValidateProductKey(String o)
        {

            String[] s = null;
            String u = null;
            s = VMStringCipher.Decrypt(o, "MMH").Split(new String[] { "MMH" }, StringSplitOptions.None);

            u = s[2];

            if (u == "A")
            {
                _licenseType = VWLicense.licenseType.Full;
            }
            else if (u == "B")
            {
                _licenseType = VWLicense.licenseType.Batch;
            }
            else
            {
                _licenseType = VWLicense.licenseType.Unknown;
            }

            // The key must belong to the same application and product this instance was created
            // with.
            if (s[0] != _appliactionName)
            {
                return false;
            }
            if (s[1] != _productName)
            {
                return false;
            }

            // Only type codes "A" (Full) and "B" (Batch) are accepted; any other code gives false
            // with type Unknown.
            return s[2] == "A" || s[2] == "B";
        }




        //Type of the product key
        private string GetKeyType(String o)
        {
            return VMStringCipher.Decrypt(o, "MMH").Split(new String[] { "MMH" }, StringSplitOptions.None)[2];
        }

        //No. of days of the product key
        private string GetKeyDays(String o)
        {
            return VMStringCipher.Decrypt(o, "MMH").Split(new String[] { "MMH" }, StringSplitOptions.None)[3];
        }

        /// <summary>
        /// Returns true only when a key is stored: a limited key as a new trial record, or a
        /// Full/Batch key through SaveValidity. Each rejection path returns false, most after a
        /// message.
        /// </summary>
        public bool ActivateLicense(string licenseKey)
        {
            try
            {
                // The raw, still-encrypted device id is kept for the stored value. The decrypted
                // form is what goes to the server.
                string deviceId = VMDeviceId.getDeviceId("DeviceId");

                string decryptedDeviceId = VMCommon.VMStringCipher.Decrypt(deviceId, "MMH");

                string compAppName = License().AppliactionName + "-" + License().ProductName;

                //Ask the server for the product key of the license key given by the user
                string checkKeyVal = new System.Net.WebClient().DownloadString

                (LicenseServer + "/server.php?m=q&productName=" +
                 compAppName + "&key=" + licenseKey + "&uName=pg&license_Key=" + decryptedDeviceId);

                // A successful answer must contain the marker "1qfr" and be longer than 29
                // characters. The product key is the text after its first "-".
                if (checkKeyVal.Contains("1qfr"))
                {
                    if (checkKeyVal.Length > 29)
                    {
                        // Only the part between the first and second "-" is taken, so a product
                        // key containing "-" would be cut short.
                        string productKey = checkKeyVal.Split(new string[] { "-" }, StringSplitOptions.None)[1];

                        string keyType = GetKeyType(productKey);

                        // This is the same layout IsLicense expects: encrypted device id,
                        // separator, encrypted product key, all encrypted again.
                        string storeValue = VMCommon.VMStringCipher.Encrypt(deviceId + "MMH" + productKey, "MMH");

                        LicenseStore store = new LicenseStore();

                        // The key type is compared with enum names ("Limited", "Full", "Batch"),
                        // not with the one-letter codes that ValidateProductKey checks.
                        if (keyType == licenseType.Limited.ToString())
                        {
                            _daysLeft = 0;

                            string regKey = CommonFiles.productNameForReg.getstring(compAppName);

                            // A limited key's day count, field [3], replaces the trial length. It
                            // is written as a fresh trial record starting now, so IsLicense counts
                            // down from it.
                            _daysLeft = Convert.ToInt32(GetKeyDays(productKey));

                            //A limited key is stored as a trial period with the days of the key
                            string trialValue = DateTime.Now.ToString() + "MMH" + _daysLeft;

                            store.WriteLicense(regKey, VMCommon.VMStringCipher.Encrypt(trialValue, "MMH"));

                            _licenseType = licenseType.Trial;

                            return true;
                        }
                        else if (keyType == licenseType.Full.ToString() || keyType == licenseType.Batch.ToString())
                        {
                            // Nothing else is written here; IsLicense then finds the stored key
                            // and validates it.
                            return store.SaveValidity(storeValue, compAppName);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        MessageBox.Show("License Activation", "License not valid" + checkKeyVal);

                        return false;
                    }
                }
                else if (checkKeyVal == "TND")
                {
                    // Both this answer and the "NVV" answer are exact matches, checked only when
                    // the success marker is absent.
                    MessageBox.Show("License Activation", "We cannot activate the Limited Key using the Trail Key!");

                    return false;
                }
                else if (checkKeyVal == "NVV")
                {
                    MessageBox.Show("License Activation", "Invalid License Key");

                    return false;
                }
                else
                {
                    MessageBox.Show("License Activation", "License not valid" + checkKeyVal);

                    return false;
                }

            }
            catch
            {

                // Network, decrypt, parse and indexing failures all end here with no message.
                return false;

            }
        }






    }



}
