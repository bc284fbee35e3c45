/*
 * Checks VWLicense against the registry values that LicenseStore keeps: a fresh trial, an ended or
 * ending one, stored keys for a wrong device or product, and a refused activation. Stored keys are
 * built the way the product reads them: the encrypted device id and the encrypted product text are
 * joined with "MMH" and encrypted again with the key "MMH". The last tests cover the device id
 * check, the product name fallback and the OK/Cancel prompt.
 */
using System.Linq;
using System.Windows.Forms;
using CommonFiles;
using Storage;
using VMCommon;
using VWChecker;
using Xunit;

namespace Tests
{
    [Collection("Product")]
    public class LicenseTests
    {
        [Fact]
        public void FirstRunStartsTheFifteenDayTrial()
        {
            Licence.Reset();
            VWLicense licence = Licence.Object;
            Assert.True(licence.IsLicense());
            Assert.Equal(VWLicense.licenseType.Trial, licence.LicenseType);
            Assert.Equal(15, licence.No_of_days_left);
            // A second call must find the trial already started and leave the count at 15, not
            // start it again.
            Assert.True(licence.IsLicense());
            Assert.Equal(15, licence.No_of_days_left);
            Licence.Reset();
        }

        [Fact]
        public void EndedTrialIsRefused()
        {
            // The 15-day trial began 20 days ago; both checks refuse, and between them two prompts
            // are shown and answered No.
            Licence.TrialStarted(20);
            using (ModalCloser closer = new ModalCloser(f => DialogResult.No))
            {
                Assert.False(Licence.Object.IsLicense());
                Assert.False(Licence.Object.checkProductLicense());
                Assert.Equal(2, closer.Seen.Count);
            }
            Licence.Reset();
        }

        [Fact]
        public void EndingTrialWarnsAndStillRuns()
        {
            Licence.TrialStarted(12);
            using (ModalCloser closer = new ModalCloser(f => DialogResult.No))
            {
                Assert.True(Licence.Object.checkProductLicense());
                // 15 - 12 = 3 days remain, so the check warns through two prompts but still
                // returns true.
                Assert.Equal(3, Licence.Object.No_of_days_left);
                Assert.Equal(2, closer.Seen.Count);
            }
            Licence.Reset();
        }

        [Fact]
        public void StoredKeyForAnotherDeviceOrProductIsRefused()
        {
            Licence.Reset();
            string thisDevice = VMDeviceId.getDeviceId("DeviceId");
            string otherDevice = VMStringCipher.Encrypt("cpuMMHboxMMHdisk", "MMH");
            string productKey = VMStringCipher.Encrypt("CADConverterMMHDXF_ConverterMMHA", "MMH");
            string otherProductKey = VMStringCipher.Encrypt("CADConverterMMHOBJ_ConverterMMHA", "MMH");
            LicenseStore store = new LicenseStore();
            // Right product key but another device's id: refused.
            store.SaveValidity(VMStringCipher.Encrypt(otherDevice + "MMH" + productKey, "MMH"), Licence.Name);
            Assert.False(Licence.Object.IsLicense());
            // This device's id with another product's key: also refused, and checkProductLicense
            // reports it with one prompt.
            store.SaveValidity(VMStringCipher.Encrypt(thisDevice + "MMH" + otherProductKey, "MMH"), Licence.Name);
            Assert.False(Licence.Object.IsLicense());
            using (ModalCloser closer = new ModalCloser())
            {
                Assert.False(Licence.Object.checkProductLicense());
                Assert.Single(closer.Seen);
            }
            Licence.Reset();
        }

        [Fact]
        public void ActivationAgainstTheStandInIsRefusedAndStoresNothing()
        {
            Licence.Reset();
            Licence.UseStandInServer();
            Assert.True(Licence.Object.IsLicense());
            using (ModalCloser closer = new ModalCloser())
            {
                Assert.False(Licence.Object.ActivateLicense("ABCDE-12345"));
                Assert.Contains("Invalid License Key", closer.Seen.Single());
            }
            Assert.Null(new LicenseStore().ReadValue(Licence.Name));
            // The trial found before the activation attempt is still in force afterwards.
            Assert.True(Licence.Object.IsLicense());
            Assert.Equal(VWLicense.licenseType.Trial, Licence.Object.LicenseType);
            Licence.Reset();
        }

        [Fact]
        public void DeviceIdFitsOnlyThisMachine()
        {
            Assert.True(Licence.Object.ValidateDeviceId(VMDeviceId.getDeviceId("DeviceId")));
            // An id built from other parts never matches, while getDeviceId gives the same value
            // on each call on this machine.
            Assert.False(Licence.Object.ValidateDeviceId(VMStringCipher.Encrypt("cpuMMHboxMMHdisk", "MMH")));
        }

        [Fact]
        public void UnknownProductNameGetsTheDefaultLabel()
        {
            // Both null and an unknown name fall back to the same label, the text the string table
            // gives for 10418.
            string fallback = productNameForReg.getstring(null);
            Assert.Equal(fallback, productNameForReg.getstring("no such product"));
            Assert.Equal(Resources2.StringTable.zP7twD3JEn(10418), fallback);
        }

        [Fact]
        public void ShowValueGivesOneOnOkAndTwoOnCancel()
        {
            int value = 0;
            using (new ModalCloser(f => DialogResult.OK))
            {
                ManagedClass.ShowValue(ref value);
            }
            // ShowValue writes its answer through the ref argument: 1 after OK, then 2 after
            // Cancel overwrites it.
            Assert.Equal(1, value);
            using (new ModalCloser(f => DialogResult.Cancel))
            {
                ManagedClass.ShowValue(ref value);
            }
            Assert.Equal(2, value);
        }
    }
}
